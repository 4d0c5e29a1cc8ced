namespace solveto.tupsu.core.game {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;

   /// <summary>
   /// Timer callback that holds the owning GameView so function() can act on it when TimerUtils
   /// fires: after the finish's back tap, the drapes close and the view transition follows.
   /// </summary>
   internal sealed class BackButtonTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameView View;

      internal BackButtonTimer(GameView view) {
         this.View = view;
      }

      public void function() {
         this.View.ui.drapes.closeAnimationEnd(new ViewTransitionCallback(this));
      }
   }

   /// <summary>
   /// Timer callback that holds the owning GameView: once the success view is done, the back and
   /// next-level buttons show.
   /// </summary>
   internal sealed class ShowFinishButtonsTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameView View;

      internal ShowFinishButtonsTimer(GameView view) {
         this.View = view;
      }

      public void function() {
         this.View.showFinishButtons();
      }
   }

   /// <summary>
   /// Subclass of GameData that overrides select to receive the user's choice for the view.
   /// </summary>
   internal sealed class GameDataSelectHandler : GameData {
      internal GameView View;

      /// <summary>
      /// Whatever the choice, the start is over and the interface shows.
      /// </summary>
      public override void select(GameData.UserSelect value) {
         this.View.ui.setUIButtonsVisible(true, null);
      }
   }

   /// <summary>
   /// Subclass of GameWorld that overrides endEvent so the view hears when the world finishes.
   /// </summary>
   internal sealed class LevelWorld : GameWorld {
      internal GameView View;

      /// <summary>
      /// A won level goes on to the view's finish; a lost one starts again.
      /// </summary>
      public override void endEvent() {
         if (this.won)
            this.View.levelWon();
         else
            this.View.restartLevel();
      }
   }
}
