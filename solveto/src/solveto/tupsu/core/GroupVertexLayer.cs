/*
 * Merges box layers into one vertex layer by growing its point, texture-point and index arrays by
 * one quad for each added box. Each box is then pointed at this layer and its offset.
 */
namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using playn.core;

	public class GroupVertexLayer : VertexLayer
	{
		[LineNumberTable(4)]
		public GroupVertexLayer()
		{
		}

		[LineNumberTable(new byte[] { 159, 141, 162, 136, 113, 104, 131, 101, 44, 175, 137, 101, 108, 5, 207, 232, 69, 113, 104, 99, 101, 44, 175, 102, 109, 5, 210, 200, 113, 105, 100, 104, 107, 107, 139, 107, 107, 107, 231, 56, 236, 75, 105 })]
		public virtual void add(BoxVertexLayer box)
		{
			// The box's four corners are appended to xys and sxys, and its two triangles
			// (corners 0 1 2 and 0 2 3) to indices, numbered after the points already here.
			int xysInd = this.xys.Length;
			// There are two floats per point, so with three boxes already added (24 floats) first
			// is 12, and the new triangles use points 12 to 15.
			int first = xysInd / 2;
			// Each add allocates new arrays one box larger and copies the old contents into them;
			// the old arrays are dropped.
			float[] xys = new float[xysInd + 8];
			float[] sxys = new float[xysInd + 8];
			System.Array.Copy(this.xys, xys, xysInd);
			System.Array.Copy(this.sxys, sxys, xysInd);
			System.Array.Copy(box.xys, 0, xys, xysInd, 8);
			System.Array.Copy(box.sxys, 0, sxys, xysInd, 8);
			int[] indices = new int[this.indices.Length + 6];
			System.Array.Copy(this.indices, indices, this.indices.Length);
			int[] quad = { 0, 1, 2, 0, 2, 3 };
			for (int index = 0; index < 6; index++)
				indices[this.indices.Length + index] = first + quad[index];
			this.xys = xys;
			this.sxys = sxys;
			this.indices = indices;
			// The box is told this layer and xysInd, its float offset in the arrays it now shares.
			box.setParent(this, xysInd);
		}
	}
}
