/*
 * Two timer functions that call back into an activator block when they fire: one presses it and
 * the other lets it expire.
 */
using System;

namespace solveto.tupsu.core.game.entities {

	sealed class ActivatorPressTimer : java.lang.Object, TimerUtils.TimerFunction {
		internal ActivatorBlock Block;

		internal ActivatorPressTimer(ActivatorBlock ab) {
			Block = ab;
		}

		public void function() {
			Block.press();
		}
	}

	sealed class ActivatorExpiryTimer : java.lang.Object, TimerUtils.TimerFunction {
		internal ActivatorBlock Block;

		internal ActivatorExpiryTimer(ActivatorBlock ab) {
			Block = ab;
		}

		public void function() {
			Block.expire();
		}
	}
}
