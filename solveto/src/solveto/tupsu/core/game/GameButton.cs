using playn.core;

namespace solveto.tupsu.core.game
{
    /// <summary>
    /// A button drawn from an image at a position on the screen; a tap calls click, which by
    /// default moves the game to the button's action screen (on the level map, back to the
    /// chapters).
    /// </summary>
    public class GameButton : java.lang.Object
    {
        protected internal Tupsu tupsu;
        protected internal ImageLayer imageLayer;
        private ActionTransition action;

        public GameButton(Tupsu tupsu, RelativePosition position, int depth, int padding, int size, string fontFamily,
            int fontSize, TransitionBackground background, PositionAction positionAction, ActionTransition action,
            string imagePath, bool hidden)
        {
            this.tupsu = tupsu;
            this.action = action;
            this.imageLayer = PlayN.graphics().createImageLayer(PlayN.assets().getImage(imagePath));
            this.imageLayer.setTranslation(position.x, position.y);
            this.imageLayer.setDepth(depth);
            this.imageLayer.setVisible(!hidden);
            this.imageLayer.addListener(new ClickListener(this));
            tupsu.currentView().layer().add(this.imageLayer);
        }

        /// <summary>On the level map the way back runs through the map's back-button timers.</summary>
        public virtual void click()
        {
            solveto.tupsu.core.chapter.LevelView map = this.tupsu.currentView() as solveto.tupsu.core.chapter.LevelView;
            if (map != null)
            {
                TimerUtils.instance.addTimeoutFunc(0.1f, new solveto.tupsu.core.chapter.BackButtonTimer(map));
                return;
            }
            this.tupsu.flow().play(this.tupsu.TransitionView.transitionTo(Tupsu.Vista.values()[this.action.vista]));
        }

        private sealed class ClickListener : Pointer.Adapter
        {
            private readonly GameButton button;

            internal ClickListener(GameButton button)
            {
                this.button = button;
            }

            public override void onPointerEnd(Pointer.Event @event)
            {
                this.button.click();
            }
        }
    }

    /// <summary>A position on the screen, in pixels from its top left corner.</summary>
    public class RelativePosition : java.lang.Object
    {
        internal readonly int x;
        internal readonly int y;

        public RelativePosition(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>The background a button's transition shows.</summary>
    public class TransitionBackground : java.lang.Object
    {
        internal readonly int background;

        public TransitionBackground(int background)
        {
            this.background = background;
        }
    }

    /// <summary>How a button is placed: at its position as given.</summary>
    public class PositionAction : java.lang.Object
    {
    }

    /// <summary>The screen (a Tupsu.Vista ordinal) that a button leads to.</summary>
    public class ActionTransition : java.lang.Object
    {
        internal readonly int vista;

        public ActionTransition(int vista)
        {
            this.vista = vista;
        }
    }
}
