namespace solveto.tupsu.core.game {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using Vec2 = org.jbox2d.common.Vec2;

   internal sealed class StartLevelTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameWorld World;

      internal StartLevelTimer(GameWorld world) {
      }

      public void function() {
      }
   }

   /// <summary>
   /// Easing callback for the level start; it keeps its own start and end values so several can run
   /// with different ranges.
   /// </summary>
   internal sealed class LevelStartEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private float startValue;

      private float endValue;

      internal LevelStartEasing(GameWorld world, float startValue, float endValue) {
      }

      public void function() {
      }

      /// <summary>
      /// Receives the current ease amount for each step of the animation.
      /// </summary>
      public void update(float ease) {
      }
   }

   /// <summary>
   /// Subclass of GameEggShell that overrides hatchPlayerEvent to get the position where the player
   /// appears.
   /// </summary>
   internal sealed class LevelStartEndHandler : GameEggShell {
      internal GameWorld World;

      public static void InitStatics() {
      }

      public override void hatchPlayerEvent(Vec2 pos) {
      }

      static LevelStartEndHandler() {
      }
   }

   /// <summary>
   /// Easing callback for the end of the level-start animation, with its own start and end range.
   /// </summary>
   internal sealed class LevelStartEndEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private float startValue;

      private float endValue;

      internal LevelStartEndEasing(GameWorld world, float startValue, float endValue) {
      }

      public void function() {
      }

      public void update(float ease) {
      }
   }

   /// <summary>
   /// Easing callback for the character pop-up; middleTransition picks which variant of the pop
   /// runs.
   /// </summary>
   internal sealed class PopUpTupsuEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private bool middleTransition;

      internal PopUpTupsuEasing(GameWorld world, bool middleTransition) {
      }

      public void function() {
      }

      public void update(float ease) {
      }
   }

   /// <summary>
   /// Easing callback that hides the start portal over the course of the ease.
   /// </summary>
   internal sealed class HidePortalEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      internal HidePortalEasing(GameWorld world) {
      }

      public void function() {
      }

      public void update(float ease) {
      }
   }

   /// <summary>
   /// Player subclass that overrides reverseGravityByPlayer and finishEvent for the world it
   /// belongs to.
   /// </summary>
   internal sealed class ShowTupsuPlayer : solveto.tupsu.core.game.entities.Player {
      internal GameWorld World;

      public static void InitStatics() {
      }

      public override void reverseGravityByPlayer() {
      }

      public override void finishEvent(bool value) {
      }

      static ShowTupsuPlayer() {
      }
   }

   internal sealed class ShowTupsuTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameWorld World;

      internal ShowTupsuTimer(GameWorld world) {
      }

      public void function() {
      }
   }

   /// <summary>
   /// Camera easing from startPosition to endPosition.
   /// </summary>
   internal sealed class InitCameraEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private Vec2 startPosition;

      private Vec2 endPosition;

      /// <summary>
      /// popped and prevEase are fields, so their values carry over from one update call to the
      /// next.
      /// </summary>
      private bool popped;

      internal float prevEase;

      internal InitCameraEasing(GameWorld world, Vec2 startPosition, Vec2 endPosition) {
      }

      public void function() {
      }

      public void update(float ease) {
      }
   }

   /// <summary>
   /// Timer for the end of the level; win is fixed when it is built and tells it which outcome to
   /// handle.
   /// </summary>
   internal sealed class LevelEndTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameWorld World;

      private bool win;

      internal LevelEndTimer(GameWorld world, bool win) {
      }

      public void function() {
      }
   }

   /// <summary>
   /// Easing callback for the level-end animation.
   /// </summary>
   internal sealed class LevelEndEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      internal LevelEndEasing(GameWorld world) {
      }

      public void function() {
      }

      public void update(float ease) {
      }
   }
}
