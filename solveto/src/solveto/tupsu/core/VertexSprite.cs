using System;
using java.lang;
using pythagoras.f;
using playn.core.gl;

namespace solveto.tupsu.core {

	/// <summary>
	/// Frame animation over a VertexLayer: the frame shown is _sprites + _index.
	/// </summary>
	public class VertexSprite : java.lang.Object {

		private int _index;
		private int _sprites;
		
		private float _time;
		private bool _loop;
		private float _speed;
		private int _frames;

		private VertexLayer _layer;

		public virtual void setIndex (int i) {
			this._index = i;
		}

		public VertexSprite (VertexLayer layer, int sprites) : base() {
		
			this._index = 0;
			this._sprites = sprites;

			this._frames = 1;

			this._time = 0;
			this._loop = true;
			this._speed = 0;

			this._layer = layer;
		
		}

		/// <summary>
		/// Counts update calls, not delta time. Every _speed ticks the index moves on and the layer
		/// shows that frame; past the last frame it wraps, or with no loop it sets sprite -1 and
		/// turns itself off. _speed must be non-zero while _frames &gt; 1, since the modulo divides
		/// by it.
		/// </summary>
		public virtual void update (float delta) {

			if (this._frames > 1) {
				this._time = this._time + 1;
				if (this._time != 0 && (this._time % (int)this._speed == 0)) {
					this._index = this._index + 1;
					if (this._index > this._frames - 1) {
						if (this._loop) {
							this._index = 0;
							this._layer.setSprites(this._sprites + this._index);
						} else {
							this._index = - 1;
							this._frames = 1;
							this._layer.setSprites(- 1);
						}
					} else {
						this._layer.setSprites(this._sprites + this._index);
					}
				
				}
			
			}
		
		}

		public virtual void playAnimation (int frames, int speed, bool loop) {

			this._frames = frames;
			this._speed = speed;
			// Starting at -1 makes the first tick land on 0, which the != 0 check skips.
			this._time = - 1;

			this._loop = loop;
		
		}

		public virtual void stopAnimation () {

			this._frames = 1;

		}

	}

}
