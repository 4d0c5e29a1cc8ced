// Stand-in for JBox2D's org.jbox2d.dynamics.contacts: the concrete contact behind the first
// commit's abstract Contact (it wraps an Aether.Physics2D contact) and ContactEdge.
using org.jbox2d.collision;
using org.jbox2d.common;
using AContact = nkast.Aether.Physics2D.Dynamics.Contacts.Contact;

namespace org.jbox2d.dynamics.contacts
{
    /// <summary>Links a contact into a body's contact list.</summary>
    public class ContactEdge : java.lang.Object
    {
        public Body other;
        public Contact contact;
        public ContactEdge prev;
        public ContactEdge next;
    }

    /// <summary>The contact of one Aether contact's fixture pair; World makes and updates it.</summary>
    internal sealed class AetherContact : Contact
    {
        private readonly AContact ac;
        private readonly int childA, childB;

        internal AetherContact(AContact c) : base(null)
        {
            ac = c;
            childA = c.ChildIndexA;
            childB = c.ChildIndexB;
            init((Fixture)c.FixtureA.Tag, (Fixture)c.FixtureB.Tag);
        }

        internal bool wraps(AContact c)
        {
            return c == ac && c.FixtureA == m_fixtureA.af && c.FixtureB == m_fixtureB.af
                && c.ChildIndexA == childA && c.ChildIndexB == childB;
        }

        /// <summary>Copies the manifold Aether computed for this step at these transforms.</summary>
        public override void evaluate(Manifold m, Transform t1, Transform t2)
        {
            var am = ac.Manifold;
            m.localNormal.@set(am.LocalNormal.X, am.LocalNormal.Y);
            m.localPoint.@set(am.LocalPoint.X, am.LocalPoint.Y);
            m.pointCount = am.PointCount;
            for (int i = 0; i < am.PointCount; i++)
            {
                var p = am.Points[i];
                m.points[i].localPoint.@set(p.LocalPoint.X, p.LocalPoint.Y);
                m.points[i].normalImpulse = p.NormalImpulse;
                m.points[i].tangentImpulse = p.TangentImpulse;
            }
        }
    }
}
