/*
 * Stores a grid's row and column counts and its overall width and height. setGrid and setSize each
 * replace one of these pairs.
 */
using System;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using playn.core;

	public class GridLayout : java.lang.Object
	{
		private float rows;

		private float cols;

		private float width;

		private float height;

		[LineNumberTable(new byte[] { 159, 140, 98, 105, 105, 105, 105, 106 })]
		public GridLayout(float rows, float cols, float width, float height)
		{
			this.rows = rows;
			this.cols = cols;
			this.width = width;
			this.height = height;
		}

		[LineNumberTable(new byte[] { 159, 138, 98, 105, 105 })]
		public virtual void setGrid(int rows, int cols)
		{
			// The int counts are kept as floats, like the constructor's values, so 3 rows become
			// 3.0.
			this.rows = (float)rows;
			this.cols = (float)cols;
		}

		[LineNumberTable(new byte[] { 159, 137, 130, 105, 105 })]
		public virtual void setSize(float width, float height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
