using System;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using org.jbox2d.common;

	/// <summary>
	/// An axis-aligned box. Both corners and the size are stored, so every mutator must keep x2
	/// equal to x1 + w and y2 equal to y1 + h.
	/// </summary>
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
		}

		/// <summary>
		/// Moves the box so its centre is at p and keeps its size.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 133, 130, 124, 124, 117, 117 })]
		public virtual void moveCenter(Vec2 p)
		{
		}

		/// <summary>
		/// Copies all six fields into dest rather than creating a new box.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 129, 98, 109, 109, 109, 109, 109, 109 })]
		public virtual void cloneTo(Rectangle dest)
		{
		}

		[LineNumberTable(new byte[] { 159, 126, 130, 117, 117, 117, 117 })]
		public virtual void moveBy(Vec2 v)
		{
		}

		[LineNumberTable(new byte[] { 159, 124, 98, 109, 109, 117, 117 })]
		public virtual void moveTo(Vec2 v)
		{
		}

		/// <summary>
		/// Scales the box in place by f.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 119, 98, 127, 8, 127, 8, 113, 113, 117, 117 })]
		public virtual void mulLocal(float f)
		{
		}

		[LineNumberTable(new byte[] { 159, 117, 130, 127, 69 })]
		public virtual void debug()
		{
		}

		/// <summary>
		/// followLimited is the variant that also bounds by boundingRect, per its name and
		/// arguments.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 113, 66, 125, 109, 173, 125, 109, 141 })]
		public virtual void follow(Rectangle followRect, Rectangle boundingRect)
		{
		}

		[LineNumberTable(new byte[] { 159, 110, 98, 111, 109, 119, 111, 109, 181, 111, 109, 119, 111, 109, 181 })]
		public virtual void followLimited(Rectangle followRect, Rectangle boundingRect)
		{
		}

		[LineNumberTable(new byte[] { 159, 105, 66, 115, 115, 123, 157, 117, 117 })]
		public virtual void expand(float x, float y, float w, float h)
		{
		}

		/// <summary>
		/// Limits the box to the region from cx1, cy1 to cx2, cy2.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 103, 130, 115, 115, 115, 149, 117, 117 })]
		public virtual void clip(float cx1, float cy1, float cx2, float cy2)
		{
		}
	}
}
