/*
 * Makes one egg on the chapter screen: its picture shows the chapter's state, and a dynamic
 * circular body hangs by a distance joint from an anchor body placed above it. The constructor
 * builds the physics, show then creates the image layer and its pointer listener, and update
 * copies the body's position, scaled to pixels, and its angle onto that layer, so show must run
 * before update. A tap on an unlocked egg pushes it sideways and reports the chapter to the view.
 */
using solveto.tupsu.core;
using solveto.tupsu.core.chapter;
using solveto.tupsu.core.game.entities;
using IKVM.Attributes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core.chapter
{
	public class ChapterEgg : Atom
	{
		private Vec2 _position;

		private float _radius;

		private DrawUtils _drawUtils;

		private bool _applyForce;

		private bool _animate;

		private float _life;

		private float _scaleFactor;

		private float _force;

		private bool _locked;

		private Body _body;

		private Image _image;

		private float[] _points;

		private Body _anchor;

		[LineNumberTable(new byte[] { 159, 131, 130, 233, 43, 182, 172, 140, 136, 136, 140, 140, 140, 200, 110, 159, 3, 106, 147, 209, 113, 114, 105, 168, 104, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChapterEgg(World world, float x, float y, ChapterData.ChapterInfo chapterInfo)
		{
			this._position = new Vec2(x, y);
			this._radius = 64;
			this._locked = chapterInfo.locked;
			// Locked wins over finished, so a locked chapter always shows the locked picture.
			this._image = PlayN.assets().getImage(this._locked ? "images/egg_locked.png" : (chapterInfo.finished ? "images/egg_finished.png" : "images/egg.png"));
			this._drawUtils = new DrawUtils();
			this._points = new float[8];
			this._applyForce = false;
			this._animate = !this._locked;
			this._life = 1;
			this._scaleFactor = 1;
			this._force = 0.5f;
			this.x = x;
			this.y = y;
			this.w = this.h = this._radius * 2;
			// The egg hangs from a fixed point above it, so a tap sets it swinging.
			float px = PhysWorld.pxInPhysUnit;
			BodyDef def = new BodyDef();
			def.type = BodyType.DYNAMIC;
			// Pixel coordinates are divided by the pixel-per-unit scale to get physics units, and
			// update multiplies them back.
			def.position.set(x / px, y / px);
			this._body = world.createBody(def);
			org.jbox2d.collision.shapes.CircleShape shape = new org.jbox2d.collision.shapes.CircleShape();
			shape.m_radius = this._radius / px;
			this._body.createFixture(shape, 1);
			BodyDef anchorDef = new BodyDef();
			// The anchor keeps BodyDef's static default and sits 128 pixels, two radii, above the
			// egg's centre, so the rope set up from the two positions is that long.
			anchorDef.position.set(x / px, (y - 2 * this._radius) / px);
			this._anchor = world.createBody(anchorDef);
			org.jbox2d.dynamics.joints.DistanceJointDef rope = new org.jbox2d.dynamics.joints.DistanceJointDef();
			rope.initialize(this._anchor, this._body, this._anchor.getPosition(), this._body.getPosition());
			world.createJoint(rope);
		}

		private ImageLayer layer;

		/// <summary>Puts the egg on the chapter screen; a tap on an open egg selects its chapter.</summary>
		internal void show(ViewWorld world, int chapter, ChapterView view, int ropes)
		{
			this.layer = PlayN.graphics().createImageLayer(this._image);
			this.layer.setSize(this.w, this.h);
			// The origin is the image centre, which matches the body's position, so rotation turns
			// the egg about its middle.
			this.layer.setOrigin(this._radius, this._radius);
			this.layer.addListener(new EggListener(this, chapter, view, ropes));
			world.layer().add(this.layer);
			this.update(0);
		}

		/// <summary>The egg's layer follows its swinging body.</summary>
		public override void update(float delta)
		{
			Vec2 p = this._body.getPosition();
			this.layer.setTranslation(p.x * PhysWorld.pxInPhysUnit, p.y * PhysWorld.pxInPhysUnit);
			this.layer.setRotation(this._body.getAngle());
		}

		private sealed class EggListener : Pointer.Adapter
		{
			private readonly ChapterEgg egg;
			private readonly int chapter;
			private readonly ChapterView view;
			private readonly int ropes;

			internal EggListener(ChapterEgg egg, int chapter, ChapterView view, int ropes)
			{
				this.egg = egg;
				this.chapter = chapter;
				this.view = view;
				this.ropes = ropes;
			}

			public override void onPointerEnd(Pointer.Event @event)
			{
				if (this.egg._locked)
					return;
				// A push of 0.5 along x at the centre of mass gives no spin of its own, and the
				// rope turns it into a swing.
				this.egg._body.applyLinearImpulse(new Vec2(this.egg._force, 0), this.egg._body.getWorldCenter());
				this.view.userSelects(this.chapter, this.ropes);
			}
		}
	}
}
