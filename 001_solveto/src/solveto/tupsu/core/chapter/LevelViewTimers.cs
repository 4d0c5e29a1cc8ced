using System;
using solveto.tupsu.core;
using IKVM.Attributes;

namespace solveto.tupsu.core.chapter {
    [Implements(new string[]{ "solveto.tupsu.core.TimerUtils$TimerFunction" })]
    internal sealed class LevelViewClickTimer : java.lang.Object, TimerUtils.TimerFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal BackButtonTimer BackButtonTimer;
        internal LevelViewClickTimer(BackButtonTimer lv) {
            this.BackButtonTimer = lv;
        }
        public void function() {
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
        }
    }
}
