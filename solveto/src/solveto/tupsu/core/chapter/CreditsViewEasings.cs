/*
 * Easing steps for the credits view. One fades the whole view's layer in. Two slide frames 1 and 2
 * in from the right, starting one physics-world width away. Two cross-fade frame 0 into frame 1
 * and frame 1 into frame 2. Each update takes the ease factor, which these classes use as alpha
 * and so as a value from 0 to 1. Each function() leaves the view in its end state, either by
 * setting the final value or by calling the view's showSecondFrame or showCreditsFrame.
 */
using System;
using playn.core;
using solveto.tupsu.core.game;
using solveto.tupsu.core;
using solveto.tupsu;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;

namespace solveto.tupsu.core.chapter {
    internal sealed class CreditsResourcesCallback : Resources {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal CreditsView View;
        public static void InitCreditsStatics() {
        }
        public override void loaded() {
        }
    }

    [Implements(new string[]{ "solveto.tupsu.core.EasingUtils$EasingFunction" })]
    internal sealed class CreditsResourcesEase : java.lang.Object, EasingUtils.EasingFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal CreditsView View;
        internal CreditsResourcesEase(CreditsView cv) {
            View = cv;
        }
        public void function() {
            // Full opacity at the end, whatever ease the last update received.
            View.layer().setAlpha(1f);
        }
        public void update(float ease) {
            // The ease factor is used directly as the layer's alpha.
            View.layer().setAlpha(ease);
        }
    }

    [Implements(new string[]{ "solveto.tupsu.core.EasingUtils$EasingFunction" })]
    internal sealed class SecondFrameSlideEase : java.lang.Object, EasingUtils.EasingFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal CreditsView View;
        internal SecondFrameSlideEase(CreditsView cv) {
            View = cv;
        }
        public void function() {
            // Ends with the second frame at its resting x of 0.
            View.frame(1).setTx(0f);
        }
        public void update(float ease) {
            // With ease 0 the frame sits a full world width to the right; if the width were 800,
            // ease 0.5 would place it at 400, and ease 1 at 0.
            View.frame(1).setTx(PhysWorld.width * (1f - ease));
        }
    }

    [Implements(new string[]{ "solveto.tupsu.core.EasingUtils$EasingFunction" })]
    internal sealed class SecondFrameFadeEase : java.lang.Object, EasingUtils.EasingFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal CreditsView View;
        internal SecondFrameFadeEase(CreditsView cv) {
            View = cv;
        }
        public void function() {
            // The end state is left to the view instead of being set here with alpha values.
            View.showSecondFrame();
        }
        public void update(float ease) {
            // The two alphas always sum to 1, so one frame fades out exactly as the other fades
            // in.
            View.frame(0).setAlpha(1f - ease);
            View.frame(1).setAlpha(ease);
        }
    }

    [Implements(new string[]{ "solveto.tupsu.core.EasingUtils$EasingFunction" })]
    internal sealed class CreditsFrameSlideEase : java.lang.Object, EasingUtils.EasingFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal CreditsView View;
        internal CreditsFrameSlideEase(CreditsView cv) {
            View = cv;
        }
        public void function() {
            View.frame(2).setTx(0f);
        }
        public void update(float ease) {
            // Same slide as the second frame's, applied to frame 2.
            View.frame(2).setTx(PhysWorld.width * (1f - ease));
        }
    }

    [Implements(new string[]{ "solveto.tupsu.core.EasingUtils$EasingFunction" })]
    internal sealed class CreditsFrameFadeEase : java.lang.Object, EasingUtils.EasingFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal CreditsView View;
        internal CreditsFrameFadeEase(CreditsView cv) {
            View = cv;
        }
        public void function() {
            View.showCreditsFrame();
        }
        public void update(float ease) {
            // Cross-fades frame 1 out and frame 2 in; the alphas sum to 1.
            View.frame(1).setAlpha(1f - ease);
            View.frame(2).setAlpha(ease);
        }
    }
}
