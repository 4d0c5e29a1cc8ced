// Stand-in for JBox2D's org.jbox2d.dynamics.World, over an Aether.Physics2D world. Each step,
// Aether's contact callbacks run every contact through the first commit's Contact.update, so the
// listener hears begin/end/preSolve as in JBox2D, and a contact it disables is not solved.
using System;
using System.Collections.Generic;
using org.jbox2d.callbacks;
using org.jbox2d.common;
using org.jbox2d.dynamics.contacts;
using org.jbox2d.dynamics.joints;
using A = nkast.Aether.Physics2D.Dynamics;
using AContact = nkast.Aether.Physics2D.Dynamics.Contacts.Contact;

namespace org.jbox2d.dynamics
{
    public class World : java.lang.Object
    {
        internal readonly A.World aw;
        private ContactListener listener;
        private readonly Dictionary<AContact, AetherContact> contacts = new();
        private readonly List<Action> afterStep = new();
        private readonly ContactImpulse impulse = new();
        private Body bodyList;

        public World(Vec2 gravity)
        {
            aw = new A.World(Vectors.toAether(gravity));
            var cm = aw.ContactManager;
            // Sensors get no PreSolve from Aether, so they are updated when they start or stop overlapping.
            cm.BeginContact = c =>
            {
                if (c.FixtureA.IsSensor || c.FixtureB.IsSensor)
                    update(c);
                return true;
            };
            cm.EndContact = ended;
            // Aether calls PreSolve for every non-sensor contact it updates, touching or not.
            cm.PreSolve = (AContact c, ref nkast.Aether.Physics2D.Collision.Manifold old) => update(c);
            cm.PostSolve = postSolve;
        }

        public void setContactListener(ContactListener listener) { this.listener = listener; }

        public void setGravity(Vec2 gravity) { aw.Gravity = Vectors.toAether(gravity); }

        public Vec2 getGravity() { return Vectors.toVec2(aw.Gravity); }

        public Body getBodyList() { return bodyList; }

        /// <summary>
        /// Advances the world by dt seconds; changes asked for by callbacks are made after it, and
        /// then every body's position vector is brought up to date.
        /// </summary>
        public void step(float dt, int velocityIterations, int positionIterations)
        {
            var iterations = new A.SolverIterations
            {
                VelocityIterations = velocityIterations,
                PositionIterations = positionIterations,
                TOIVelocityIterations = velocityIterations,
                TOIPositionIterations = 20,
                AutoClearForces = true,
            };
            try
            {
                aw.Step(dt, ref iterations);
            }
            finally
            {
                for (int i = 0; i < afterStep.Count; i++)
                    afterStep[i]();
                afterStep.Clear();
                for (Body b = bodyList; b != null; b = b.m_next)
                    b.syncPosition();
            }
        }

        /// <summary>Runs a change now, or after the step if the world is stepping (Aether forbids it then).</summary>
        internal void whenUnlocked(Action change)
        {
            if (aw.IsLocked)
                afterStep.Add(change);
            else
                change();
        }

        /// <summary>A new body; null while the world is stepping, as in JBox2D.</summary>
        public Body createBody(BodyDef def)
        {
            if (aw.IsLocked)
                return null;
            var b = new Body(def, this);
            b.m_next = bodyList;
            if (bodyList != null)
                bodyList.m_prev = b;
            bodyList = b;
            return b;
        }

        /// <summary>
        /// Removes the body with its fixtures, joints and contacts (touching ones get endContact).
        /// Inside a callback it is marked destroyed at once and removed after the step.
        /// </summary>
        public void destroyBody(Body b)
        {
            if (b == null || b.destroyed)
                return;
            b.destroyed = true;
            whenUnlocked(() =>
            {
                if (b.m_prev != null)
                    b.m_prev.m_next = b.m_next;
                if (b.m_next != null)
                    b.m_next.m_prev = b.m_prev;
                if (bodyList == b)
                    bodyList = b.m_next;
                b.m_prev = b.m_next = null;
                aw.Remove(b.ab);
                forget(w => w.m_fixtureA.getBody() == b || w.m_fixtureB.getBody() == b);
            });
        }

        /// <summary>A new joint; null while the world is stepping, as in JBox2D.</summary>
        public Joint createJoint(JointDef def)
        {
            if (aw.IsLocked)
                return null;
            var j = new Joint(def);
            if (j.aj != null)
                aw.Add(j.aj);
            return j;
        }

        private void forget(Predicate<AetherContact> which)
        {
            var gone = new List<AContact>();
            foreach (var kv in contacts)
                if (which(kv.Value))
                    gone.Add(kv.Key);
            foreach (var c in gone)
                contacts.Remove(c);
        }

        // Aether pools its contacts, so a wrapper is reused only while it wraps the same pair.
        private AetherContact wrap(AContact c)
        {
            if (!contacts.TryGetValue(c, out var w) || !w.wraps(c))
            {
                w = new AetherContact(c);
                contacts[c] = w;
            }
            return w;
        }

        private void update(AContact c)
        {
            var w = wrap(c);
            w.update(listener);
            c.Enabled = w.isEnabled();
        }

        private void ended(AContact c)
        {
            if (!c.IsTouching)
            {
                // Stopped touching within Aether's update: non-sensors get their update from PreSolve.
                if (c.FixtureA.IsSensor || c.FixtureB.IsSensor)
                    update(c);
                return;
            }
            // Aether is destroying a touching contact (body or fixture removed, filtered out, ...).
            if (contacts.Remove(c, out var w) && w.wraps(c) && w.isTouching())
            {
                w.m_flags &= ~Contact.TOUCHING_FLAG;
                listener?.endContact(w);
            }
        }

        private void postSolve(AContact c, nkast.Aether.Physics2D.Dynamics.Contacts.ContactVelocityConstraint v)
        {
            if (listener == null)
                return;
            for (int i = 0; i < v.pointCount; i++)
            {
                impulse.normalImpulses[i] = v.points[i].normalImpulse;
                impulse.tangentImpulses[i] = v.points[i].tangentImpulse;
            }
            listener.postSolve(wrap(c), impulse);
        }
    }
}
