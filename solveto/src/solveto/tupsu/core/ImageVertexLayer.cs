namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using playn.core;

	/// <summary>
	/// A VertexLayer that paints one image at x and y with size w by h. The a field is passed in
	/// with them.
	/// </summary>
	public class ImageVertexLayer : VertexLayer
	{
		private float x;

		private float y;

		private float w;

		private float h;

		private float a;

		private Image image;

		[LineNumberTable(new byte[] { 159, 139, 162, 105, 105, 105, 105, 106, 106, 104, 105 })]
		public ImageVertexLayer(float x, float y, float w, float h, float a, Image image)
		{
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.a = a;
			this.image = image;
		}

		[LineNumberTable(new byte[] { 159, 136, 162, 105, 104, 116, 104, 110, 127, 23, 104, 136 })]
		public override void paint(Surface surface)
		{
			if (!this.visible)
				return;
			// a is the alpha the image is drawn with; the surface goes back to full alpha after.
			surface.setAlpha(this.a);
			surface.drawImage(this.image, this.x, this.y, this.w, this.h);
			surface.setAlpha(1f);
		}
	}
}
