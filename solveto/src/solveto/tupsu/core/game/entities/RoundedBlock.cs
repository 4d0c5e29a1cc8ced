/*
 * A static block that can be culled against the camera and can carry a row of animated grass along
 * its top. initBoundingBox stores the centred rectangle that initEntityLayer then uses to place
 * the grass, after the base class has made the body and box. update advances each grass sprite,
 * cullEntity decides visibility from the camera rectangle, and paint draws the box and grass only
 * while the block is visible.
 */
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
	public class RoundedBlock : StaticBlock
	{
		/// <summary>
		/// One tuft, holding its sprite and the pixel spot where it was placed.
		/// </summary>
		[SourceFile("RoundedBlock.java")]
		[InnerClass(null, Modifiers.Private)]
		internal sealed class Grass : java.lang.Object
		{
			public ImageSprite sprite;

			public float beta;

			public float x;

			public float y;

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RoundedBlock Owner;

			[LineNumberTable(new byte[] { 159, 127, 162, 144 })]
			private Grass(RoundedBlock rb)
			{
				this.Owner = rb;
			}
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

		[Signature("Ljava/util/List<Lsolveto/tupsu/core/game/entities/RoundedBlock$Grass;>;")]
		private List grassArr;

		private Vec2 shifter;

		private bool grass;

		protected internal Vec2 massPoint;

		protected internal float[] Vertices;

		protected internal float[] ScreenVertices;

		protected internal float[] ScreenVertices2;

		protected internal int[] indices;

		protected internal Pattern pattern;

		protected internal Pattern grad;

		private Pattern grad2;

		private SurfaceLayer surfaceLayer;

		private int id;

		static RoundedBlock()
		{
			TYPE = "ROUNDED";
		}

		/// <summary>
		/// The block, then a tuft of grass every 32 pixels along its top when "grass" is set; the
		/// grass is a strip of two frames that sway in turn.
		/// </summary>
		public override void initEntityLayer(ViewWorld viewWorld, playn.core.Json.Object json)
		{
			base.initEntityLayer(viewWorld, json);
			viewWorld.registerRoundedBlock(this);
			this.grass = json.getBoolean("grass");
			this.grassArr = new ArrayList();
			// Only whole 32-pixel tufts fit: for x1 0 and x2 100, tufts start at 0, 32 and 64, and
			// 96 stops the loop because 128 exceeds 100; with grass off, the list stays empty.
			for (float gx = this.rect.x1; this.grass && gx + 32 <= this.rect.x2; gx += 32)
			{
				Grass g = new Grass(this, null);
				g.x = gx;
				// Raised 16 pixels above the top edge so the tufts stand on the block rather than
				// inside it.
				g.y = this.rect.y1 - 16;
				g.sprite = new ImageSprite(PlayN.assets().getImage("images/level/grass.png"), 32, 16, 2);
				g.sprite.shift((int)g.x, g.y);
				// The period changes with position so neighbouring tufts don't sway together; the
				// cast binds before the remainder, so gx 250 gives 400 + 50 = 450.
				g.sprite.playAnimation(2, 400 + (int)gx % 200, true);
				this.grassArr.add(g);
			}
		}

		public override void update(float delta)
		{
			for (int i = 0; i < this.grassArr.size(); i++)
				((Grass)this.grassArr.get(i)).sprite.update(delta);
		}

		[LineNumberTable((ushort)231)]
		public override void paint(Surface surface, float alpha)
		{
			if (this.visible)
				this.paintBlock(surface, alpha);
		}

		/// <summary>
		/// The outline (the block's textured box) and the grass on it.
		/// </summary>
		private void paintBlock(Surface surface, float alpha)
		{
			// The grass is painted after the box, so it lies on top.
			base.paint(surface, alpha);
			for (int i = 0; i < this.grassArr.size(); i++)
				((Grass)this.grassArr.get(i)).sprite.paint(surface, alpha);
		}
		[LineNumberTable((ushort)238)]
		public override void cullEntity(Rectangle camera)
		{
			// The edges must overlap strictly, so a block whose right edge equals the camera's
			// left edge is hidden.
			this.visible = this.rect.x2 > camera.x1 && this.rect.x1 < camera.x2 && this.rect.y2 > camera.y1 && this.rect.y1 < camera.y2;
		}
		/// <summary>
		/// The box is the block's rect, centred on its position.
		/// </summary>
		[LineNumberTable((ushort)256)]
		public override void initBoundingBox()
		{
			// rect and boundingBox are the same object; a block 200 wide at x 300 runs from 200 to
			// 400.
			this.boundingBox = this.rect = new Rectangle(this.x - this.ow / 2, this.y - this.oh / 2, this.ow, this.oh);
		}
	}
}
