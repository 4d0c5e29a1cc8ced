/*
 * Holds the settings for a weld joint: an anchor in each body's local frame and their reference
 * angle. initialize turns one world anchor point into both local anchors from the bodies' current
 * poses.
 */
namespace org.jbox2d.dynamics.joints {
    using java.lang;
    using org.jbox2d.common;
    using org.jbox2d.dynamics;

    public class WeldJointDef : JointDef
    {
        public Vec2 localAnchorA;

        public Vec2 localAnchorB;

        public float referenceAngle;

        public WeldJointDef()
        {
            type = JointType.WELD;
            localAnchorA = new Vec2();
            localAnchorB = new Vec2();
            referenceAngle = 0f;
        }

        public virtual void initialize(Body bA, Body bB, Vec2 anchor)
        {
            bodyA = bA;
            bodyB = bB;
            localAnchorA.set(bodyA.getLocalPoint(anchor));
            localAnchorB.set(bodyB.getLocalPoint(anchor));
            // Body B's angle minus body A's, e.g. 1.2 - 0.5 = 0.7 radians.
            referenceAngle = bodyB.getAngle() - bodyA.getAngle();
        }
    }
}
