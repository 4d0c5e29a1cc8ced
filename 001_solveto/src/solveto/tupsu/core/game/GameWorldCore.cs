using System.Collections.Generic;
using org.jbox2d.callbacks;
using org.jbox2d.collision;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;
using playn.core;
using solveto.tupsu.core.game.entities;
using solveto.tupsu.core.image;

namespace solveto.tupsu.core.game
{
    /// <summary>
    /// The world of a played level: the level's entities in a JBox2D world stepped each frame,
    /// the player, and a camera that follows the player within the level.
    /// </summary>
    public class GameWorld : ViewWorld, ContactListener
    {
        protected internal LevelDocument level;
        protected internal Player player;
        protected internal StartPortal portal;
        protected internal bool ended;
        private readonly HashSet<PhysicsEntity.HasContactListener> listeners = new HashSet<PhysicsEntity.HasContactListener>();

        public GameWorld()
        {
        }

        /// <summary>Makes the entities of the level's objects by their type; unknown types are skipped.</summary>
        public virtual void load(LevelDocument doc, GameView view)
        {
            this.level = doc;
            RenderState.reset();
            this.layer().add(doc.layer);
            doc.world().setContactListener(this);
            this.worldRect = new Rectangle(0, 0, doc.width(), doc.height());
            this.cameraRect = new Rectangle(0, 0, PhysWorld.width, PhysWorld.height);
        }

        public override LevelDocument levelData()
        {
            return this.level;
        }

        public virtual Player getPlayer()
        {
            return this.player;
        }

        public virtual void registerToContactListener(PhysicsEntity.HasContactListener entity)
        {
            this.listeners.Add(entity);
        }

        /// <summary>The level is over; GameView hears of it through its handler.</summary>
        public virtual void endEvent()
        {
        }

        public override void update(float delta)
        {
            if (this.level == null)
                return;
            this.level.world().step(delta / 1000f, 8, 3);
            for (int i = 0; i < this.level.entityList().size(); i++)
            {
                Atom a = (Atom)this.level.entityList().get(i);
                if (a is DynamicBlock)
                    ((DynamicBlock)a).updateLayer();
                a.update(delta);
            }
        }

        public virtual void beginContact(Contact c)
        {
            object a = c.m_fixtureA.getUserData(), b = c.m_fixtureB.getUserData();
            this.tell(a, b, c);
            this.tell(b, a, c);
        }

        private void tell(object who, object other, Contact c)
        {
            PhysicsEntity.HasContactListener l = who as PhysicsEntity.HasContactListener;
            if (l != null && other is PhysicsEntity && (this.listeners.Contains(l) || !(l is GameEggShell)))
                l.contact((PhysicsEntity)other, c);
        }

        public virtual void endContact(Contact c)
        {
        }

        /// <summary>Bodies whose contact is closed no longer touch.</summary>
        public virtual void preSolve(Contact c, Manifold oldManifold)
        {
            Body a = c.m_fixtureA.getBody(), b = c.m_fixtureB.getBody();
            foreach (Body[] pair in this.level.closures)
                if ((pair[0] == a && pair[1] == b) || (pair[0] == b && pair[1] == a))
                    c.setEnabled(false);
        }

        public virtual void postSolve(Contact c, ContactImpulse impulse)
        {
        }
    }
}
