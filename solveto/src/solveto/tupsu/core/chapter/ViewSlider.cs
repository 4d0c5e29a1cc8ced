using playn.core;

namespace solveto.tupsu.core.chapter
{
    /// <summary>
    /// A vertical slider on the level map: a track and a knob. The knob travels the track's
    /// length; its value goes from 0 (top) to the slider's range (bottom), in map pixels.
    /// </summary>
    public class ViewSlider : java.lang.Object
    {
        private GroupLayer _layer;
        private ImageLayer knob;
        private float range;
        private float length;
        private float value;

        public ViewSlider()
        {
        }

        /// <summary>The track at (x, y), `width` wide and `length` long, for values up to `range`.</summary>
        public virtual void init(float x, float y, float width, float range, float length)
        {
            this._layer = PlayN.graphics().createGroupLayer();
            this._layer.setTranslation(x, y);
            this.range = range;
            this.length = length;
            ImageLayer track = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/slider_track.png"));
            track.setSize(width, length);
            this._layer.add(track);
            this.knob = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/slider_knob.png"));
            this.knob.setSize(width * 3, width * 3);
            this.knob.setOrigin(width, width * 1.5f);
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

        /// <summary>Puts the knob at value, kept within 0 and the range.</summary>
        public virtual void setValue(float value)
        {
            this.value = System.Math.Max(0, System.Math.Min(this.range, value));
            this.knob.setTy(this.value / this.range * this.length);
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
                this.slider.setValue((@event.y() - this.slider._layer.ty()) / this.slider.length * this.slider.range);
            }
        }
    }
}
