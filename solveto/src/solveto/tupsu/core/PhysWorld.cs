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
			// Defaults for a 1024 by 768 screen until reinit reads the real one; the fonts match
			// the defaults of the fontGFX settings.
			PhysWorld.canUseHd = false;
			PhysWorld.pxInPhysUnit = 32f;
			PhysWorld.lowGraphics = false;
			PhysWorld.width = 1024f;
			PhysWorld.height = 768f;
			PhysWorld.fontFamily = "Berlin Sans FB";
			PhysWorld.fontBig = 32f;
			PhysWorld.fontMiddle = 20f;
			PhysWorld.fontMiddleSmall = 15f;
		}

		[LineNumberTable(new byte[] { 159, 135, 98, 107, 107, 120, 120 })]
		public static void reinit()
		{
			// Needs the platform, so it runs from the game's init, not from the static
			// constructor. Only the screen size depends on it.
			PhysWorld.width = (float)PlayN.graphics().width();
			PhysWorld.height = (float)PlayN.graphics().height();
		}

		[LineNumberTable(13)]
		public PhysWorld()
		{
		}
	}
}
