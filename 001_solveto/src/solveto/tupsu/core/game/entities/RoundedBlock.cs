using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using solveto.tupsu.core;
using solveto.tupsu.core.editor;
using solveto.tupsu.core.game;
using solveto.tupsu.core.game.entities;
using solveto.tupsu.core.menu;
using playn.core;
using playn.core.json;
using playn.ios;
using pythagoras.f;
using react;
using tripleplay.anim;
using tripleplay.game;
using tripleplay.platform;
using tripleplay.ui;
using tripleplay.ui.layout;
using java.io;
using java.lang;
using java.net;
using java.util;
using org.jbox2d.callbacks;
using org.jbox2d.collision;
using org.jbox2d.collision.broadphase;
using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;
using org.jbox2d.dynamics.joints;
namespace solveto.tupsu.core.game.entities
{
	/// <summary>
	/// Static block drawn with rounded outline, optional grass decoration and culling against the
	/// camera.
	/// </summary>
	public class RoundedBlock : StaticBlock
	{
		/// <summary>
		/// One grass tuft placed along the block's outline; owned by a single RoundedBlock.
		/// </summary>
		[SourceFile("RoundedBlock.java")]
		[InnerClass(null, Modifiers.Private)]
		internal sealed class Grass : java.lang.Object
		{
			public ImageSprite sprite;

			/// <summary>
			/// Angle of the tuft, stored next to its x and y position.
			/// </summary>
			public float beta;

			public float x;

			public float y;

			/// <summary>
			/// Enclosing block instance, set by the constructor and fixed afterwards.
			/// </summary>
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RoundedBlock Owner;

			[LineNumberTable(new byte[] { 159, 127, 162, 144 })]
			private Grass(RoundedBlock rb)
			{
			}
			/// <summary>
			/// Extra constructor taking an unused second argument so the enclosing block can reach
			/// the private constructor.
			/// </summary>
			[LineNumberTable((ushort)63)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Grass(RoundedBlock rb, RoundedBlock.Grass rbg)
				: this(rb)
			{
			}
		}

		public Rectangle rect;

		public static string TYPE;

		protected internal bool visible;

		/// <summary>
		/// Holds only Grass entries, as the attribute states; the list is untyped here.
		/// </summary>
		[Signature("Ljava/util/List<Lsolveto/tupsu/core/game/entities/RoundedBlock$Grass;>;")]
		private List grassArr;

		private Vec2 shifter;

		/// <summary>
		/// Whether grass decoration is enabled for this block.
		/// </summary>
		private bool grass;

		protected internal Vec2 massPoint;

		protected internal float[] Vertices;

		protected internal float[] ScreenVertices;

		/// <summary>
		/// Second buffer of screen-space vertices kept beside ScreenVertices.
		/// </summary>
		protected internal float[] ScreenVertices2;

		protected internal int[] indices;

		protected internal Pattern pattern;

		protected internal Pattern grad;

		private Pattern grad2;

		private SurfaceLayer surfaceLayer;

		private int id;

		[LineNumberTable((ushort)231)]
		public override void paint(Surface surface, float alpha)
		{
		}
		/// <summary>
		/// Updates visibility for the given camera rectangle so off-screen blocks can skip
		/// painting.
		/// </summary>
		[LineNumberTable((ushort)238)]
		public override void cullEntity(Rectangle camera)
		{
		}
		[LineNumberTable((ushort)256)]
		public override void initBoundingBox()
		{
		}
	}
}
