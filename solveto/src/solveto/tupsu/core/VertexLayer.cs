/*
 * Holds a drawable shape as vertex arrays with a fill pattern: xys keeps the shape's points, and
 * sxys is what paint hands to drawTriangles with indices. The base class starts as one triangle of
 * six zeros with indices 0, 1, 2, and its scale, translate, pattern and debug do nothing, leaving
 * subclasses to supply them. Visibility, the selected sprite and the fill pattern decide whether
 * paint draws; the transform is created once and the same object is returned each time.
 */
using java.lang;
using playn.core;
using System;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public class VertexLayer : java.lang.Object
    {
        /// <summary>
        /// Shape points as x, y pairs; displayWidth and displayHeight measure these, not sxys.
        /// </summary>
        public float[] xys;
        /// <summary>
        /// Points drawn by paint, as x, y pairs addressed through indices.
        /// </summary>
        public float[] sxys;
        public int[] indices;
        protected internal playn.core.Pattern fillPattern;
        protected internal bool visible;
        protected internal VertexLayer parent;
        protected internal int xysInd;
        protected internal int sprite;
        protected internal pythagoras.f.Transform _transform;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VertexLayer()
        {
            this.indices = new int[3];
            this.indices[0] = 0;
            this.indices[1] = 1;
            this.indices[2] = 2;
            this.xys = new float[6];
            // sxys is a separate copy, so later writes to one array do not show in the other.
            this.sxys = (float[])this.xys.Clone();
            this.visible = true;
            this.xysInd = 0;
            this.sprite = 0;
            this._transform = new pythagoras.f.Transform();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPattern(playn.core.Image image)
        {
            // Goes through the Pattern overload, so a subclass overriding that overload sees
            // patterns set either way.
            this.setPattern(image.createPattern());
        }

        public virtual void setPattern(playn.core.Pattern pattern)
        {
            this.fillPattern = pattern;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void paint(playn.core.Surface surface)
        {
            // A fresh layer draws nothing until setPattern has been called, nor does one whose
            // sprite is -1.
            if (!this.visible || this.fillPattern == null || this.sprite < 0)
                return;
            surface.drawTriangles(this.fillPattern, this.sxys, this.indices, 240);
        }

        protected internal virtual void setParent(VertexLayer parent, int xysInd)
        {
            this.parent = parent;
            this.xysInd = xysInd;
        }

        public virtual void scale(float sx, float sy)
        {
        }

        public virtual void translate(float tx, float ty)
        {
        }

        public virtual void pattern(int ind, float count)
        {
        }

        /// <summary>
        /// Selects the frame shown; -1 shows none.
        /// </summary>
        public virtual void setSprites(int sprite)
        {
            this.sprite = sprite;
        }

        /// <summary>
        /// The width and height of the box around the points in xys.
        /// </summary>
        public virtual float displayWidth()
        {
            return this.extent(0);
        }

        public virtual float displayHeight()
        {
            return this.extent(1);
        }

        /// <summary>
        /// Scans every second entry from axis (0 for x, 1 for y) and returns max minus min.
        /// Example: xys (0, 0, 10, 0, 10, 5) gives width 10 and height 5. An empty xys gives
        /// float.MinValue - float.MaxValue, which is negative infinity.
        /// </summary>
        private float extent(int axis)
        {
            float min = float.MaxValue;
            float max = float.MinValue;
            for (int index = axis; index < this.xys.Length; index += 2)
            {
                min = System.Math.Min(min, this.xys[index]);
                max = System.Math.Max(max, this.xys[index]);
            }
            return max - min;
        }

        /// <summary>
        /// The layer's rotation, translation and scale, read by the entities that paint it.
        /// </summary>
        public virtual pythagoras.f.Transform transform()
        {
            return this._transform;
        }

        public virtual void setVisible(bool visible)
        {
            this.visible = visible;
        }

        public virtual void debug()
        {
        }
    }
}
