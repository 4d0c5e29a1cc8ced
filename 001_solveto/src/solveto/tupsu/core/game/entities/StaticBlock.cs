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
	/// Static terrain block that takes part in physics; the attribute records the PhysicsEntity
	/// interface it implements.
	/// </summary>
	[Implements(new string[] { "solveto.tupsu.core.game.entities.PhysicsEntity" })]
	public class StaticBlock : Entity, PhysicsEntity
	{
		// Type key shared by all static blocks; subclasses declare their own TYPE.
		public static string TYPE;

		// Physics body backing this block in the world.
		private Body body;
	}
}
