using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;

namespace solveto.tupsu.core.game.entities
{
    /// <summary>An entity backed by a body in the level's physics world.</summary>
    public interface PhysicsEntity
    {
        Body getPBody();

        /// <summary>The fixtures of the entity's body.</summary>
        java.util.List getAllFixtures();

        /// <summary>An entity that the world tells of each contact its body takes part in.</summary>
        public interface HasContactListener
        {
            void contact(PhysicsEntity other, Contact c);
        }
    }
}
