/*
 * Eases a level-map slider, and through it the camera, from one value to another. MapDragListener
 * notes where a drag starts. When the drag ends, it builds a CameraEaseFunction that runs from the
 * slider's current value to that value plus the drag's height, and hands it to EasingUtils.ease.
 * Each update sets an interpolated value on the slider, and function() sets the end value itself.
 * ViewSlider.setValue keeps every value within 0 and the slider's range.
 */
using System;
using System.Runtime.CompilerServices;
using playn.core;
using solveto.tupsu.core.game;
using solveto.tupsu.core;
using solveto.tupsu;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;

namespace solveto.tupsu.core.chapter {
    [Implements(new string[]{ "solveto.tupsu.core.EasingUtils$EasingFunction" })]
    internal sealed class CameraEaseFunction : java.lang.Object, EasingUtils.EasingFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal ViewSlider Slider;
        [Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
        private int index;
        [Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
        private float startValue;
        [Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
        private float endValue;
        // Captures the slider and both end points once; the eased path between them is fixed from
        // then on.
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 142, 98, 255, 1, 160, 97})]
        internal CameraEaseFunction(ViewSlider vs, int i, float from, float to) {
            Slider = vs;
            index = i;
            startValue = from;
            endValue = to;
        }
        [LineNumberTable(new byte[]{159, 117, 98, 114})]
        public void function() {
            Slider.setValue(endValue);
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 116, 130, 142, 159, 15})]
        public void update(float ease) {
            // Linear interpolation: with start 100, end 300 and ease 0.25 the slider gets 100 +
            // 200 × 0.25 = 150.
            Slider.setValue(startValue + (endValue - startValue) * ease);
        }
    }

    /// <summary>
    /// A drag on the level map eases the slider, and so the camera, by the drag's height.
    /// </summary>
    internal sealed class MapDragListener : playn.core.Pointer.Adapter {
        private readonly ViewSlider slider;
        /// <summary>
        /// Screen y where the pointer went down; onPointerEnd reads it to measure the drag.
        /// </summary>
        private float startY;

        internal MapDragListener(ViewSlider slider) {
            this.slider = slider;
        }

        public override void onPointerStart(playn.core.Pointer.Event @event) {
            startY = @event.y();
        }

        public override void onPointerEnd(playn.core.Pointer.Event @event) {
            // The value moves opposite to the pointer: a drag from y 400 up to y 250 eases from v
            // to v + 150. setValue clamps the target to the slider's range.
            EasingUtils.ease(new CameraEaseFunction(slider, 0, slider.getValue(), slider.getValue() + startY - @event.y()), 300f);
        }
    }
}
