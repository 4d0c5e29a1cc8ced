namespace solveto.tupsu.core.game {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;

   /// <summary>
   /// Timer callback that holds the owning GameView so function() can act on it when TimerUtils
   /// fires.
   /// </summary>
   internal sealed class BackButtonTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameView View;

      internal BackButtonTimer(GameView view) {
      }

      public void function() {
      }
   }

   /// <summary>
   /// Second timer callback for the back button, kept separate from BackButtonTimer so each can be
   /// scheduled on its own.
   /// </summary>
   internal sealed class BackButtonDelayTimer : java.lang.Object, TimerUtils.TimerFunction {
      internal GameView View;

      internal BackButtonDelayTimer(GameView view) {
      }

      public void function() {
      }
   }

   /// <summary>
   /// Subclass of GameData that overrides select to receive the user's choice for the view.
   /// </summary>
   internal sealed class GameDataSelectHandler : GameData {
      internal GameView View;

      public override void select(GameData.UserSelect value) {
      }
   }

   /// <summary>
   /// Subclass of GameWorld that overrides endEvent so the view hears when the world finishes.
   /// </summary>
   internal sealed class InitEndEventHandler : GameWorld {
      internal GameView View;

      public override void endEvent() {
      }
   }
}
