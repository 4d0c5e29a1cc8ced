// Stand-in for JBox2D's org.jbox2d.dynamics Body, BodyType, Fixture, Filter and FixtureProxy,
// each wrapping an Aether.Physics2D body or fixture (whose Tag points back to the wrapper).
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
        private float gravityScale;
        private readonly Transform xf = new Transform();
        private readonly Vec2 position = new Vec2(), worldCenter = new Vec2(), linearVelocity = new Vec2();

        internal Body(BodyDef def, World world)
        {
            this.world = world;
            ab = new A.Body { Tag = this, BodyType = toAether(def.type) };
            world.aw.Add(ab);
            ab.SetTransform(AV.A(def.position), def.angle);
            ab.LinearVelocity = AV.A(def.linearVelocity);
            ab.AngularVelocity = def.angularVelocity;
            ab.LinearDamping = def.linearDamping;
            ab.AngularDamping = def.angularDamping;
            ab.FixedRotation = def.fixedRotation;
            ab.IsBullet = def.bullet;
            ab.SleepingAllowed = def.allowSleep && world.allowSleep;
            ab.Awake = def.awake;
            ab.Enabled = def.active;
            userData = def.userData;
            setGravityScale(def.gravityScale);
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

        public void destroyFixture(Fixture f)
        {
            world.whenUnlocked(() =>
            {
                if (f.af.Body != ab)
                    return;
                if (fixtureList == f)
                    fixtureList = f.m_next;
                else
                    for (Fixture p = fixtureList; p != null; p = p.m_next)
                        if (p.m_next == f)
                        {
                            p.m_next = f.m_next;
                            break;
                        }
                f.m_next = null;
                ab.Remove(f.af);
                world.forget(w => w.m_fixtureA == f || w.m_fixtureB == f);
            });
        }

        public Fixture getFixtureList() { return fixtureList; }

        public Body getNext() { return m_next; }

        public World getWorld() { return world; }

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

        /// <summary>The origin's world position (the same object each call, refreshed; do not change it).</summary>
        public Vec2 getPosition() { return position.@set(ab.Position.X, ab.Position.Y); }

        public float getAngle() { return ab.Rotation; }

        public Vec2 getWorldCenter() { return worldCenter.@set(ab.WorldCenter.X, ab.WorldCenter.Y); }

        public Vec2 getLinearVelocity() { return linearVelocity.@set(ab.LinearVelocity.X, ab.LinearVelocity.Y); }

        public void setLinearVelocity(Vec2 v) { ab.LinearVelocity = AV.A(v); }

        public float getAngularVelocity() { return ab.AngularVelocity; }

        public void setAngularVelocity(float w) { ab.AngularVelocity = w; }

        public void applyForce(Vec2 force, Vec2 point) { ab.ApplyForce(AV.A(force), AV.A(point)); }

        public void applyForceToCenter(Vec2 force) { ab.ApplyForce(AV.A(force)); }

        public void applyTorque(float torque) { ab.ApplyTorque(torque); }

        public void applyLinearImpulse(Vec2 impulse, Vec2 point) { ab.ApplyLinearImpulse(AV.A(impulse), AV.A(point)); }

        public void applyAngularImpulse(float impulse) { ab.ApplyAngularImpulse(impulse); }

        public void setTransform(Vec2 position, float angle)
        {
            var p = AV.A(position);
            world.whenUnlocked(() => ab.SetTransform(p, angle));
        }

        public BodyType getType()
        {
            return ab.BodyType == A.BodyType.Dynamic ? BodyType.DYNAMIC
                : ab.BodyType == A.BodyType.Kinematic ? BodyType.KINEMATIC : BodyType.STATIC;
        }

        public void setType(BodyType type) { world.whenUnlocked(() => ab.BodyType = toAether(type)); }

        public bool isBullet() { return ab.IsBullet; }

        public void setBullet(bool flag) { ab.IsBullet = flag; }

        public bool isAwake() { return ab.Awake; }

        public void setAwake(bool flag) { ab.Awake = flag; }

        public bool isActive() { return ab.Enabled; }

        public void setActive(bool flag) { world.whenUnlocked(() => ab.Enabled = flag); }

        public bool isFixedRotation() { return ab.FixedRotation; }

        public void setFixedRotation(bool flag) { world.whenUnlocked(() => ab.FixedRotation = flag); }

        public float getGravityScale() { return gravityScale; }

        /// <summary>Aether has no per-body gravity scale: a scaled body ignores the world's gravity
        /// and World.step applies scale x gravity to it as a force.</summary>
        public void setGravityScale(float scale)
        {
            gravityScale = scale;
            ab.IgnoreGravity = scale != 1f;
        }

        internal void applyScaledGravity(nkast.Aether.Physics2D.Common.Vector2 gravity)
        {
            if (gravityScale != 1f && gravityScale != 0f && ab.BodyType == A.BodyType.Dynamic && ab.Awake && ab.Enabled)
                ab.ApplyForce(gravity * (gravityScale * ab.Mass));
        }

        public float getMass() { return ab.Mass; }

        public Vec2 getWorldPoint(Vec2 localPoint) { return AV.J(ab.GetWorldPoint(AV.A(localPoint))); }

        public Vec2 getWorldVector(Vec2 localVector) { return AV.J(ab.GetWorldVector(AV.A(localVector))); }

        public Vec2 getLocalPoint(Vec2 worldPoint) { return AV.J(ab.GetLocalPoint(AV.A(worldPoint))); }

        public Vec2 getLocalVector(Vec2 worldVector) { return AV.J(ab.GetLocalVector(AV.A(worldVector))); }
    }

    /// <summary>Collision filtering: two fixtures collide when each one's mask has the other's
    /// category, unless they share a group index (positive: always collide, negative: never).</summary>
    public class Filter : java.lang.Object
    {
        public int categoryBits = 0x0001;
        public int maskBits = 0xFFFF;
        public int groupIndex;

        public void @set(Filter f)
        {
            categoryBits = f.categoryBits;
            maskBits = f.maskBits;
            groupIndex = f.groupIndex;
        }
    }

    /// <summary>A fixture's broad-phase entry; nothing uses it beyond the type.</summary>
    public class FixtureProxy : java.lang.Object { }

    public class Fixture : java.lang.Object
    {
        internal readonly A.Fixture af;
        internal Fixture m_next;
        private readonly Body body;
        private readonly Shape shape;
        private readonly Filter filter = new Filter();
        private object userData;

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
            setFilterData(def.filter ?? new Filter());
        }

        public Body getBody() { return body; }

        public Shape getShape() { return shape; }

        public ShapeType getType() { return shape.getType(); }

        public Fixture getNext() { return m_next; }

        public bool isSensor() { return af.IsSensor; }

        public void setSensor(bool sensor) { af.IsSensor = sensor; }

        public object getUserData() { return userData; }

        public void setUserData(object data) { userData = data; }

        public Filter getFilterData() { return filter; }

        public void setFilterData(Filter f)
        {
            filter.@set(f);
            af.CollisionCategories = (A.Category)f.categoryBits;
            af.CollidesWith = (A.Category)f.maskBits;
            af.CollisionGroup = (short)f.groupIndex;
        }

        /// <summary>True when the world point p lies inside this fixture's shape.</summary>
        public bool testPoint(Vec2 p)
        {
            var v = AV.A(p);
            return af.TestPoint(ref v);
        }
    }
}
