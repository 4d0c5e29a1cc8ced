// Stand-in for JBox2D's org.jbox2d.common (Transform, Rot, Settings) and the using-only namespace
// org.jbox2d.collision.broadphase. Vec2 and MathUtils are the first commit's own files.
using System;

namespace org.jbox2d.common
{
    /// <summary>Engine constants the callers size arrays and shapes with.</summary>
    public class Settings : java.lang.Object
    {
        public static int maxManifoldPoints = 2;
        public static int maxPolygonVertices = 8;
        public const float EPSILON = 1.1920929E-07f;
        /// <summary>Skin around polygons and edges, as the engine keeps it.</summary>
        public const float polygonRadius = 0.01f;
    }

    /// <summary>A rotation kept as its sine and cosine.</summary>
    public class Rot : java.lang.Object
    {
        public float s, c;

        public Rot() { setIdentity(); }

        public Rot(float angle) { @set(angle); }

        public Rot @set(float angle)
        {
            s = (float)Math.Sin(angle);
            c = (float)Math.Cos(angle);
            return this;
        }

        public Rot @set(Rot other)
        {
            s = other.s;
            c = other.c;
            return this;
        }

        public Rot setIdentity()
        {
            s = 0f;
            c = 1f;
            return this;
        }

        public float getAngle() { return (float)Math.Atan2(s, c); }

        /// <summary>out = q * v (out may be v).</summary>
        public static void mulToOut(Rot q, Vec2 v, Vec2 @out)
        {
            float x = q.c * v.x - q.s * v.y;
            @out.y = q.s * v.x + q.c * v.y;
            @out.x = x;
        }
    }

    /// <summary>A body frame: translation p and rotation q.</summary>
    public class Transform : java.lang.Object
    {
        public readonly Vec2 p = new Vec2();
        public readonly Rot q = new Rot();

        public Transform() { }

        public Transform(Transform xf) { @set(xf); }

        public Transform(Vec2 position, Rot rotation)
        {
            p.@set(position);
            q.@set(rotation);
        }

        public Transform @set(Transform xf)
        {
            p.@set(xf.p);
            q.@set(xf.q);
            return this;
        }

        public void @set(Vec2 position, float angle)
        {
            p.@set(position);
            q.@set(angle);
        }

        public void setIdentity()
        {
            p.setZero();
            q.setIdentity();
        }

        /// <summary>The point v of this frame in world coordinates.</summary>
        public static Vec2 mul(Transform t, Vec2 v)
        {
            return new Vec2(t.q.c * v.x - t.q.s * v.y + t.p.x, t.q.s * v.x + t.q.c * v.y + t.p.y);
        }

        /// <summary>The world point v in this frame's coordinates.</summary>
        public static Vec2 mulTrans(Transform t, Vec2 v)
        {
            float px = v.x - t.p.x, py = v.y - t.p.y;
            return new Vec2(t.q.c * px + t.q.s * py, -t.q.s * px + t.q.c * py);
        }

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
    internal static class AV
    {
        public static nkast.Aether.Physics2D.Common.Vector2 A(Vec2 v) { return new nkast.Aether.Physics2D.Common.Vector2(v.x, v.y); }

        public static Vec2 J(nkast.Aether.Physics2D.Common.Vector2 v) { return new Vec2(v.X, v.Y); }
    }
}

namespace org.jbox2d.collision.broadphase { internal static class __Placeholder { } }
