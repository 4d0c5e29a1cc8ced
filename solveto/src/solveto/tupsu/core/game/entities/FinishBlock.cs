/*
 * Finish block: the first contact from a body with more than one fixture marks the level finished
 * in RenderState, shows the next-level dialog and calls finishEvent(true).
 */
using java.lang;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;
using solveto.tupsu.core.game;
using java.util;
using playn.core;
using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using playn.core.util;
using solveto.tupsu.core.image;
using solveto.tupsu.core.db;

namespace solveto.tupsu.core.game.entities {
	public abstract class FinishBlock : DynamicBlock, PhysicsEntity.HasContactListener {
		public static string TYPE = "FINISH";
		bool finished = false;

		public abstract void finishEvent(bool reached);
		float radius;

		public virtual void contact (PhysicsEntity other, Contact c) {
			if (finished == false) {
				if(other.getAllFixtures().size() > 1){
					RenderState.alive = true;
					RenderState.finishReached = true;
					Animator.showNextLevelDialog();
					finishEvent(true);
					// This is set after the handling, so later contacts do nothing.
					finished = true;
				}
			}
		}
	}
}
