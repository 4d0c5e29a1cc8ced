// Stand-in for JBox2D's org.jbox2d.dynamics.joints (JointType, JointDef, Joint, RevoluteJointDef,
// DistanceJointDef, RopeJointDef), each joint made as the matching Aether.Physics2D joint.
// WeldJointDef is the first commit's own file.
using System;
using org.jbox2d.common;
using AJoints = nkast.Aether.Physics2D.Dynamics.Joints;

namespace org.jbox2d.dynamics.joints
{
    public enum JointType { UNKNOWN, REVOLUTE, PRISMATIC, DISTANCE, PULLEY, MOUSE, GEAR, WHEEL, WELD, FRICTION, ROPE }

    public class JointDef : java.lang.Object
    {
        public JointType type = JointType.UNKNOWN;
        public object userData;
        public Body bodyA;
        public Body bodyB;
        /// <summary>Whether the two joined bodies still collide with each other.</summary>
        public bool collideConnected;
    }

    /// <summary>Pins a point of bodyB to a point of bodyA, letting them turn about it.</summary>
    public class RevoluteJointDef : JointDef
    {
        public Vec2 localAnchorA = new Vec2();
        public Vec2 localAnchorB = new Vec2();
        public float referenceAngle;
        public bool enableLimit;
        public float lowerAngle;
        public float upperAngle;
        public bool enableMotor;
        public float motorSpeed;
        public float maxMotorTorque;

        public RevoluteJointDef() { type = JointType.REVOLUTE; }

        public void initialize(Body bA, Body bB, Vec2 anchor)
        {
            bodyA = bA;
            bodyB = bB;
            localAnchorA.@set(bA.getLocalPoint(anchor));
            localAnchorB.@set(bB.getLocalPoint(anchor));
            referenceAngle = bB.getAngle() - bA.getAngle();
        }
    }

    /// <summary>Keeps two anchor points at a fixed distance (a spring when frequencyHz > 0).</summary>
    public class DistanceJointDef : JointDef
    {
        public Vec2 localAnchorA = new Vec2();
        public Vec2 localAnchorB = new Vec2();
        public float length = 1f;
        public float frequencyHz;
        public float dampingRatio;

        public DistanceJointDef() { type = JointType.DISTANCE; }

        /// <summary>Anchors given in world coordinates; length becomes their current distance.</summary>
        public void initialize(Body b1, Body b2, Vec2 anchor1, Vec2 anchor2)
        {
            bodyA = b1;
            bodyB = b2;
            localAnchorA.@set(b1.getLocalPoint(anchor1));
            localAnchorB.@set(b2.getLocalPoint(anchor2));
            length = anchor2.sub(anchor1).length();
        }
    }

    /// <summary>Keeps two anchor points at most maxLength apart.</summary>
    public class RopeJointDef : JointDef
    {
        public Vec2 localAnchorA = new Vec2(-1f, 0f);
        public Vec2 localAnchorB = new Vec2(1f, 0f);
        public float maxLength;

        public RopeJointDef() { type = JointType.ROPE; }
    }

    public class Joint : java.lang.Object
    {
        /// <summary>The engine joint; null for a joint of a body to itself, which constrains nothing.</summary>
        internal readonly AJoints.Joint aj;
        private readonly JointType type;
        private readonly Body bodyA, bodyB;
        private object userData;

        internal Joint(JointDef def)
        {
            type = def.type;
            bodyA = def.bodyA;
            bodyB = def.bodyB;
            userData = def.userData;
            if (bodyA == bodyB)
                return;
            var a = bodyA.ab;
            var b = bodyB.ab;
            switch (def)
            {
                case WeldJointDef w:
                    aj = new AJoints.WeldJoint(a, b, AV.A(w.localAnchorA), AV.A(w.localAnchorB)) { ReferenceAngle = w.referenceAngle };
                    break;
                case RevoluteJointDef r:
                    var rj = new AJoints.RevoluteJoint(a, b, AV.A(r.localAnchorA), AV.A(r.localAnchorB)) { ReferenceAngle = r.referenceAngle };
                    rj.SetLimits(r.lowerAngle, r.upperAngle);
                    rj.LimitEnabled = r.enableLimit;
                    rj.MotorSpeed = r.motorSpeed;
                    rj.MaxMotorTorque = r.maxMotorTorque;
                    rj.MotorEnabled = r.enableMotor;
                    aj = rj;
                    break;
                case DistanceJointDef d:
                    aj = new AJoints.DistanceJoint(a, b, AV.A(d.localAnchorA), AV.A(d.localAnchorB))
                    {
                        Length = d.length,
                        Frequency = d.frequencyHz,
                        DampingRatio = d.dampingRatio,
                    };
                    break;
                case RopeJointDef rope:
                    aj = new AJoints.RopeJoint(a, b, AV.A(rope.localAnchorA), AV.A(rope.localAnchorB)) { MaxLength = rope.maxLength };
                    break;
                default:
                    throw new ArgumentException("joint definition not supported: " + def.GetType().Name);
            }
            aj.CollideConnected = def.collideConnected;
            aj.Tag = this;
        }

        public JointType getType() { return type; }

        public Body getBodyA() { return bodyA; }

        public Body getBodyB() { return bodyB; }

        public object getUserData() { return userData; }

        public void setUserData(object data) { userData = data; }
    }
}
