using System;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using playn.core;
	using playn.ios;

	/// <summary>
	/// Holds process-wide static screen and font settings. reinit changes them at run time without
	/// creating an instance.
	/// </summary>
	public abstract class PhysWorld : java.lang.Object
	{
		public static bool canUseHd;

		public static float pxInPhysUnit;

		public static bool lowGraphics;

		/// <summary>
		/// The Final modifier is only metadata. In C# these font sizes can still be assigned.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static float fontMiddleSmall;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static float fontBig;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static float fontMiddle;

		public static float width;

		public static float height;

		public static string fontFamily;

		[LineNumberTable(new byte[] { 159, 139, 130, 103, 107, 139, 120, 120, 222, 107, 114, 242, 51 })]
		static PhysWorld()
		{
		}

		[LineNumberTable(new byte[] { 159, 135, 98, 107, 107, 120, 120 })]
		public static void reinit()
		{
		}

		[LineNumberTable(13)]
		public PhysWorld()
		{
		}
	}
}
