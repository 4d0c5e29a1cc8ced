// Stand-in for the pythagoras geometry library (pythagoras.f, float version): the point and
// dimension interfaces, Dimension, the affine Transform that PlayN layers keep, and the x()/y()
// of the first commit's Point.
using System;

namespace pythagoras.f
{
    public interface XY
    {
        float x();
        float y();
    }

    public interface IPoint : XY
    {
    }

    public interface IDimension
    {
        float width();
        float height();
    }

    public class Dimension : java.lang.Object, IDimension
    {
        public float Width, Height;
        public Dimension() { }
        public Dimension(float width, float height) { Width = width; Height = height; }
        public float width() => Width;
        public float height() => Height;
        public Dimension setSize(float width, float height) { Width = width; Height = height; return this; }
        public override string ToString() => Width + "x" + Height;
    }

    public partial class Point
    {
        public override float x() => CoordX;
        public override float y() => CoordY;
        public Point set(float x, float y) { CoordX = x; CoordY = y; return this; }
        public override string ToString() => "(" + CoordX + ", " + CoordY + ")";
    }

    /// <summary>
    /// A translation, rotation and (non-uniform) scale, applied as p' = T * R * S * p, kept as its
    /// parts so that reading them back gives exactly what was set.
    /// </summary>
    public class Transform : java.lang.Object
    {
        private float _tx, _ty, _rotation, _scaleX = 1, _scaleY = 1;

        public float tx() => _tx;
        public float ty() => _ty;
        public float rotation() => _rotation;
        public float scaleX() => _scaleX;
        public float scaleY() => _scaleY;
        public float uniformScale() => (float)Math.Sqrt(Math.Abs(_scaleX * _scaleY));

        public Transform setTx(float tx) { _tx = tx; return this; }
        public Transform setTy(float ty) { _ty = ty; return this; }
        public Transform setTranslation(float tx, float ty) { _tx = tx; _ty = ty; return this; }
        public Transform translate(float dx, float dy) { _tx += dx; _ty += dy; return this; }
        public Transform setRotation(float angle) { _rotation = angle; return this; }
        public Transform rotate(float angle) { _rotation += angle; return this; }
        public Transform setScale(float scaleX, float scaleY) { _scaleX = scaleX; _scaleY = scaleY; return this; }
        public Transform setUniformScale(float scale) => setScale(scale, scale);
        public Transform setScaleX(float scaleX) { _scaleX = scaleX; return this; }
        public Transform setScaleY(float scaleY) { _scaleY = scaleY; return this; }
        public Transform scale(float sx, float sy) { _scaleX *= sx; _scaleY *= sy; return this; }

        /// <summary>Maps a point from local space into the space this transform moves it to.</summary>
        public Point transform(IPoint p, Point into)
        {
            float c = (float)Math.Cos(_rotation), s = (float)Math.Sin(_rotation);
            float x = p.x() * _scaleX, y = p.y() * _scaleY;
            return (into ?? new Point()).set(c * x - s * y + _tx, s * x + c * y + _ty);
        }

        /// <summary>Maps a point back from the transformed space into local space.</summary>
        public Point inverseTransform(IPoint p, Point into)
        {
            float c = (float)Math.Cos(_rotation), s = (float)Math.Sin(_rotation);
            float x = p.x() - _tx, y = p.y() - _ty;
            float rx = c * x + s * y, ry = -s * x + c * y;
            return (into ?? new Point()).set(_scaleX == 0 ? 0 : rx / _scaleX, _scaleY == 0 ? 0 : ry / _scaleY);
        }

        public override string ToString() =>
            "[tx=" + _tx + ", ty=" + _ty + ", rot=" + _rotation + ", sx=" + _scaleX + ", sy=" + _scaleY + "]";
    }
}
