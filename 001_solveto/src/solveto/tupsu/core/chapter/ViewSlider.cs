using playn.core;

namespace solveto.tupsu.core.chapter
{
    /// <summary>
    /// A vertical slider on the level map: a track and a knob; dragging the knob gives a value
    /// from 0 (top) to 1 (bottom) that moves the map's camera.
    /// </summary>
    public class ViewSlider : java.lang.Object
    {
        private GroupLayer _layer;
        private ImageLayer knob;
        private float top;
        private float length;
        private float value;

        public ViewSlider()
        {
        }

        /// <summary>The track at (x, y), `length` pixels long and `width` wide; `knobSize` is the knob's height.</summary>
        public virtual void init(float x, float y, float width, float length, float knobSize)
        {
            this._layer = PlayN.graphics().createGroupLayer();
            this._layer.setTranslation(x, y);
            this.top = 0;
            this.length = length;
            ImageLayer track = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/slider_track.png"));
            track.setSize(width, length + knobSize);
            this._layer.add(track);
            this.knob = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/slider_knob.png"));
            this.knob.setSize(width * 3, knobSize / 4);
            this.knob.addListener(new KnobListener(this));
            this._layer.add(this.knob);
        }

        public virtual Layer layer()
        {
            return this._layer;
        }

        public virtual float getValue()
        {
            return this.value;
        }

        /// <summary>Puts the knob at value (0..1).</summary>
        public virtual void setValue(float value)
        {
            this.value = System.Math.Max(0, System.Math.Min(1, value));
            this.knob.setTy(this.top + this.value * this.length);
        }

        private sealed class KnobListener : Pointer.Adapter
        {
            private readonly ViewSlider slider;

            internal KnobListener(ViewSlider slider)
            {
                this.slider = slider;
            }

            public override void onPointerDrag(Pointer.Event @event)
            {
                this.slider.setValue((@event.y() - this.slider._layer.ty()) / this.slider.length);
            }
        }
    }
}
