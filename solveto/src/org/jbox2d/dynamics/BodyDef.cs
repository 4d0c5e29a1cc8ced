/*
 * Holds the settings used to create a physics body; a fresh instance describes a static, awake,
 * active body at the origin with no motion, no damping and no rotation lock, and callers overwrite
 * the fields they need before the definition is used to create a body.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using org.jbox2d.common;
using org.jbox2d.dynamics;
namespace org.jbox2d.dynamics
{
	public class BodyDef : java.lang.Object
	{
		public BodyType type;

		public Vec2 position;

		public Vec2 linearVelocity;

		public float inertiaScale;

		public float angularDamping;

		public float linearDamping;

		public bool bullet;

		public bool fixedRotation;

		public bool allowSleep;

		public bool awake;

		public bool active;

		public float angle;

		public float angularVelocity;

		public object userData;

		[LineNumberTable(new byte[] { 159, 112, 130, 105, 104, 108, 108, 108, 108, 108, 108, 104, 104, 104, 104, 108, 104, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BodyDef()
		{
			this.userData = null;
			this.position = new Vec2();
			this.angle = 0f;
			this.linearVelocity = new Vec2();
			this.angularVelocity = 0f;
			this.linearDamping = 0f;
			this.angularDamping = 0f;
			this.allowSleep = true;
			this.awake = true;
			this.fixedRotation = false;
			this.bullet = false;
			// Static is the default, so a definition used without setting type yields a fixed
			// body.
			this.type = BodyType.STATIC;
			this.active = true;
		}
	}
}
