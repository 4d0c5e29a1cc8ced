// Stand-in for JBox2D's org.jbox2d.common (Transform, Rot, Settings) and the using-only namespace
// org.jbox2d.collision.broadphase. Vec2 and MathUtils are the first commit's own files.

namespace org.jbox2d.common
{
    /// <summary>Engine constants the callers size arrays with.</summary>
    public class Settings : java.lang.Object
    {
        public static int maxManifoldPoints = 2;
    }

    /// <summary>A rotation kept as its sine and cosine.</summary>
    public class Rot : java.lang.Object
    {
        public float s, c = 1f;
    }

    /// <summary>A body frame: translation p and rotation q.</summary>
    public class Transform : java.lang.Object
    {
        public readonly Vec2 p = new Vec2();
        public readonly Rot q = new Rot();

        internal nkast.Aether.Physics2D.Common.Transform toAether()
        {
            var t = new nkast.Aether.Physics2D.Common.Transform();
            t.p = new nkast.Aether.Physics2D.Common.Vector2(p.x, p.y);
            t.q = new nkast.Aether.Physics2D.Common.Complex(q.c, q.s);
            return t;
        }

        internal void setFrom(nkast.Aether.Physics2D.Common.Transform t)
        {
            p.x = t.p.X;
            p.y = t.p.Y;
            q.c = t.q.R;
            q.s = t.q.i;
        }
    }

    /// <summary>Conversions to and from the engine's vector type.</summary>
    internal static class Vectors
    {
        public static nkast.Aether.Physics2D.Common.Vector2 toAether(Vec2 v) { return new nkast.Aether.Physics2D.Common.Vector2(v.x, v.y); }

        public static Vec2 toVec2(nkast.Aether.Physics2D.Common.Vector2 v) { return new Vec2(v.X, v.Y); }
    }
}

namespace org.jbox2d.collision.broadphase { internal static class __Placeholder { } }
