using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
    /// <summary>
    /// The in-game interface of a level: the pause icon and panel with the drapes, the camera
    /// toggle and the start button, the inventory, and the finish interface.
    /// </summary>
    public class GameUINew : GameUI
    {
        internal GroupLayer _layer;
        internal ImageLayer guiPause;
        internal ImageLayer iconPause;
        internal GameView view;
        internal PauseDrapes drapes;
        internal GameInventory inventory;
        private InitButton initButton;
        private CameraToggleButton cameraButton;
        /// <summary>While set, the whole level is shown on the screen (the cover view).</summary>
        private bool covered;
        private bool finished;

        /// <summary>
        /// Builds the interface over the level, from bottom to top: the inventory, the open
        /// drapes, the pause icon and the (hidden) pause panel, which is the HUD table the drapes
        /// fade in. Only the start button shows until it is tapped or its timeout skips it.
        /// </summary>
        public GameUINew(GameView view)
        {
            this.view = view;
            this._layer = PlayN.graphics().createGroupLayer();
            this._layer.setDepth(5);
            view.layer().add(this._layer);
            Global.gameUI = this;
            this.inventory = new GameInventory(view.gameData);
            this.inventory.view = view;
            this.inventory.create(this._layer);
            this.drapes = new PauseDrapes(this);
            this.drapes.gameData = view.gameData;
            this.drapes.create(false, this._layer);
            Global.gameUIDrapes = this.drapes;
            this.iconPause = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/icon_pause.png"));
            this.iconPause.setTranslation(Global.width - 80f, 16f);
            this.iconPause.addListener(new TapListener(this.pause));
            this.guiPause = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/gui_pause.png"));
            this.guiPause.setVisible(false);
            // A tap on the pause panel leads back to the level map.
            this.guiPause.addListener(new TapListener(this.back));
            this.guiPause.setInteractive(false);
            this._layer.add(this.iconPause);
            this._layer.add(this.guiPause);
            view.gameData.hudTable = this.guiPause;
            this.cameraButton = new CameraToggleButton(this);
            this.initButton = new InitButton(this);
            this.setUIButtonsVisible(false, null);
            TimerUtils.instance.addTimeoutFunc(2f, new TimeoutSelectionTimer(this, GameData.UserSelect.PLAY));
        }

        /// <summary>The pause icon, the camera toggle and the inventory; the icon stays hidden while paused.</summary>
        public virtual void setUIButtonsVisible(bool visible, Callback callback)
        {
            this.iconPause.setVisible(visible && !this.view.paused && !this.finished);
            this.cameraButton.imageLayer.setVisible(visible && !this.finished);
            this.inventory.setVisible(visible && !this.finished);
            if (callback != null)
                callback.onSuccess(null);
        }

        public virtual void showCoverView(Callback callback)
        {
            this.covered = true;
            this.applyCover();
            if (callback != null)
                callback.onSuccess(null);
        }

        public virtual void skipCoverView(Callback callback)
        {
            this.covered = false;
            this.applyCover();
            if (callback != null)
                callback.onSuccess(null);
        }

        /// <summary>The cover view scales the world down (never up) to show the whole level, centred.</summary>
        private void applyCover()
        {
            LevelDocument doc = this.view.world.levelData();
            if (doc == null)
                return;
            Layer world = this.view.world.layer();
            float s = this.covered ? System.Math.Min(1f, System.Math.Min(Global.width / doc.width(), Global.height / doc.height())) : 1f;
            world.setScale(s);
            world.setTranslation(this.covered ? (Global.width - s * doc.width()) / 2f - s * doc.layer.tx() : 0f,
                this.covered ? (Global.height - s * doc.height()) / 2f - s * doc.layer.ty() : 0f);
        }

        /// <summary>Ends the start: the start button goes, the interface shows and the level data hears the choice.</summary>
        public virtual void skip(bool byUser)
        {
            if (this.initButton == null)
                return;
            this.initButton.imageLayer.destroy();
            this.initButton = null;
            this.view.gameData.select(byUser ? GameData.UserSelect.SKIP : GameData.UserSelect.PLAY);
        }

        /// <summary>Closes the drapes over the stopped game and fades the pause panel in.</summary>
        internal void pause()
        {
            if (this.view.paused || this.finished)
                return;
            this.view.paused = true;
            this.setUIButtonsVisible(false, null);
            // No touch on the drapes (which the inventory may have enabled) until they are closed.
            this.drapes.setInteractive(false);
            this.guiPause.setInteractive(false);
            this.guiPause.setTranslation((Global.width - this.guiPause.width()) / 2f, (Global.height - this.guiPause.height()) / 2f);
            this.drapes.resumeCallback = new ResumeActionCallback(this, null);
            this.drapes.closeAnimationStart(true, null);
            EasingUtils.easeOnce(Animate.easeOut, this.guiPause, 0.25f, new DrapeCloseAnimation(this.drapes, new PauseViewCallback(this, null)));
        }

        private void back()
        {
            this.guiPause.setInteractive(false);
            TimerUtils.instance.addTimeoutFunc(0.1f, new BackButtonTimerFunction(this.view));
        }

        internal void update(float delta)
        {
            this.drapes.update(delta);
            if (this.covered)
                this.applyCover();
        }

        /// <summary>The level is won: the interface goes and the drapes close; then the finish interface.</summary>
        internal void finish()
        {
            if (this.finished)
                return;
            this.skipCoverView(null);
            this.finished = true;
            this.setUIButtonsVisible(false, null);
            this.drapes.setInteractive(false);
            this.drapes.closeAnimationStart(false, null);
            this.drapes.closeAnimationEnd(new FinishViewCallback(this));
        }

        /// <summary>The stars of the play pop up; the success view with the experience follows.</summary>
        public virtual void setFinishInterface()
        {
            this.finished = true;
            this.setUIButtonsVisible(false, null);
            GameStarsView stars = new GameStarsView(this.view.gameData);
            stars.create(this._layer);
            stars.popupAnimation(0.5f, new ShowSuccessViewCallback(this));
        }
    }

    /// <summary>Calls its action when a touch on the layer ends.</summary>
    internal sealed class TapListener : Pointer.Adapter
    {
        private readonly System.Action action;

        internal TapListener(System.Action action)
        {
            this.action = action;
        }

        public override void onPointerEnd(Pointer.Event @event)
        {
            this.action();
        }
    }
}
