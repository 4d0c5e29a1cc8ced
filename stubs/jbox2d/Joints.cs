// Stand-in for JBox2D's org.jbox2d.dynamics.joints (JointType, JointDef, Joint, DistanceJointDef),
// each joint made as the matching Aether.Physics2D joint. WeldJointDef is the first commit's own
// file.
using System;
using org.jbox2d.common;
using AJoints = nkast.Aether.Physics2D.Dynamics.Joints;

namespace org.jbox2d.dynamics.joints
{
    public enum JointType { UNKNOWN, WELD }

    public class JointDef : java.lang.Object
    {
        public JointType type = JointType.UNKNOWN;
        public object userData;
        public Body bodyA;
        public Body bodyB;
        /// <summary>Whether the two joined bodies still collide with each other.</summary>
        public bool collideConnected;
    }

    /// <summary>Keeps two anchor points at a fixed distance.</summary>
    public class DistanceJointDef : JointDef
    {
        public Vec2 localAnchorA = new Vec2();
        public Vec2 localAnchorB = new Vec2();
        public float length = 1f;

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

    public class Joint : java.lang.Object
    {
        /// <summary>The engine joint; null for a joint of a body to itself, which constrains nothing.</summary>
        internal readonly AJoints.Joint aj;

        internal Joint(JointDef def)
        {
            if (def.bodyA == def.bodyB)
                return;
            var a = def.bodyA.ab;
            var b = def.bodyB.ab;
            switch (def)
            {
                case WeldJointDef w:
                    aj = new AJoints.WeldJoint(a, b, Vectors.toAether(w.localAnchorA), Vectors.toAether(w.localAnchorB)) { ReferenceAngle = w.referenceAngle };
                    break;
                case DistanceJointDef d:
                    aj = new AJoints.DistanceJoint(a, b, Vectors.toAether(d.localAnchorA), Vectors.toAether(d.localAnchorB)) { Length = d.length };
                    break;
                default:
                    throw new ArgumentException("joint definition not supported: " + def.GetType().Name);
            }
            aj.CollideConnected = def.collideConnected;
        }
    }
}
