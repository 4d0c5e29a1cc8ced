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
        internal Layer guiPause;
        internal Layer iconPause;
        internal GameView view;

        public GameUINew(GameView view)
        {
            this.view = view;
            this._layer = PlayN.graphics().createGroupLayer();
            this._layer.setDepth(5);
            view.layer().add(this._layer);
            this.iconPause = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/icon_pause.png"));
            this.guiPause = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/gui_pause.png"));
            this.guiPause.setVisible(false);
            this._layer.add(this.iconPause);
            this._layer.add(this.guiPause);
            Global.gameUI = this;
        }

        public virtual void setUIButtonsVisible(bool visible, Callback callback)
        {
            this.iconPause.setVisible(visible);
            if (callback != null)
                callback.onSuccess(null);
        }

        public virtual void showCoverView(Callback callback)
        {
            if (callback != null)
                callback.onSuccess(null);
        }

        public virtual void skipCoverView(Callback callback)
        {
            if (callback != null)
                callback.onSuccess(null);
        }

        public virtual void skip(bool byUser)
        {
        }

        public virtual void setFinishInterface()
        {
        }
    }
}
