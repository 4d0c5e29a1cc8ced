/*
 * Small callback objects that each keep a GameWorld reference and call back into it, so timers,
 * easings and the player entity can drive a level's start and end. Each easing gets update calls
 * with an ease amount and has a function method with the end-of-animation step, and the easings
 * read the world's shared portal and player and skip a step when they are null. InitCameraEasing
 * chains two more easings: a pop halfway through its pan and, from its function, the fade-in whose
 * function calls levelUnderWay. At the end, LevelEndTimer stores the outcome in won before it
 * starts LevelEndEasing, whose function calls endEvent.
 */
namespace solveto.tupsu.core.game {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using Vec2 = org.jbox2d.common.Vec2;

   /// <summary>
   /// Its only job is to call GameWorld.startLevel when its timer fires.
   /// </summary>
   internal sealed class StartLevelTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameWorld World;

      internal StartLevelTimer(GameWorld world) {
         this.World = world;
      }

      public void function() {
         this.World.startLevel();
      }
   }

   internal sealed class LevelStartEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private float startValue;

      private float endValue;

      internal LevelStartEasing(GameWorld world, float startValue, float endValue) {
         this.World = world;
         this.startValue = startValue;
         this.endValue = endValue;
      }

      /// <summary>
      /// The portal is open: the player drops out of it.
      /// </summary>
      public void function() {
         this.World.dropPlayer();
      }

      /// <summary>
      /// Receives the current ease amount for each step of the animation: the portal opens.
      /// </summary>
      public void update(float ease) {
         // The portal scale is interpolated linearly: with start 0 and end 1, ease 0.25 gives
         // scale 0.25.
         if (this.World.portal != null)
            this.World.portal.setScale(this.startValue + (this.endValue - this.startValue) * ease);
      }
   }

   internal sealed class LevelEggShell : GameEggShell {
      internal GameWorld World;

      public static void InitStatics() {
      }

      public override void hatchPlayerEvent(Vec2 pos) {
         // The world gets a new Vec2 built from pos.x and pos.y, so later changes the caller makes
         // to pos do not reach it.
         this.World.hatch(new Vec2(pos.x, pos.y));
      }

      static LevelEggShell() {
      }
   }

   internal sealed class LevelStartEndEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private float startValue;

      private float endValue;

      internal LevelStartEndEasing(GameWorld world, float startValue, float endValue) {
         this.World = world;
         this.startValue = startValue;
         this.endValue = endValue;
      }

      /// <summary>
      /// The start is over: the player is the user's.
      /// </summary>
      public void function() {
         this.World.levelUnderWay();
      }

      /// <summary>
      /// The hatched player comes fully into view.
      /// </summary>
      public void update(float ease) {
         // The player's alpha is interpolated linearly: InitCameraEasing uses 0.5 to 1, so ease
         // 0.5 gives alpha 0.75.
         if (this.World.player != null)
            this.World.player.layer().setAlpha(this.startValue + (this.endValue - this.startValue) * ease);
      }
   }

   internal sealed class PopUpTupsuEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private bool middleTransition;

      internal PopUpTupsuEasing(GameWorld world, bool middleTransition) {
         this.World = world;
         this.middleTransition = middleTransition;
      }

      public void function() {
      }

      /// <summary>
      /// The first pop grows the player from half size; the middle one bounces it once.
      /// </summary>
      public void update(float ease) {
         // The middle pop is 1 + 0.25·sin(π·ease): 1 at ease 0, 1.25 at 0.5 and 1 again at 1. The
         // first pop grows linearly from 0.5, giving 0.75 at ease 0.5 and 1 at the end.
         float s = this.middleTransition ? 1f + 0.25f * (float)Math.Sin(Math.PI * ease) : 0.5f + 0.5f * ease;
         if (this.World.player != null)
            this.World.player.layer().setScale(s);
      }
   }

   /// <summary>
   /// Shrinks the portal from full size toward nothing with scale 1 − ease, then hides its layer
   /// rather than removing it.
   /// </summary>
   internal sealed class HidePortalEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      internal HidePortalEasing(GameWorld world) {
         this.World = world;
      }

      public void function() {
         if (this.World.portal != null)
            this.World.portal.layer.setVisible(false);
      }

      public void update(float ease) {
         if (this.World.portal != null)
            this.World.portal.setScale(1f - ease);
      }
   }

   internal sealed class LevelPlayer : solveto.tupsu.core.game.entities.Player {
      internal GameWorld World;

      public static void InitStatics() {
      }

      public override void reverseGravityByPlayer() {
         // The base behaviour runs first, and only then is the world told that the gravity
         // flipped.
         base.reverseGravityByPlayer();
         this.World.gravityReversed();
      }

      public override void finishEvent(bool value) {
         // The player's finish outcome goes straight to GameWorld.endLevel.
         this.World.endLevel(value);
      }

      static LevelPlayer() {
      }
   }

   internal sealed class ShowTupsuTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameWorld World;

      internal ShowTupsuTimer(GameWorld world) {
         this.World = world;
      }

      public void function() {
         this.World.showPlayer();
      }
   }

   internal sealed class InitCameraEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      private Vec2 startPosition;

      private Vec2 endPosition;

      /// <summary>
      /// popped and prevEase make the mid-pan pop start once, on the step where ease crosses 0.5
      /// from below. For example, prevEase 0.4 and ease 0.6 trigger it even though no step lands
      /// exactly on 0.5.
      /// </summary>
      private bool popped;

      internal float prevEase;

      internal InitCameraEasing(GameWorld world, Vec2 startPosition, Vec2 endPosition) {
         this.World = world;
         this.startPosition = startPosition;
         this.endPosition = endPosition;
         this.popped = false;
         this.prevEase = 0;
      }

      public void function() {
         // When the pan ends, the player fades from half to full alpha over a duration of 300, and
         // that easing's own function hands control to levelUnderWay.
         EasingUtils.ease(new LevelStartEndEasing(this.World, 0.5f, 1f), 300);
      }

      /// <summary>
      /// Moves the camera; halfway there the player pops once more.
      /// </summary>
      public void update(float ease) {
         // Linear camera pan: with start (0,0), end (100,40) and ease 0.5, the world looks at
         // (50,20).
         this.World.lookAt(this.startPosition.x + (this.endPosition.x - this.startPosition.x) * ease,
            this.startPosition.y + (this.endPosition.y - this.startPosition.y) * ease);
         if (!this.popped && this.prevEase < 0.5f && ease >= 0.5f) {
            this.popped = true;
            EasingUtils.ease(new PopUpTupsuEasing(this.World, true), 300);
         }
         this.prevEase = ease;
      }
   }

   internal sealed class LevelEndTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameWorld World;

      private bool win;

      internal LevelEndTimer(GameWorld world, bool win) {
         this.World = world;
         this.win = win;
      }

      public void function() {
         // won must be set before the shrink starts, because LevelEndEasing's function calls
         // endEvent, and endEvent branches on won.
         this.World.won = this.win;
         EasingUtils.ease(new LevelEndEasing(this.World), 500);
      }
   }

   internal sealed class LevelEndEasing : java.lang.Object, EasingUtils.EasingFunction {
      internal GameWorld World;

      internal LevelEndEasing(GameWorld world) {
         this.World = world;
      }

      public void function() {
         // endEvent runs only while levelData() returns non-null; otherwise the shrink ends with
         // no follow-up.
         if (this.World.levelData() != null)
            this.World.endEvent();
      }

      /// <summary>
      /// The player shrinks away.
      /// </summary>
      public void update(float ease) {
         // The player's scale runs from 1 down to 0, for example 0.3 at ease 0.7.
         if (this.World.player != null)
            this.World.player.layer().setScale(1f - ease);
      }
   }
}
