// Stand-in for JBox2D's org.jbox2d.collision (ManifoldPoint, WorldManifold, CollisionUtils) and
// org.jbox2d.collision.shapes (Shape, CircleShape, PolygonShape, EdgeShape, ChainShape). Shapes
// keep JBox2D's fields; the geometry work (hulls, normals, overlap) is done by Aether.Physics2D.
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

        public ManifoldPoint() { }

        public ManifoldPoint(ManifoldPoint cp) { @set(cp); }

        public void @set(ManifoldPoint cp)
        {
            localPoint.@set(cp.localPoint);
            normalImpulse = cp.normalImpulse;
            tangentImpulse = cp.tangentImpulse;
        }
    }

    /// <summary>A manifold in world coordinates: the normal points from A to B.</summary>
    public class WorldManifold : java.lang.Object
    {
        public readonly Vec2 normal = new Vec2();
        public readonly Vec2[] points;

        public WorldManifold()
        {
            points = new Vec2[Settings.maxManifoldPoints];
            for (int i = 0; i < points.Length; i++)
                points[i] = new Vec2();
        }

        public void initialize(Manifold manifold, Transform xfA, float radiusA, Transform xfB, float radiusB)
        {
            if (manifold.pointCount == 0)
                return;
            switch (manifold.type)
            {
                case Manifold.ManifoldType.CIRCLES:
                {
                    normal.@set(1f, 0f);
                    Vec2 pA = Transform.mul(xfA, manifold.localPoint);
                    Vec2 pB = Transform.mul(xfB, manifold.points[0].localPoint);
                    Vec2 d = pB.sub(pA);
                    if (d.lengthSquared() > Settings.EPSILON * Settings.EPSILON)
                    {
                        normal.@set(d);
                        normal.normalize();
                    }
                    Vec2 cA = pA.add(normal.mul(radiusA));
                    Vec2 cB = pB.sub(normal.mul(radiusB));
                    points[0].@set((cA.x + cB.x) * 0.5f, (cA.y + cB.y) * 0.5f);
                    break;
                }
                case Manifold.ManifoldType.FACE_A:
                    face(manifold, xfA, radiusA, xfB, radiusB);
                    break;
                case Manifold.ManifoldType.FACE_B:
                    face(manifold, xfB, radiusB, xfA, radiusA);
                    normal.negateLocal();
                    break;
            }
        }

        // The reference face belongs to the first frame; clip points come from the other one.
        private void face(Manifold m, Transform xfRef, float rRef, Transform xfInc, float rInc)
        {
            Rot.mulToOut(xfRef.q, m.localNormal, normal);
            Vec2 planePoint = Transform.mul(xfRef, m.localPoint);
            for (int i = 0; i < m.pointCount; i++)
            {
                Vec2 clip = Transform.mul(xfInc, m.points[i].localPoint);
                float toPlane = rRef - Vec2.dot(clip.sub(planePoint), normal);
                Vec2 cRef = clip.add(normal.mul(toPlane));
                Vec2 cInc = clip.sub(normal.mul(rInc));
                points[i].@set((cRef.x + cInc.x) * 0.5f, (cRef.y + cInc.y) * 0.5f);
            }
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
    public enum ShapeType { CIRCLE, EDGE, POLYGON, CHAIN }

    public abstract class Shape : java.lang.Object
    {
        public readonly ShapeType m_type;
        public float m_radius;

        protected Shape(ShapeType type) { m_type = type; }

        public ShapeType getType() { return m_type; }

        public float getRadius() { return m_radius; }

        public void setRadius(float radius) { m_radius = radius; }

        public virtual int getChildCount() { return 1; }

        public abstract Shape clone();

        /// <summary>The same geometry as an engine shape of the given density.</summary>
        internal abstract AShapes.Shape toAether(float density);

        internal static AVertices toVertices(Vec2[] vs, int count)
        {
            var list = new AVertices(count);
            for (int i = 0; i < count; i++)
                list.Add(AV.A(vs[i]));
            return list;
        }
    }

    public class CircleShape : Shape
    {
        /// <summary>Centre in the body's frame.</summary>
        public readonly Vec2 m_p = new Vec2();

        public CircleShape() : base(ShapeType.CIRCLE) { }

        public override Shape clone()
        {
            var c = new CircleShape();
            c.m_radius = m_radius;
            c.m_p.@set(m_p);
            return c;
        }

        internal override AShapes.Shape toAether(float density)
        {
            return new AShapes.CircleShape(m_radius, density) { Position = AV.A(m_p) };
        }
    }

    /// <summary>A convex polygon of at most Settings.maxPolygonVertices vertices, counter-clockwise.</summary>
    public class PolygonShape : Shape
    {
        public Vec2[] m_vertices = new Vec2[0];
        public Vec2[] m_normals = new Vec2[0];
        public readonly Vec2 m_centroid = new Vec2();
        public int m_count;

        public PolygonShape() : base(ShapeType.POLYGON) { m_radius = Settings.polygonRadius; }

        public int getVertexCount() { return m_count; }

        public Vec2 getVertex(int index) { return m_vertices[index]; }

        /// <summary>A box of half-width hx and half-height hy centred on the body's origin.</summary>
        public void setAsBox(float hx, float hy) { setAsBox(hx, hy, Vec2.zero, 0f); }

        /// <summary>A box of half sizes hx, hy centred on center and turned by angle.</summary>
        public void setAsBox(float hx, float hy, Vec2 center, float angle)
        {
            var xf = new Transform();
            xf.@set(center, angle);
            var corners = new[] { new Vec2(-hx, -hy), new Vec2(hx, -hy), new Vec2(hx, hy), new Vec2(-hx, hy) };
            for (int i = 0; i < 4; i++)
                corners[i] = Transform.mul(xf, corners[i]);
            @set(corners, 4);
        }

        /// <summary>The convex hull of the first count vertices (the engine computes hull, normals and centroid).</summary>
        public void @set(Vec2[] vertices, int count)
        {
            var poly = new AShapes.PolygonShape(toVertices(vertices, count), 0f);
            m_count = poly.Vertices.Count;
            m_vertices = new Vec2[m_count];
            m_normals = new Vec2[m_count];
            for (int i = 0; i < m_count; i++)
            {
                m_vertices[i] = AV.J(poly.Vertices[i]);
                m_normals[i] = AV.J(poly.Normals[i]);
            }
            m_centroid.@set(poly.MassData.Centroid.X, poly.MassData.Centroid.Y);
        }

        public override Shape clone()
        {
            var p = new PolygonShape();
            p.m_radius = m_radius;
            p.m_count = m_count;
            p.m_vertices = new Vec2[m_count];
            p.m_normals = new Vec2[m_count];
            for (int i = 0; i < m_count; i++)
            {
                p.m_vertices[i] = m_vertices[i].clone();
                p.m_normals[i] = m_normals[i].clone();
            }
            p.m_centroid.@set(m_centroid);
            return p;
        }

        internal override AShapes.Shape toAether(float density)
        {
            return new AShapes.PolygonShape(toVertices(m_vertices, m_count), density);
        }
    }

    /// <summary>A line segment from m_vertex1 to m_vertex2.</summary>
    public class EdgeShape : Shape
    {
        public readonly Vec2 m_vertex1 = new Vec2();
        public readonly Vec2 m_vertex2 = new Vec2();

        public EdgeShape() : base(ShapeType.EDGE) { m_radius = Settings.polygonRadius; }

        public void @set(Vec2 v1, Vec2 v2)
        {
            m_vertex1.@set(v1);
            m_vertex2.@set(v2);
        }

        public override Shape clone()
        {
            var e = new EdgeShape();
            e.m_radius = m_radius;
            e.@set(m_vertex1, m_vertex2);
            return e;
        }

        internal override AShapes.Shape toAether(float density)
        {
            return new AShapes.EdgeShape(AV.A(m_vertex1), AV.A(m_vertex2));
        }
    }

    /// <summary>A chain of edges; a loop repeats its first vertex at the end.</summary>
    public class ChainShape : Shape
    {
        public Vec2[] m_vertices;
        public int m_count;
        private bool loop;

        public ChainShape() : base(ShapeType.CHAIN) { m_radius = Settings.polygonRadius; }

        public void createChain(Vec2[] vertices, int count) { make(vertices, count, false); }

        public void createLoop(Vec2[] vertices, int count) { make(vertices, count, true); }

        private void make(Vec2[] vertices, int count, bool closed)
        {
            loop = closed;
            m_count = closed ? count + 1 : count;
            m_vertices = new Vec2[m_count];
            for (int i = 0; i < m_count; i++)
                m_vertices[i] = vertices[i % count].clone();
        }

        public override int getChildCount() { return m_count - 1; }

        public override Shape clone()
        {
            var c = new ChainShape();
            c.m_radius = m_radius;
            c.loop = loop;
            c.m_count = m_count;
            c.m_vertices = new Vec2[m_count];
            for (int i = 0; i < m_count; i++)
                c.m_vertices[i] = m_vertices[i].clone();
            return c;
        }

        internal override AShapes.Shape toAether(float density)
        {
            // Aether adds the closing vertex itself for a loop.
            return new AShapes.ChainShape(toVertices(m_vertices, loop ? m_count - 1 : m_count), loop);
        }
    }
}
