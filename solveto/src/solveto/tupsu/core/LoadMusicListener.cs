using System;
using playn.core.util;
using IKVM.Attributes;
using Object = System.Object;

namespace solveto.tupsu.core
{
	/// <summary>
	/// Listener created inside loadMusicNativeNew. It must implement done and error, because
	/// Listener gives a default body only to progress.
	/// </summary>
	[SourceFile("GameMusic.java"), Modifiers(Modifiers.Super), EnclosingMethod("solveto.tupsu.core.GameMusic", "loadMusicNativeNew", "(Ljava.lang.String;)V")]
	internal sealed class LoadMusicListener : playn.core.AssetWatcher.Listener
	{
		/// <summary>The track this listener loads.</summary>
		internal string key;

		[LineNumberTable(new byte[]
		{
			159,
			101,
			162,
			231,
			159,
			90
		})]
		internal LoadMusicListener()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			100,
			130,
			178,
			134
		})]
		public override void done()
		{
			// Only the track last asked for fades in. Also reached after a failure, which has
			// forgotten the failed track, so the fade finds no sound and nothing changes.
			if (!this.key.Equals(GameMusic.next))
				return;
			GameMusic.loading = false;
			if (GameMusic.paused)
				return;
			if (GameMusic.tone != null && GameMusic.tone.isPlaying() && !this.key.Equals(GameMusic.music))
				GameMusic.crossFadeNative(this.key);
			else
				GameMusic.musicFadeinNative();
		}

		[LineNumberTable(new byte[]
		{
			159,
			98,
			130,
			113
		})]
		public override void error(Exception e)
		{
			GameMusic.ReportError("Music failed to load: " + e.Message);
			if (this.key.Equals(GameMusic.next))
				GameMusic.ForgetFailedTrack();
			else
				GameMusic.soundMap.remove(this.key);
		}
	}
}
