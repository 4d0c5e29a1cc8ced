/*
 * Gives a level entity a fixed, box-shaped physics body and a textured box for drawing.
 * initEntityLayer builds both from the entity's pixel position, size and angle plus its JSON
 * options, and the getters hand them out, so they return null until it has run.
 */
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
	[Implements(new string[] { "solveto.tupsu.core.game.entities.PhysicsEntity" })]
	public class StaticBlock : Entity, PhysicsEntity
	{
		public static string TYPE;

		private Body body;

		private BoxVertexLayer boxLayer;

		static StaticBlock()
		{
			TYPE = "STATIC";
		}

		/// <summary>
		/// Reads the entity and makes its static body, a box of the entity's size; its fixture
		/// carries the block.
		/// </summary>
		public override void initEntityLayer(ViewWorld viewWorld, Json.Object json)
		{
			base.initEntityLayer(viewWorld, json);
			float px = PhysWorld.pxInPhysUnit;
			BodyDef def = new BodyDef();
			def.type = BodyType.STATIC;
			def.position.set(this.x / px, this.y / px);
			def.angle = this.angle;
			this.body = viewWorld.levelData().world().createBody(def);
			PolygonShape shape = new PolygonShape();
			// setAsBox takes half-widths in physics units, so with 32 pixels per unit a
			// 128-pixel-wide block gives 2.
			shape.setAsBox(this.ow / 2 / px, this.oh / 2 / px);
			FixtureDef fd = new FixtureDef();
			fd.shape = shape;
			// The entity itself rides on the fixture, so contact code can get from a fixture back
			// to its block.
			fd.userData = this;
			// Only a present, true "sensor" key makes the block a sensor; without it the block
			// collides.
			fd.isSensor = json.containsKey("sensor") && json.getBoolean("sensor");
			this.body.createFixture(fd);
			// The layer is given the box's top-left corner and size in pixels.
			this.boxLayer = new BoxVertexLayer(this.x - this.ow / 2, this.y - this.oh / 2, this.ow, this.oh);
			if (json.containsKey("image"))
				this.boxLayer.setPattern(PlayN.assets().getImage(json.getString("image")));
		}

		public virtual Body getPBody()
		{
			return this.body;
		}

		public virtual List getAllFixtures()
		{
			return Entity.fixturesOf(this.body);
		}

		public virtual VertexLayer getLayer()
		{
			return this.boxLayer;
		}

		/// <summary>Draws the block's textured box, whose points run from the box's top left.</summary>
		public override void paint(Surface surface, float a)
		{
			// The translate is wrapped in saveTx and restoreTx, so later painting is not shifted.
			surface.saveTx();
			surface.translate(this.x - this.ow / 2, this.y - this.oh / 2);
			this.boxLayer.paint(surface);
			surface.restoreTx();
		}
	}
}
