/*
 * Represents a rectangle as four corners in xys and sxys, inset by a 12-unit padding from the box
 * given to the constructor. The constructor writes the raw rectangle into xys, createVertexPoints
 * turns it into padded corners and stores their bounds in x1, y1, x2, y2, and translate then
 * places those corners with the top-left at (x, y). scale and patternScale stretch the right and
 * bottom edges of xys from the stored bounds, while pattern stretches the same edges of sxys.
 */
using System;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public class BoxVertexLayer : VertexLayer
    {
        /// <summary>
        /// Inset applied on every side; it has to be set before createVertexPoints reads it.
        /// </summary>
        private float padding;
        /// <summary>
        /// x1, y1, x2, y2 are the padded bounds from createVertexPoints; translate, scale and
        /// pattern read them as the box's size and edges.
        /// </summary>
        private float x1;
        private float y1;
        private float a;
        private float x2;
        private float y2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createVertexPoints()
        {
            // Width is read from xys[2] and height from xys[5], and the origin entries are still 0
            // here. Example: w = 100, h = 60 gives x1 = 12, y1 = 12, x2 = 88, y2 = 48.
            this.x1 = this.xys[0] + this.padding;
            this.y1 = this.xys[1] + this.padding;
            this.x2 = this.xys[0] + this.xys[2] - this.padding;
            this.y2 = this.xys[1] + this.xys[5] - this.padding;
            // Corners go top-left, top-right, bottom-right, bottom-left, in the same order in both
            // arrays.
            this.xys[0] = this.x1;
            this.xys[1] = this.y1;
            this.xys[2] = this.x2;
            this.xys[3] = this.y1;
            this.xys[4] = this.x2;
            this.xys[5] = this.y2;
            this.xys[6] = this.x1;
            this.xys[7] = this.y2;
            // paint draws from sxys, and translate leaves sxys alone, so these corners keep the
            // padded position set here.
            this.sxys[0] = this.x1;
            this.sxys[1] = this.y1;
            this.sxys[2] = this.x2;
            this.sxys[3] = this.y1;
            this.sxys[4] = this.x2;
            this.sxys[5] = this.y2;
            this.sxys[6] = this.x1;
            this.sxys[7] = this.y2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoxVertexLayer(float x, float y, float w, float h)
        {
            this.padding = 12f;
            this.xys = new float[8];
            this.sxys = new float[8];
            // Only the width and height entries are set; the rest of the array is zero, so the raw
            // rectangle starts at (0, 0).
            this.xys[2] = w;
            this.xys[4] = w;
            this.xys[5] = h;
            this.xys[7] = h;
            this.createVertexPoints();
            // Example: x = 10, y = 20, w = 100, h = 60 gives corners (10, 20), (86, 20), (86, 56),
            // (10, 56).
            this.translate(x, y);
        }

        /// <summary>
        /// Rebuilds all four corners of xys from the offset and the stored padded size, so
        /// repeating a call with the same values gives the same corners rather than moving them
        /// again.
        /// </summary>
        public override void translate(float tx, float ty)
        {
            this.xys[0] = tx;
            this.xys[1] = ty;
            this.xys[2] = tx + (float)Math.Abs((double)this.x1 - (double)this.x2);
            this.xys[3] = ty;
            this.xys[4] = tx + (float)Math.Abs((double)this.x1 - (double)this.x2);
            this.xys[5] = ty + (float)Math.Abs((double)this.y1 - (double)this.y2);
            this.xys[6] = tx;
            this.xys[7] = ty + (float)Math.Abs((double)this.y1 - (double)this.y2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void debug()
        {
            Console.WriteLine("Box. x = " + this.xys[0] + " y = " + this.xys[1]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void scale(float sx, float sy)
        {
            // Negative factors become 0, which puts the right and bottom edges at x1 + 2 * padding
            // and y1 + 2 * padding.
            if (sx < 0.0f)
                sx = 0.0f;
            if (sy < 0.0f)
                sy = 0.0f;
            // Example with x1 = 12, x2 = 88: sx = 1 gives 12 + 24 + 76 = 112 and sx = 0.5 gives
            // 74. The left and top edges stay where translate put them.
            this.xys[2] = (float)((double)this.x1 + (double)this.padding * 2.0 + ((double)this.x2 - (double)this.x1) * (double)sx);
            this.xys[4] = (float)((double)this.x1 + (double)this.padding * 2.0 + ((double)this.x2 - (double)this.x1) * (double)sx);
            this.xys[5] = (float)((double)this.y1 + (double)this.padding * 2.0 + ((double)this.y2 - (double)this.y1) * (double)sy);
            this.xys[7] = (float)((double)this.y1 + (double)this.padding * 2.0 + ((double)this.y2 - (double)this.y1) * (double)sy);
        }

        /// <summary>
        /// ind 0 stretches the right edge of sxys and any other ind the bottom edge: count scales
        /// the padded size, then count pattern widths or heights are added. Example: x1 = 12, x2 =
        /// 88, pattern width 20, count 2 gives 12 + 24 + 152 + 40 = 228. fillPattern must be set
        /// first.
        /// </summary>
        public override void pattern(int ind, float count)
        {
            float patternWidth = this.fillPattern.displayWidth();
            float patternHeight = this.fillPattern.displayHeight();
            if (ind == 0)
            {
                this.sxys[2] = (float)((double)this.x1 + (double)this.padding * 2.0 + ((double)this.x2 - (double)this.x1) * (double)count);
                this.sxys[4] = (float)((double)this.x1 + (double)this.padding * 2.0 + ((double)this.x2 - (double)this.x1) * (double)count);
                this.sxys[2] += count * patternWidth;
                this.sxys[4] += count * patternWidth;
            }
            else
            {
                this.sxys[5] = (float)((double)this.y1 + (double)this.padding * 2.0 + ((double)this.y2 - (double)this.y1) * (double)count);
                this.sxys[7] = (float)((double)this.y1 + (double)this.padding * 2.0 + ((double)this.y2 - (double)this.y1) * (double)count);
                this.sxys[5] += count * patternHeight;
                this.sxys[7] += count * patternHeight;
            }
        }

        /// <summary>
        /// Uses the same edge formula as scale, but negative factors are not clamped.
        /// </summary>
        public virtual void patternScale(float sx, float sy)
        {
            this.xys[2] = (float)((double)this.x1 + (double)this.padding * 2.0 + ((double)this.x2 - (double)this.x1) * (double)sx);
            this.xys[4] = (float)((double)this.x1 + (double)this.padding * 2.0 + ((double)this.x2 - (double)this.x1) * (double)sx);
            this.xys[5] = (float)((double)this.y1 + (double)this.padding * 2.0 + ((double)this.y2 - (double)this.y1) * (double)sy);
            this.xys[7] = (float)((double)this.y1 + (double)this.padding * 2.0 + ((double)this.y2 - (double)this.y1) * (double)sy);
        }
    }
}
