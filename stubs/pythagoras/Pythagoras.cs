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
        private readonly float _width, _height;
        public Dimension(float width, float height) { _width = width; _height = height; }
        public float width() => _width;
        public float height() => _height;
    }

    public partial class Point
    {
        public override float x() => CoordX;
        public override float y() => CoordY;
        public Point set(float x, float y) { CoordX = x; CoordY = y; return this; }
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

        public Transform setTx(float tx) { _tx = tx; return this; }
        public Transform setTy(float ty) { _ty = ty; return this; }
        public Transform setTranslation(float tx, float ty) { _tx = tx; _ty = ty; return this; }
        public Transform setRotation(float angle) { _rotation = angle; return this; }
        public Transform rotate(float angle) { _rotation += angle; return this; }
        public Transform setScale(float scaleX, float scaleY) { _scaleX = scaleX; _scaleY = scaleY; return this; }
        public Transform setScaleY(float scaleY) { _scaleY = scaleY; return this; }

        /// <summary>Maps a point back from the transformed space into local space.</summary>
        public Point inverseTransform(IPoint p, Point into)
        {
            float c = (float)Math.Cos(_rotation), s = (float)Math.Sin(_rotation);
            float x = p.x() - _tx, y = p.y() - _ty;
            float rx = c * x + s * y, ry = -s * x + c * y;
            return (into ?? new Point()).set(_scaleX == 0 ? 0 : rx / _scaleX, _scaleY == 0 ? 0 : ry / _scaleY);
        }
    }
}
