/*
 * Holds the settings for attaching a shape to a body: the shape, its material values, a collision
 * filter, a sensor flag and a caller-owned user object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using org.jbox2d.collision.broadphase;
using org.jbox2d.collision.shapes;
namespace org.jbox2d.dynamics
{
	public class FixtureDef : java.lang.Object
	{
		public Shape shape;

		public float friction;

		public float restitution;

		public float density;

		public bool isSensor;

		public Filter filter;

		public object userData;

		[LineNumberTable(new byte[] { 159, 123, 66, 233, 31, 232, 98, 104, 104, 108, 108, 108, 108, 109, 113, 109, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FixtureDef()
		{
			this.shape = null;
			this.userData = null;
			// Starts with friction 0.2, no bounce and zero density, and the shape stays null until
			// the caller sets it.
			this.friction = 0.2f;
			this.restitution = 0f;
			this.density = 0f;
			this.filter = new Filter();
			this.isSensor = false;
		}
	}
}
