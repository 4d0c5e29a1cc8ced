using java.lang;
using playn.core;
using System;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    /// <summary>
    /// One textured triangle. Subclasses may replace xys and sxys with longer arrays, and the index
    /// table must only name points that exist in sxys.
    /// </summary>
    public class VertexLayer : java.lang.Object
    {
        public float[] xys;
        public float[] sxys;
        public int[] indices;
        protected internal playn.core.Pattern fillPattern;
        protected internal bool visible;
        protected internal VertexLayer parent;
        protected internal int xysInd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VertexLayer()
        {
            // The default index table draws the single triangle made of the first three points,
            // which all start at the origin.
            this.indices = new int[3];
            this.indices[0] = 0;
            this.indices[1] = 1;
            this.indices[2] = 2;
            this.xys = new float[6];
            // sxys is a separate array from the start, so writes to xys alone do not change what
            // paint draws.
            this.sxys = (float[])this.xys.Clone();
            this.visible = true;
            this.xysInd = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPattern(playn.core.Image image)
        {
            this.setPattern(image.createPattern());
        }

        public virtual void setPattern(playn.core.Pattern pattern)
        {
            this.fillPattern = pattern;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void paint(playn.core.Surface surface)
        {
            // A fresh layer draws nothing until setPattern has been called.
            if (!this.visible || this.fillPattern == null)
                return;
            surface.drawTriangles(this.fillPattern, this.sxys, this.indices, 240);
        }

        protected internal virtual void setParent(VertexLayer parent, int xysInd)
        {
            this.parent = parent;
            this.xysInd = xysInd;
        }

        /// <summary>
        /// These transform hooks do nothing here. Subclasses that hold real geometry override them.
        /// </summary>
        public virtual void scale(float f, float g)
        {
        }

        public virtual void translate(float f, float g)
        {
        }

        public virtual void pattern(int ind, float count)
        {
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
