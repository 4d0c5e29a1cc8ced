/*
 * Volume curve for fading the current track in: update sets it to ease times musicGain, so ease
 * 0.5 with gain 1 gives volume 0.5, and function sets the full musicGain. Both read GameMusic.tone
 * on every call and skip it once it is null, as after a stop or a fade-out.
 */
using System;
using IKVM.Attributes;
using Object = System.Object;

namespace solveto.tupsu.core
{
	[SourceFile("GameMusic.java"), Modifiers(Modifiers.Super), EnclosingMethod("solveto.tupsu.core.GameMusic", "musicFadeinNative", "()V"), Implements(new string[]
	{
		"solveto.tupsu.core.EasingUtils$EasingFunction"
	})]
	internal sealed class FadeInEase : Object, EasingUtils.EasingFunction
	{
		[LineNumberTable(new byte[]
		{
			159,
			94,
			66,
			231,
			159,
			65
		})]
		internal FadeInEase()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			94,
			162,
			127,
			0
		})]
		public void function()
		{
			if (GameMusic.tone != null)
				GameMusic.tone.setVolume(GameMusic.musicGain);
		}

		[LineNumberTable(new byte[]
		{
			159,
			92,
			66,
			127,
			4
		})]
		public void update(float ease)
		{
			if (GameMusic.tone != null)
				GameMusic.tone.setVolume(ease * GameMusic.musicGain);
		}
	}
}
