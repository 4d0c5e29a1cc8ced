/*
 * Small callback classes that GameMusic hands to the timer, the asset watcher and the easing
 * utilities. They hold no state of their own beyond a key or name and work through GameMusic's
 * static fields: blockAndroidSound, music, paused, soundMap, tone and musicGain. The timeout
 * clears the sound block. The load listeners report failures through GameMusic.ReportError and,
 * once loading is done, play the effect or start the track. The two easings set the gain of the
 * incoming and outgoing tracks during a crossfade. Each easing compares the looked-up sound with
 * GameMusic.tone on every call, so a later track change is not undone.
 */
using System;

namespace solveto.tupsu.core
{
	using EasingFunction = solveto.tupsu.core.EasingUtils.EasingFunction;
	using AssetWatcher = playn.core.AssetWatcher;
	using IKVM.Attributes;

	[Modifiers(Modifiers.Super), SourceFile("GameMusic.java"), EnclosingMethod("solveto.tupsu.core.GameMusic", "playNative", "(Ljava.lang.String;Z)V"), InnerClass(null, 0), Implements(new string[] { "solveto.tupsu.core.TimerUtils$TimerFunction" })]
	internal sealed class PlayNativeTimeoutFunction : java.lang.Object, TimerUtils.TimerFunction
	{
		[LineNumberTable(new byte[] { 159, 83, 130, 103 })]
		public void function()
		{
			// Only the shared flag is reset when the timeout fires; no sound is played here.
			GameMusic.blockAndroidSound = false;
		}

		[LineNumberTable(new byte[] { 159, 83, 66, 231, 159, 21 })]
		internal PlayNativeTimeoutFunction()
		{
		}
	}

	/// <summary>
	/// Load listener scoped to GameMusic.playNative. It keeps the key of the effect it waits for,
	/// and plays that effect once it is in.
	/// </summary>
	[SourceFile("GameMusic.java"), Modifiers(Modifiers.Super), EnclosingMethod("solveto.tupsu.core.GameMusic", "playNative", "(Ljava.lang.String;Z)V"), InnerClass(null, 0)]
	internal sealed class PlayNativeLoadListener : AssetWatcher.Listener
	{
		[LineNumberTable(264)]
		public override void error(Exception e)
		{
			// A failed load is only reported; done is not called for it here, so the effect is
			// never played.
			GameMusic.ReportError("Sound " + this.key + " failed to load: " + e.Message);
		}

		[LineNumberTable(new byte[] { 159, 78, 162, 103, 108 })]
		public override void done()
		{
			// Plays by the stored key, so GameMusic looks the sound up again rather than using a
			// loaded object.
			GameMusic.play(this.key);
		}

		[LineNumberTable(new byte[] { 159, 78, 66, 231, 159, 1 })]
		internal PlayNativeLoadListener(string key)
		{
			this.key = key;
		}

		/// <summary>
		/// The key of the one effect this listener waits for; each playNative load gets its own
		/// listener.
		/// </summary>
		private string key;
	}

	[InnerClass(null, 0), Modifiers(Modifiers.Super), SourceFile("GameMusic.java"), EnclosingMethod("solveto.tupsu.core.GameMusic", "musicPlayNative", "(Ljava.lang.String;)V")]
	internal sealed class MusicPlayNativeListener : AssetWatcher.Listener
	{
		[LineNumberTable(304)]
		public override void error(Exception e)
		{
			// Unlike done, this does not check whether the track is still wanted; the report is
			// made either way.
			GameMusic.ReportError("Music " + this.name + " failed to load: " + e.Message);
		}

		[LineNumberTable(new byte[] { 159, 68, 162, 103, 108 })]
		public override void done()
		{
			// Started only if it is still the wanted track and the sound is on.
			if (this.name.Equals(GameMusic.music) && !GameMusic.paused)
				GameMusic.musicPlayNative(this.name);
		}

		[LineNumberTable(new byte[] { 159, 142, 98, 232, 161, 39 })]
		internal MusicPlayNativeListener(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// The track this listener was created for, compared in done with the track wanted now.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
		private string name;
	}

	[InnerClass(null, 0), Modifiers(Modifiers.Super), SourceFile("GameMusic.java"), EnclosingMethod("solveto.tupsu.core.GameMusic", "crossFadeNative", "(Ljava.lang.String;)V"), Implements(new string[] { "solveto.tupsu.core.EasingUtils$EasingFunction" })]
	internal sealed class CrossFadeInEasing : java.lang.Object, EasingFunction
	{
		[LineNumberTable(new byte[] { 159, 61, 98, 122, 127, 1, 108 })]
		public void function()
		{
			// The incoming track ends at full gain, unless another has taken over meanwhile.
			playn.core.Sound sound = (playn.core.Sound)GameMusic.soundMap.get(this.name);
			// The sound is fetched from soundMap on every call instead of being kept, so a track
			// missing from the map is skipped.
			if (sound != null && sound == GameMusic.tone)
				sound.setVolume(GameMusic.musicGain);
		}

		[LineNumberTable(new byte[] { 159, 59, 66, 127, 5, 127, 11 })]
		public void update(float ease)
		{
			playn.core.Sound sound = (playn.core.Sound)GameMusic.soundMap.get(this.name);
			// Gain scales linearly with ease: with musicGain 0.8 and ease 0.5 the incoming track
			// plays at 0.4.
			if (sound != null && sound == GameMusic.tone)
				sound.setVolume(ease * GameMusic.musicGain);
		}

		[LineNumberTable(new byte[] { 159, 142, 98, 232, 161, 65 })]
		internal CrossFadeInEasing(string name)
		{
			this.name = name;
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
		private string name;
	}

	[Modifiers(Modifiers.Super), SourceFile("GameMusic.java"), InnerClass(null, 0), EnclosingMethod("solveto.tupsu.core.GameMusic", "crossFadeNative", "(Ljava.lang.String;)V"), Implements(new string[] { "solveto.tupsu.core.EasingUtils$EasingFunction" })]
	internal sealed class CrossFadeOutEasing : java.lang.Object, EasingFunction
	{
		[LineNumberTable(new byte[] { 159, 56, 162, 127, 5 })]
		public void update(float ease)
		{
			// A track that became the current one again is left alone.
			playn.core.Sound sound = (playn.core.Sound)GameMusic.soundMap.get(this.name);
			// This mirrors the incoming curve: with musicGain 0.8 and ease 0.25 the outgoing track
			// plays at 0.6, and at 0.2 when ease is 0.75.
			if (sound != null && sound != GameMusic.tone)
				sound.setVolume((1f - ease) * GameMusic.musicGain);
		}

		[LineNumberTable(new byte[] { 159, 57, 130, 127, 1 })]
		public void function()
		{
			playn.core.Sound sound = (playn.core.Sound)GameMusic.soundMap.get(this.name);
			// At the end the outgoing track is stopped, not just left at zero gain.
			if (sound != null && sound != GameMusic.tone)
				sound.stop();
		}

		[LineNumberTable(new byte[] { 159, 142, 98, 232, 161, 82 })]
		internal CrossFadeOutEasing(string name)
		{
			this.name = name;
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
		private string name;
	}
}
