// Stand-in for JBox2D's org.jbox2d.collision (ManifoldPoint, WorldManifold, CollisionUtils) and
// org.jbox2d.collision.shapes (Shape, CircleShape, PolygonShape). Shapes keep JBox2D's fields;
// the geometry work (hulls, overlap) is done by Aether.Physics2D.
// Manifold is the first commit's own file.
using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using AShapes = nkast.Aether.Physics2D.Collision.Shapes;
using AVertices = nkast.Aether.Physics2D.Common.Vertices;

namespace org.jbox2d.collision
{
    /// <summary>One contact point, in the local frame the manifold type names.</summary>
    public class ManifoldPoint : java.lang.Object
    {
        public readonly Vec2 localPoint = new Vec2();
        public float normalImpulse;
        public float tangentImpulse;

        public void @set(ManifoldPoint cp)
        {
            localPoint.@set(cp.localPoint);
            normalImpulse = cp.normalImpulse;
            tangentImpulse = cp.tangentImpulse;
        }
    }

    /// <summary>A manifold in world coordinates. Only the first commit's Contact.getWorldManifold
    /// names it, and nothing calls that, so it holds nothing.</summary>
    public class WorldManifold : java.lang.Object
    {
        public void initialize(Manifold manifold, Transform xfA, float radiusA, Transform xfB, float radiusB)
        {
        }
    }

    /// <summary>Shape-against-shape tests (used by Contact.update for sensors).</summary>
    public static class CollisionUtils
    {
        /// <summary>True when child indexA of shapeA at xfA and child indexB of shapeB at xfB touch.</summary>
        public static bool testOverlap(Shape shapeA, int indexA, Shape shapeB, int indexB, Transform xfA, Transform xfB)
        {
            var a = xfA.toAether();
            var b = xfB.toAether();
            return nkast.Aether.Physics2D.Collision.Collision.TestOverlap(
                shapeA.toAether(0f), indexA, shapeB.toAether(0f), indexB, ref a, ref b);
        }
    }
}

namespace org.jbox2d.collision.shapes
{
    public abstract class Shape : java.lang.Object
    {
        public float m_radius;

        public abstract Shape clone();

        /// <summary>The same geometry as an engine shape of the given density.</summary>
        internal abstract AShapes.Shape toAether(float density);

        internal static AVertices toVertices(Vec2[] vs, int count)
        {
            var list = new AVertices(count);
            for (int i = 0; i < count; i++)
                list.Add(Vectors.toAether(vs[i]));
            return list;
        }
    }

    public class CircleShape : Shape
    {
        /// <summary>Centre in the body's frame.</summary>
        public readonly Vec2 m_p = new Vec2();

        public override Shape clone()
        {
            var c = new CircleShape();
            c.m_radius = m_radius;
            c.m_p.@set(m_p);
            return c;
        }

        internal override AShapes.Shape toAether(float density)
        {
            return new AShapes.CircleShape(m_radius, density) { Position = Vectors.toAether(m_p) };
        }
    }

    /// <summary>A convex polygon, its vertices counter-clockwise.</summary>
    public class PolygonShape : Shape
    {
        public Vec2[] m_vertices = new Vec2[0];
        public int m_count;

        /// <summary>A box of half-width hx and half-height hy centred on the body's origin.</summary>
        public void setAsBox(float hx, float hy)
        {
            var corners = new[] { new Vec2(-hx, -hy), new Vec2(hx, -hy), new Vec2(hx, hy), new Vec2(-hx, hy) };
            @set(corners, 4);
        }

        /// <summary>The convex hull of the first count vertices (the engine computes it).</summary>
        public void @set(Vec2[] vertices, int count)
        {
            var poly = new AShapes.PolygonShape(toVertices(vertices, count), 0f);
            m_count = poly.Vertices.Count;
            m_vertices = new Vec2[m_count];
            for (int i = 0; i < m_count; i++)
                m_vertices[i] = Vectors.toVec2(poly.Vertices[i]);
        }

        public override Shape clone()
        {
            var p = new PolygonShape();
            p.m_radius = m_radius;
            p.m_count = m_count;
            p.m_vertices = new Vec2[m_count];
            for (int i = 0; i < m_count; i++)
                p.m_vertices[i] = new Vec2(m_vertices[i]);
            return p;
        }

        internal override AShapes.Shape toAether(float density)
        {
            return new AShapes.PolygonShape(toVertices(m_vertices, m_count), density);
        }
    }
}
