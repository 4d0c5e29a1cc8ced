namespace org.jbox2d.dynamics.contacts {
    using java.lang;
    using org.jbox2d.callbacks;
    using org.jbox2d.collision;
    using org.jbox2d.collision.shapes;
    using org.jbox2d.common;
    using org.jbox2d.dynamics;
    using org.jbox2d.pooling;

    /// <summary>
    /// Pooled contact between two fixtures. m_flags holds the *_FLAG bits below.
    /// </summary>
    public abstract class Contact {
        public Fixture m_fixtureA;

        public Fixture m_fixtureB;

        public Contact m_prev;

        public Contact m_next;

        public ContactEdge m_nodeA;

        public ContactEdge m_nodeB;

        public int m_flags;

        public Manifold m_manifold;

        public float m_toiCount;

        protected internal IWorldPool pool;

        private static TLManifold tloldManifold = new TLManifold();

        public const int ISLAND_FLAG = 1;

        public const int TOUCHING_FLAG = 2;

        public const int ENABLED_FLAG = 4;

        public const int FILTER_FLAG = 8;

        public const int BULLET_HIT_FLAG = 16;

        public abstract void evaluate(org.jbox2d.collision.Manifold m, Transform t1, Transform t2);

        /// <summary>
        /// Resets every link and the manifold, so a pooled instance carries nothing over from its
        /// previous pair.
        /// </summary>
        public virtual void init(Fixture fA, Fixture fB) {
            // A fresh contact starts enabled and marked for filtering, with no touching, island or
            // bullet bit.
            this.m_flags = ENABLED_FLAG | FILTER_FLAG;
            this.m_fixtureA = fA;
            this.m_fixtureB = fB;
            this.m_manifold.pointCount = 0;
            this.m_prev = null;
            this.m_next = null;
            this.m_nodeA.contact = null;
            this.m_nodeA.prev = null;
            this.m_nodeA.next = null;
            this.m_nodeA.other = null;
            this.m_nodeB.contact = null;
            this.m_nodeB.prev = null;
            this.m_nodeB.next = null;
            this.m_nodeB.other = null;
            this.m_toiCount = 0f;
        }

        protected internal Contact(IWorldPool argPool) {
            this.m_flags = ENABLED_FLAG | FILTER_FLAG;
            this.m_fixtureA = null;
            this.m_fixtureB = null;
            this.m_nodeA = new ContactEdge();
            this.m_nodeB = new ContactEdge();
            this.m_manifold = new Manifold();
            this.pool = argPool;
        }

        /// <summary>
        /// Enables/disables this contact. This can be used inside the
        /// pre-solve contact listener. The contact is only disabled for the
        /// current time step (or sub-step in continuous collisions).
        /// </summary>
        /// <param name="flag">flag</param>
        public virtual void setEnabled(bool flag) {
            if (flag) {
                m_flags = m_flags | ENABLED_FLAG;
            }
            else {
                m_flags = m_flags & ~ENABLED_FLAG;
            }
        }

        public bool isTouching() {
            return (m_flags & TOUCHING_FLAG) != 0;
        }

        public bool isEnabled() {
            return (m_flags & ENABLED_FLAG) != 0;
        }

        public virtual void getWorldManifold(WorldManifold worldManifold) {
            Body bodyA = m_fixtureA.getBody();
            Body bodyB = m_fixtureB.getBody();
            Shape shapeA = m_fixtureA.getShape();
            Shape shapeB = m_fixtureB.getShape();
            worldManifold.initialize(m_manifold, bodyA.getTransform(), shapeA.m_radius, bodyB.getTransform(),
                shapeB.m_radius);
        }

        public virtual void flagForFiltering() {
            this.m_flags = m_flags | FILTER_FLAG;
        }

        public virtual void update(ContactListener listener)
        {
            // Snapshot of the manifold before it is evaluated again.
            Contact.tloldManifold.get().set(m_manifold);
            // Re-enabled on each update; the listener may disable it for this step only.
            this.m_flags = m_flags | ENABLED_FLAG;
            bool wasTouching = (m_flags & TOUCHING_FLAG) != 0;
            bool sensor = m_fixtureA.isSensor() || m_fixtureB.isSensor();
            Body bodyA = m_fixtureA.getBody();
            Body bodyB = m_fixtureB.getBody();
            Transform xfA = bodyA.getTransform();
            Transform xfB = bodyB.getTransform();
            if (!sensor) {
                this.evaluate(m_manifold, xfA, xfB);
                // The filter mark is dropped once the pair has been evaluated.
                this.m_flags = m_flags & ~FILTER_FLAG;
                // The touching bit follows the points with or without a listener. beginContact
                // fires once, on the first step with points, ahead of preSolve. After that only
                // preSolve runs on each touching step.
                if (m_manifold.pointCount > 0) {
                    if (wasTouching) {
                        listener?.preSolve(this, Contact.tloldManifold.get());
                    }
                    else {
                        this.m_flags = m_flags | TOUCHING_FLAG;
                        listener?.beginContact(this);
                        listener?.preSolve(this, Contact.tloldManifold.get());
                    }
                }
                else if (wasTouching) {
                    // endContact fires once, when the points disappear.
                    this.m_flags = m_flags & ~TOUCHING_FLAG;
                    listener?.endContact(this);
                }
            }
            else {
                this.evaluate(m_manifold, xfA, xfB);
                Shape shapeA = m_fixtureA.getShape();
                Shape shapeB = m_fixtureB.getShape();
                bool overlapping = CollisionUtils.testOverlap(shapeA, 0, shapeB, 0, xfA, xfB);
                // Points are cleared after the overlap test, so a sensor contact leaves no
                // manifold points behind. Begin and end follow the touching bit of the last update.
                m_manifold.pointCount = 0;
                if (overlapping && !wasTouching) {
                    this.m_flags = m_flags | TOUCHING_FLAG;
                    listener?.beginContact(this);
                }
                else if (!overlapping && wasTouching) {
                    this.m_flags = m_flags & ~TOUCHING_FLAG;
                    listener?.endContact(this);
                }
            }
            // The bullet bit is recomputed on every update from the two bodies.
            if (bodyA.isBullet() || bodyB.isBullet()) {
                this.m_flags = m_flags | BULLET_HIT_FLAG;
            }
            else {
                this.m_flags = m_flags & ~BULLET_HIT_FLAG;
            }
        }
    }
}
