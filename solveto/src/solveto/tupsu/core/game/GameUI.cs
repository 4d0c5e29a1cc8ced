using playn.core;

namespace solveto.tupsu.core.game
{
    /// <summary>The base of the in-game interface: an arrow pointing at a part of it, and clearing it.</summary>
    public class GameUI : java.lang.Object
    {
        protected internal GroupLayer arrowLayer;

        /// <summary>Shows an arrow on the given side of the target layer.</summary>
        public virtual void pointArrow(string where, GroupLayer target)
        {
            this.clear();
            this.arrowLayer = PlayN.graphics().createGroupLayer();
            ImageLayer arrow = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/arrow.png"));
            arrow.setTranslation(Global.width / 2f, "above".Equals(where) ? -arrow.height() : target.transform().ty());
            this.arrowLayer.add(arrow);
            target.add(this.arrowLayer);
        }

        public virtual void clear()
        {
            if (this.arrowLayer != null)
            {
                this.arrowLayer.destroy();
                this.arrowLayer = null;
            }
        }
    }
}
