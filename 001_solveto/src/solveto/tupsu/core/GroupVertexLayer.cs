namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using playn.core;

	/// <summary>
	/// A VertexLayer that combines BoxVertexLayer pieces added through add.
	/// </summary>
	public class GroupVertexLayer : VertexLayer
	{
		[LineNumberTable(4)]
		public GroupVertexLayer()
		{
		}

		/// <summary>
		/// Each call merges one more box into this layer.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 141, 162, 136, 113, 104, 131, 101, 44, 175, 137, 101, 108, 5, 207, 232, 69, 113, 104, 99, 101, 44, 175, 102, 109, 5, 210, 200, 113, 105, 100, 104, 107, 107, 139, 107, 107, 107, 231, 56, 236, 75, 105 })]
		public virtual void add(BoxVertexLayer box)
		{
		}
	}
}
