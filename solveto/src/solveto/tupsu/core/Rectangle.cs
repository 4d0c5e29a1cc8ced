/*
 * An axis-aligned box kept both as a corner pair (x1, y1, x2, y2) and as a size (w, h). It offers
 * moves, scaling, copying, union, intersection and a camera-style follow. Each method that changes
 * a corner or the size recomputes the dependent values, so x2 = x1 + w and y2 = y1 + h after every
 * call. followLimited runs follow first and then pushes the box back inside a bounding box. Boxes
 * are changed in place and none of these methods allocates a new one.
 */
using System;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using org.jbox2d.common;

	public class Rectangle : java.lang.Object
	{
		public float x1;

		public float y1;

		public float x2;

		public float y2;

		public float w;

		public float h;

		[LineNumberTable(new byte[] { 159, 139, 130, 105, 105, 105, 109, 110, 105, 106 })]
		public Rectangle(float x, float y, float w, float h)
		{
			this.x1 = x;
			this.y1 = y;
			this.w = w;
			this.h = h;
			// x2 and y2 are derived here and recomputed by every method below that changes the
			// corner or the size.
			this.x2 = x + w;
			this.y2 = y + h;
		}

		[LineNumberTable(new byte[] { 159, 133, 130, 124, 124, 117, 117 })]
		public virtual void moveCenter(Vec2 p)
		{
			// A centre of (10,10) with w 4 and h 2 puts the corners at (8,9) and (12,11).
			this.x1 = p.x - this.w / 2f;
			this.y1 = p.y - this.h / 2f;
			this.x2 = this.x1 + this.w;
			this.y2 = this.y1 + this.h;
		}

		[LineNumberTable(new byte[] { 159, 129, 98, 109, 109, 109, 109, 109, 109 })]
		public virtual void cloneTo(Rectangle dest)
		{
			// dest keeps its own identity; the six fields are overwritten, so the two boxes can
			// then be changed separately.
			dest.x1 = this.x1;
			dest.y1 = this.y1;
			dest.x2 = this.x2;
			dest.y2 = this.y2;
			dest.w = this.w;
			dest.h = this.h;
		}

		[LineNumberTable(new byte[] { 159, 126, 130, 117, 117, 117, 117 })]
		public virtual void moveBy(Vec2 v)
		{
			// All four corners move by the same amount, so w and h stay valid without being
			// recomputed.
			this.x1 += v.x;
			this.y1 += v.y;
			this.x2 += v.x;
			this.y2 += v.y;
		}

		[LineNumberTable(new byte[] { 159, 124, 98, 109, 109, 117, 117 })]
		public virtual void moveTo(Vec2 v)
		{
			this.x1 = v.x;
			this.y1 = v.y;
			this.x2 = this.x1 + this.w;
			this.y2 = this.y1 + this.h;
		}

		[LineNumberTable(new byte[] { 159, 119, 98, 127, 8, 127, 8, 113, 113, 117, 117 })]
		public virtual void mulLocal(float f)
		{
			// Scaling is about the origin, not the centre: (1,1) with size 2 by 2 times 2 becomes
			// (2,2) with size 4 by 4.
			this.x1 *= f;
			this.y1 *= f;
			this.w *= f;
			this.h *= f;
			this.x2 = this.x1 + this.w;
			this.y2 = this.y1 + this.h;
		}

		[LineNumberTable(new byte[] { 159, 117, 130, 127, 69 })]
		public virtual void debug()
		{
			Console.WriteLine("Rectangle. x1 = " + this.x1 + " y1 = " + this.y1 + " w = " + this.w + " h = " + this.h);
		}

		/// <summary>
		/// Moves this box (the camera) so that followRect's centre is at its centre; boundingRect
		/// is not used here. followLimited is the variant that also keeps the box inside it.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 113, 66, 125, 109, 173, 125, 109, 141 })]
		public virtual void follow(Rectangle followRect, Rectangle boundingRect)
		{
			// A 100-wide box following a 20-wide target at x1 50 gets x1 = 50 + 10 - 50 = 10 and
			// x2 = 110.
			this.x1 = followRect.x1 + followRect.w / 2f - this.w / 2f;
			this.x2 = this.x1 + this.w;
			this.y1 = followRect.y1 + followRect.h / 2f - this.h / 2f;
			this.y2 = this.y1 + this.h;
		}

		[LineNumberTable(new byte[] { 159, 110, 98, 111, 109, 119, 111, 109, 181, 111, 109, 119, 111, 109, 181 })]
		public virtual void followLimited(Rectangle followRect, Rectangle boundingRect)
		{
			this.follow(followRect, boundingRect);
			// The far edges are checked first, so a box larger than boundingRect stays against its
			// near edges.
			if (this.x2 > boundingRect.x2)
				this.x1 = boundingRect.x2 - this.w;
			// With w 100 and bounds from 0 to 80, the far-edge check first sets x1 to -20, and
			// this check then moves it to 0.
			if (this.x1 < boundingRect.x1)
				this.x1 = boundingRect.x1;
			this.x2 = this.x1 + this.w;
			if (this.y2 > boundingRect.y2)
				this.y1 = boundingRect.y2 - this.h;
			if (this.y1 < boundingRect.y1)
				this.y1 = boundingRect.y1;
			this.y2 = this.y1 + this.h;
		}

		[LineNumberTable(new byte[] { 159, 105, 66, 115, 115, 123, 157, 117, 117 })]
		public virtual void expand(float x, float y, float w, float h)
		{
			// Grows to the smallest box holding both this one and the given one.
			this.x1 = Math.Min(this.x1, x);
			this.y1 = Math.Min(this.y1, y);
			this.x2 = Math.Max(this.x2, x + w);
			this.y2 = Math.Max(this.y2, y + h);
			// Taking the union of (0,0,10,10) and a box at (5,5) of size 10 gives corners (0,0) to
			// (15,15), with w and h of 15.
			this.w = this.x2 - this.x1;
			this.h = this.y2 - this.y1;
		}

		[LineNumberTable(new byte[] { 159, 103, 130, 115, 115, 115, 149, 117, 117 })]
		public virtual void clip(float cx1, float cy1, float cx2, float cy2)
		{
			// When the boxes do not overlap, x2 ends up below x1 and w comes out negative; nothing
			// here tests for that case.
			this.x1 = Math.Max(this.x1, cx1);
			this.y1 = Math.Max(this.y1, cy1);
			this.x2 = Math.Min(this.x2, cx2);
			this.y2 = Math.Min(this.y2, cy2);
			this.w = this.x2 - this.x1;
			this.h = this.y2 - this.y1;
		}
	}
}
