// Stand-in for JBox2D's org.jbox2d.callbacks (ContactListener) and org.jbox2d.pooling
// (IWorldPool, TLManifold). ContactImpulse is the first commit's own file.
using org.jbox2d.collision;
using org.jbox2d.dynamics.contacts;

namespace org.jbox2d.callbacks
{
    /// <summary>
    /// Told about contacts during World.step: beginContact when two fixtures start touching,
    /// endContact when they stop, preSolve before each solve of a touching contact (it may call
    /// contact.setEnabled(false) for this step), postSolve with the impulses the solver applied.
    /// </summary>
    public interface ContactListener
    {
        void beginContact(Contact contact);

        void endContact(Contact contact);

        void preSolve(Contact contact, Manifold oldManifold);

        void postSolve(Contact contact, ContactImpulse impulse);
    }
}

namespace org.jbox2d.pooling
{
    /// <summary>The world's object pool; the stand-in pools nothing.</summary>
    public interface IWorldPool { }

    /// <summary>One Manifold per thread, for scratch copies.</summary>
    public class TLManifold : java.lang.Object
    {
        private readonly System.Threading.ThreadLocal<Manifold> local = new(() => new Manifold());

        public Manifold get() { return local.Value; }
    }
}
