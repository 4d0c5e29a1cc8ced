/*
 * An easing function whose constructor, function and update bodies are all empty, so handing it to
 * EasingUtils.ease changes no volume and stops no sound; it holds no state.
 */
using System;
using IKVM.Attributes;
using Object = System.Object;

namespace solveto.tupsu.core
{
	[SourceFile("GameMusic.java"), Modifiers(Modifiers.Super), EnclosingMethod("solveto.tupsu.core.GameMusic", "musicFadeoutHtml", "()V"), Implements(new string[] {
		"solveto.tupsu.core.EasingUtils$EasingFunction"
	})]
	internal sealed class HtmlFadeOutEase : Object, EasingUtils.EasingFunction
	{
		[LineNumberTable(new byte[]
		{
			159,
			41,
			98,
			231,
			158,
			108
		})]
		internal HtmlFadeOutEase()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			40,
			66,
			122
		})]
		public void function()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			39,
			98,
			127,
			11
		})]
		public void update(float ease)
		{
		}
	}
}
