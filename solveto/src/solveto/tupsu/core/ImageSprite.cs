/*
 * Draws one frame of an image that holds a strip of equal frames side by side and can step through
 * them over time. The source window (sx, sy, sw, sh) selects the frame, and the destination (dx,
 * dy, dw, dh) says where and how large it is drawn. playAnimation sets the frame count, step time
 * and looping, and update then advances the frame through setIndex. stopAnimation returns to frame
 * 0. paint draws only the current window.
 */
using System;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using playn.core;

	public class ImageSprite : java.lang.Object
	{
		private int _index;

		private int _sprites;

		private float _time;

		private bool _loop;

		private float _speed;

		private int _frames;

		private float dx;

		private float dy;

		private float dw;

		private float dh;

		private float sw;

		private float sh;

		private float sx;

		private float sy;

		private Image image;

		[LineNumberTable(new byte[] { 159, 136, 130, 233, 45, 104, 104, 108, 104, 108, 232, 79, 113, 113, 105, 105, 114, 141, 108, 108, 104, 105 })]
		public ImageSprite(Image image, float dw, float dh, int sprites)
		{
			// The image is a horizontal strip of sprites equal frames, so it must be loaded by now.
			this.image = image;
			this.dw = dw;
			this.dh = dh;
			this._sprites = sprites;
			// With a 256-pixel-wide image and 4 sprites, each frame is 64 pixels wide, and frame 2
			// starts at sx 128.
			this.sw = image.width() / (float)sprites;
			this.sh = image.height();
			this.sx = 0.0f;
			this.sy = 0.0f;
			this.dx = 0.0f;
			this.dy = 0.0f;
			this._index = 0;
			this._time = 0.0f;
			this._frames = 1;
			this._loop = true;
			this._speed = 0.0f;
		}

		[LineNumberTable(new byte[] { 159, 132, 98, 113, 114, 127, 0, 127, 11, 150, 140 })]
		public virtual void update(float delta)
		{
			// Each _speed of time moves one frame on; past the last frame it wraps, or without
			// loop it stays on the last frame and the animation stops.
			if (this._frames <= 1 || this._speed <= 0.0f)
				return;
			this._time += delta;
			// The loop catches up when one delta spans several steps. The _frames > 1 test ends it
			// as soon as a non-looping animation finishes.
			while (this._time >= this._speed && this._frames > 1)
			{
				this._time -= this._speed;
				int index = this._index + 1;
				if (index > this._frames - 1)
				{
					if (this._loop)
						index = 0;
					else
					{
						index = this._frames - 1;
						// Setting _frames to 1 marks the animation as finished; later updates
						// return at once.
						this._frames = 1;
					}
				}
				this.setIndex(index);
			}
		}

		[LineNumberTable(new byte[] { 159, 129, 66, 127, 31 })]
		public virtual void paint(Surface surface, float alpha)
		{
			surface.drawImage(this.image, this.dx, this.dy, this.dw, this.dh, this.sx, this.sy, this.sw, this.sh);
		}

		[LineNumberTable(new byte[] { 159, 128, 66, 106, 127, 31 })]
		public virtual void paintWithAlpha(Surface surface, float alpha)
		{
			surface.setAlpha(alpha);
			surface.drawImage(this.image, this.dx, this.dy, this.dw, this.dh, this.sx, this.sy, this.sw, this.sh);
		}

		[LineNumberTable(new byte[] { 159, 127, 97, 68, 104, 105, 104, 104 })]
		public virtual void playAnimation(int frames, int speed, bool loop)
		{
			this._frames = frames;
			// speed uses the same units as update's delta: with speed 100 and deltas of 16, a
			// frame advances on about every seventh call.
			this._speed = (float)speed;
			// _index is not reset, so the animation continues from the frame currently shown.
			this._time = 0.0f;
			this._loop = loop;
		}

		[LineNumberTable(new byte[] { 159, 124, 66, 104, 104, 104 })]
		public virtual void stopAnimation()
		{
			this._frames = 1;
			this._time = 0.0f;
			// Returning to frame 0 also moves sx back to the strip's left edge.
			this.setIndex(0);
		}

		[LineNumberTable(new byte[] { 159, 123, 130, 120, 118 })]
		public virtual void setIndex(int index)
		{
			this._index = index;
			this.sx = (float)index * this.sw;
		}

		[LineNumberTable(new byte[] { 159, 122, 162, 113, 113 })]
		public virtual void shift(int x, float y)
		{
			// Only the destination moves; the selected frame is unchanged.
			this.dx += (float)x;
			this.dy += y;
		}
	}
}
