using System;
using solveto.tupsu.core;
using IKVM.Attributes;

namespace solveto.tupsu.core.chapter {
    [Implements(new string[]{ "solveto.tupsu.core.TimerUtils$TimerFunction" })]
    internal sealed class BackToMenuTimer : java.lang.Object, TimerUtils.TimerFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal BackButtonTimer BackButtonTimer;
        internal BackToMenuTimer(BackButtonTimer timer) {
            this.BackButtonTimer = timer;
        }
        public void function() {
            // The back button's second step: the level map gives way to the chapter screen.
            Tupsu tupsu = BackButtonTimer.View._game;
            tupsu.flow().play(tupsu.TransitionView.transitionTo(Tupsu.Vista.MAIN_MENU));
        }
    }

    [Implements(new string[]{ "solveto.tupsu.core.TimerUtils$TimerFunction" })]
    internal sealed class BackButtonTimer : java.lang.Object, TimerUtils.TimerFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal LevelView View;
        internal BackButtonTimer(LevelView lv) {
            View = lv;
        }
        public void function() {
            // The back button's first step: the map takes no more taps, and the way back follows.
            View.layer().setInteractive(false);
            TimerUtils.instance.addTimeoutFunc(0.1f, new BackToMenuTimer(this));
        }
    }
}
