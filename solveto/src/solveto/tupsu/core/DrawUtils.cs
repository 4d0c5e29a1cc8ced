/*
 * Prepares buffers for drawing a path as triangles and fills them from curve and direction data.
 * initPath sets defaults and sizes the index and coordinate arrays, cubicBezier samples a cubic
 * Bézier curve into a caller's array, and patternPath reads points from _xys and writes them, some
 * pushed out to either side, into _sxys. initPath must run before patternPath, which reads both
 * arrays.
 */
using playn.core;
using System;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public class DrawUtils : java.lang.Object
    {
        private int _segments;
        private float _scale;
        private float _curveFactor;
        private playn.core.Pattern _pattern;
        private int[] _indices;
        private float[] _sxys;
        private float[] _xys;

        public virtual void initPath(float[] pst)
        {
            // initPath resets segments, scale and curve factor, so the setters take effect only if
            // called after it.
            this._segments = 10;
            this._scale = 1f;
            this._curveFactor = 1f;
            // Each of the 2 * (segments - 1) triangles uses three consecutive vertices i, i+1,
            // i+2, so neighbours share an edge. With 10 segments that is 18 triangles and 54
            // indices.
            this._indices = new int[(this._segments - 1) * 2 * 3];
            int slot = 0;
            for (int index = 0; index < (this._segments - 1) * 2; ++index)
            {
                this._indices[slot++] = index;
                this._indices[slot++] = index + 1;
                this._indices[slot++] = index + 2;
            }
            // Example: pst of 8 floats with 10 segments gives _sxys 320 floats and _xys 240.
            this._sxys = new float[pst.Length * 4 * this._segments];
            this._xys = new float[this._sxys.Length * 3 / 4];
        }

        /// <summary>
        /// Samples segments + 1 points at t = 0, 1/segments, ..., 1 with the weights (1-t)^3,
        /// 3t(1-t)^2, 3t^2(1-t) and t^3, writing x, y pairs from pts[0], so pts needs at least 2 *
        /// (segments + 1) floats. t = 0 gives (x1, y1) and t = 1 gives (x4, y4).
        /// </summary>
        public virtual void cubicBezier(float[] pts, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            float step = 0.0f;
            do
            {
                float t = step / (float)this._segments;
                float w1 = (1f - t) * (1f - t) * (1f - t);
                float w2 = 3f * t * ((1f - t) * (1f - t));
                float w3 = 3f * (t * t) * (1f - t);
                float w4 = t * t * t;
                // step is a float, so the index is step * 2 cast back to int; with 10 segments the
                // last point lands in pts[20] and pts[21].
                pts[(int)(step * 2.0f)] = (float)((double)w1 * (double)x1 + (double)w2 * (double)x2 + (double)w3 * (double)x3 + (double)w4 * (double)x4);
                pts[(int)(step * 2.0f + 1.0f)] = (float)((double)w1 * (double)y1 + (double)w2 * (double)y2 + (double)w3 * (double)y3 + (double)w4 * (double)y4);
                step++;
            }
            while ((double)step <= (double)this._segments);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawUtils()
        {
        }

        public virtual void setBezierScale(float scale)
        {
            this._scale = scale;
        }

        /// <summary>
        /// Changes only _segments; arrays already sized by initPath keep their length.
        /// </summary>
        public virtual void setBezierSegments(int segments)
        {
            this._segments = segments;
        }

        public virtual void setCurveFactor(float curveFactor)
        {
            this._curveFactor = curveFactor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPattern(playn.core.Image image)
        {
            this._pattern = image.createPattern();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void patternPath(float[] pst, float width, int color)
        {
            // Walks pst four floats at a time: the first pair is the direction at this entry's
            // start point, the second at its end point. For offset i it reads six floats of _xys
            // from i * 3 / 2 and writes sixteen floats into _sxys from i * 12.
            for (int index = 0; index < pst.Length; index += 4)
            {
                float dirX1 = pst[index + 0];
                float dirY1 = pst[index + 1];
                float dirX2 = pst[index + 2];
                float dirY2 = pst[index + 3];
                float x1 = this._xys[0 + index * 3 / 2];
                float y1 = this._xys[1 + index * 3 / 2];
                float x2 = this._xys[2 + index * 3 / 2];
                float y2 = this._xys[3 + index * 3 / 2];
                float x3 = this._xys[4 + index * 3 / 2];
                float y3 = this._xys[5 + index * 3 / 2];
                // In order: the start pushed by +width along the first direction, the start, the
                // middle point, the start pushed by -width, the middle, the end, then two more
                // points at the end.
                this._sxys[0 + index * 12] = x1 + dirX1 * width;
                this._sxys[1 + index * 12] = y1 + dirY1 * width;
                this._sxys[2 + index * 12] = x1;
                this._sxys[3 + index * 12] = y1;
                this._sxys[4 + index * 12] = x2;
                this._sxys[5 + index * 12] = y2;
                this._sxys[6 + index * 12] = x1 - dirX1 * width;
                this._sxys[7 + index * 12] = y1 - dirY1 * width;
                this._sxys[8 + index * 12] = x2;
                this._sxys[9 + index * 12] = y2;
                this._sxys[10 + index * 12] = x3;
                this._sxys[11 + index * 12] = y3;
                // Only an entry with another after it pushes its end point along the second
                // direction; the last entry writes the end point twice.
                if (index + 4 < pst.Length)
                {
                    this._sxys[12 + index * 12] = x3 + dirX2 * width;
                    this._sxys[13 + index * 12] = y3 + dirY2 * width;
                    this._sxys[14 + index * 12] = x3;
                    this._sxys[15 + index * 12] = y3;
                }
                else
                {
                    this._sxys[12 + index * 12] = x3;
                    this._sxys[13 + index * 12] = y3;
                    this._sxys[14 + index * 12] = x3;
                    this._sxys[15 + index * 12] = y3;
                }
            }
        }
    }
}
