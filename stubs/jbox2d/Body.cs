// Stand-in for JBox2D's org.jbox2d.dynamics Body, BodyType, Fixture, Filter and FixtureProxy,
// each body and fixture wrapping an Aether.Physics2D one (a fixture's Tag points back to it).
// BodyDef and FixtureDef are the first commit's own files.
using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using A = nkast.Aether.Physics2D.Dynamics;

namespace org.jbox2d.dynamics
{
    public enum BodyType { STATIC, KINEMATIC, DYNAMIC }

    public class Body : java.lang.Object
    {
        internal readonly A.Body ab;
        internal readonly World world;
        internal Body m_prev, m_next;
        internal bool destroyed;
        private Fixture fixtureList;
        private object userData;
        private readonly Transform xf = new Transform();
        private readonly Vec2 position = new Vec2(), worldCenter = new Vec2();

        internal Body(BodyDef def, World world)
        {
            this.world = world;
            ab = new A.Body { BodyType = toAether(def.type) };
            world.aw.Add(ab);
            ab.SetTransform(Vectors.toAether(def.position), def.angle);
            ab.LinearVelocity = Vectors.toAether(def.linearVelocity);
            ab.AngularVelocity = def.angularVelocity;
            ab.LinearDamping = def.linearDamping;
            ab.AngularDamping = def.angularDamping;
            ab.FixedRotation = def.fixedRotation;
            ab.IsBullet = def.bullet;
            ab.SleepingAllowed = def.allowSleep;
            ab.Awake = def.awake;
            ab.Enabled = def.active;
            userData = def.userData;
            syncPosition();
        }

        private static A.BodyType toAether(BodyType t)
        {
            return t == BodyType.DYNAMIC ? A.BodyType.Dynamic : t == BodyType.KINEMATIC ? A.BodyType.Kinematic : A.BodyType.Static;
        }

        /// <summary>A fixture made from the definition (its shape is copied); null while the world steps.</summary>
        public Fixture createFixture(FixtureDef def)
        {
            if (world.aw.IsLocked)
                return null;
            var f = new Fixture(this, def);
            f.m_next = fixtureList;
            fixtureList = f;
            return f;
        }

        public Fixture createFixture(Shape shape, float density)
        {
            var def = new FixtureDef();
            def.shape = shape;
            def.density = density;
            return createFixture(def);
        }

        public Fixture getFixtureList() { return fixtureList; }

        public Body getNext() { return m_next; }

        /// <summary>Not JBox2D API: true once World.destroyBody was called on this body.</summary>
        public bool isDestroyed() { return destroyed; }

        public object getUserData() { return userData; }

        public void setUserData(object data) { userData = data; }

        /// <summary>The body's frame (the same object each call, refreshed).</summary>
        public Transform getTransform()
        {
            xf.setFrom(ab.GetTransform());
            return xf;
        }

        /// <summary>
        /// The origin's world position: the same object each call, kept up to date as World.step
        /// moves the body, so a caller may keep it (do not change it).
        /// </summary>
        public Vec2 getPosition() { return position; }

        internal void syncPosition() { position.@set(ab.Position.X, ab.Position.Y); }

        public float getAngle() { return ab.Rotation; }

        public Vec2 getWorldCenter() { return worldCenter.@set(ab.WorldCenter.X, ab.WorldCenter.Y); }

        public void setLinearVelocity(Vec2 v) { ab.LinearVelocity = Vectors.toAether(v); }

        public void applyForceToCenter(Vec2 force) { ab.ApplyForce(Vectors.toAether(force)); }

        public void applyLinearImpulse(Vec2 impulse, Vec2 point) { ab.ApplyLinearImpulse(Vectors.toAether(impulse), Vectors.toAether(point)); }

        public void setType(BodyType type) { world.whenUnlocked(() => ab.BodyType = toAether(type)); }

        public bool isBullet() { return ab.IsBullet; }

        public void setAwake(bool flag) { ab.Awake = flag; }

        public Vec2 getLocalPoint(Vec2 worldPoint) { return Vectors.toVec2(ab.GetLocalPoint(Vectors.toAether(worldPoint))); }
    }

    /// <summary>Collision filtering: two fixtures collide when each one's mask has the other's
    /// category, unless they share a group index (positive: always collide, negative: never).</summary>
    public class Filter : java.lang.Object
    {
        public int categoryBits = 0x0001;
        public int maskBits = 0xFFFF;
        public int groupIndex;
    }

    /// <summary>A fixture's broad-phase entry; nothing uses it beyond the type.</summary>
    public class FixtureProxy : java.lang.Object { }

    public class Fixture : java.lang.Object
    {
        internal readonly A.Fixture af;
        internal Fixture m_next;
        private readonly Body body;
        private readonly Shape shape;
        private readonly object userData;

        internal Fixture(Body body, FixtureDef def)
        {
            this.body = body;
            shape = def.shape.clone();
            userData = def.userData;
            af = new A.Fixture(shape.toAether(def.density)) { Tag = this };
            af.Friction = def.friction;
            af.Restitution = def.restitution;
            af.IsSensor = def.isSensor;
            body.ab.Add(af);
            // Aether refilters through the body, so the filter is set once the fixture is attached.
            af.CollisionCategories = (A.Category)def.filter.categoryBits;
            af.CollidesWith = (A.Category)def.filter.maskBits;
            af.CollisionGroup = (short)def.filter.groupIndex;
        }

        public Body getBody() { return body; }

        public Shape getShape() { return shape; }

        public Fixture getNext() { return m_next; }

        public bool isSensor() { return af.IsSensor; }

        public object getUserData() { return userData; }
    }
}
