using System;
using IKVM.Attributes;
using Object = System.Object;

namespace solveto.tupsu.core
{
	/// <summary>
	/// Easing callback created inside musicFadeoutNative. update(float) is the hook that receives
	/// each eased value.
	/// </summary>
	[SourceFile("GameMusic.java"), Modifiers(Modifiers.Super), EnclosingMethod("solveto.tupsu.core.GameMusic", "musicFadeoutNative", "()V"), Implements(new string[]
	{
		"solveto.tupsu.core.EasingUtils$EasingFunction"
	})]
	internal sealed class FadeOutEase : Object, EasingUtils.EasingFunction
	{
		[LineNumberTable(new byte[]
		{
			159,
			90,
			130,
			231,
			159,
			47
		})]
		internal FadeOutEase(playn.core.Sound sound)
		{
			this.sound = sound;
		}

		/// <summary>
		/// The track being faded; it is no longer the current one.
		/// </summary>
		private playn.core.Sound sound;

		[LineNumberTable(new byte[]
		{
			159,
			89,
			98,
			122
		})]
		public void function()
		{
			if (this.sound != GameMusic.tone)
				this.sound.stop();
		}

		[LineNumberTable(new byte[]
		{
			159,
			88,
			130,
			127,
			11
		})]
		public void update(float ease)
		{
			// A track that became the current one again is left alone.
			if (this.sound != GameMusic.tone)
				this.sound.setVolume((1f - ease) * GameMusic.musicGain);
		}
	}
}
