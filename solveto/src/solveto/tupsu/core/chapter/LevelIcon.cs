/*
 * Builds the layers for one level's icon on the level map, taking its place and label from a JSON
 * object and its lock state, stars and level number from a LevelInfo record. createIcon creates
 * the layers, so layer(), destroyInfoLayer and the star drawing only have something to work on
 * after it has run. For an open level, a pointer listener on the group sends taps to
 * LevelView.ClickIcon with the level number. animate passes an easing object that holds this icon
 * to EasingUtils.ease.
 */
using System;
using System.Runtime.CompilerServices;
using playn.core;
using solveto.tupsu.core.game;
using solveto.tupsu;
using solveto.tupsu.core;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;

namespace solveto.tupsu.core.chapter {
    [Implements(new string[]{ "solveto.tupsu.core.EasingUtils$EasingFunction" })]
    internal sealed class LevelIconAnimateEase : java.lang.Object, EasingUtils.EasingFunction {
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal LevelIcon Icon;
        internal LevelIconAnimateEase(LevelIcon li) {
            Icon = li;
        }
        public void function() {
        }
        public void update(float ease) {
        }
    }

    public class LevelIcon : java.lang.Object {
        private string fontFamily;
        public Json.Object levelObj;
        private LevelData.LevelInfo info;
        private GroupLayer groupLayer;
        private ImageLayer iconLayer;
        private float iconLayerScale;
        private GroupLayer starsLayer;
        private ImageLayer infoLayer;
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 107, 66, 108, 109, 109, 109, 122, 121, 127, 2, 109})]
        private void addStar(int index, float size) {
            // Stars sit side by side in a row just above the icon's top edge: star i goes to (i ×
            // size, −size), so with size 24 the third star (index 2) lands at (48, −24);
            // starsLayer must already exist, which createIcon ensures.
            ImageLayer star = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/level_star.png"));
            star.setSize(size, size);
            star.setTranslation(index * size, -size);
            starsLayer.add(star);
        }
        public LevelIcon(Json.Object levelObj, LevelData.LevelInfo info) {
            // Each field is nulled and then assigned at once, so both end up holding the arguments
            // as passed. Passing null leaves them null.
            this.levelObj = null;
            this.levelObj = levelObj;
            this.info = null;
            this.info = info;
            // The font family is fixed for every icon and is not taken from levelObj.
            fontFamily = "Open Sans";
        }
        /// <summary>
        /// Each call makes new layers and overwrites groupLayer, iconLayer and starsLayer, and
        /// infoLayer too for an open level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 132, 129, 68, 105, 236, 70, 113, 142, 183, 114, 114, 114, 159, 8, 123, 147, 123, 127, 8, 121, 111, 121, 111, 127, 4, 154, 156, 127, 29, 111, 191, 3, 123, 123, 111, 122, 111, 127, 6, 154, 113, 114, 110, 110, 135, 113, 102, 46, 182, 127, 20, 210, 249, 99})]
        public virtual void createIcon(ViewWorld viewWorld, bool calledByLevelView) {
            // A locked level shows the lock; an open one its icon, its stars and its number.
            groupLayer = PlayN.graphics().createGroupLayer();
            iconLayer = PlayN.graphics().createImageLayer(PlayN.assets().getImage(info.locked ? "images/level_lock.png" : "images/level_icon.png"));
            iconLayerScale = 1f;
            groupLayer.add(iconLayer);
            starsLayer = PlayN.graphics().createGroupLayer();
            // The star count comes straight from info.stars, so 0 or a negative count draws no
            // stars.
            for (int i = 0; i < info.stars; i++) {
                addStar(i, 24f);
            }
            groupLayer.add(starsLayer);
            if (!info.locked) {
                // A wrap width of float.MaxValue keeps the description on one line.
                TextFormat format = new TextFormat(new Font(fontFamily, Font.Style.BOLD, 20f), float.MaxValue, TextFormat.Alignment.CENTER);
                TextLayout text = PlayN.graphics().layoutText(getDescription(), format);
                // The canvas is sized to the laid-out text, and the text is painted white from its
                // top-left corner.
                CanvasImage number = PlayN.graphics().createImage(text.width(), text.height());
                number.canvas().setFillColor(unchecked((int)0xFFFFFFFF));
                number.canvas().fillText(text, 0, 0);
                infoLayer = PlayN.graphics().createImageLayer(number);
                infoLayer.setTranslation(30f, 30f);
                groupLayer.add(infoLayer);
                // The listener keeps the level number as it is now; locked icons get no listener
                // and so ignore taps.
                groupLayer.addListener(new IconListener(viewWorld, info.level));
            }
            // On the level map the icon stands at its grid place and the map adds it to its own layer.
            groupLayer.setTranslation(getX() * 100f, getY() * 100f);
            if (!calledByLevelView) {
                viewWorld.layer().add(groupLayer);
            }
        }

        internal GroupLayer layer() {
            return groupLayer;
        }

        /// <summary>
        /// The position, description and score are read from levelObj on each call, and the numbers
        /// are cast to float.
        /// </summary>
        public virtual float getX() {
            return (float)levelObj.getNumber("x");
        }

        public virtual float getY() {
            return (float)levelObj.getNumber("y");
        }

        public virtual string getDescription() {
            return levelObj.getString("description");
        }

        /// <summary>
        /// This score comes from the JSON object, not from the record's score field.
        /// </summary>
        public virtual float getScore() {
            return (float)levelObj.getNumber("score");
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void destroyInfoLayer() {
            // The null check makes repeated calls harmless; after this the icon shows no level
            // number until createIcon runs again.
            if (infoLayer != null) {
                infoLayer.destroy();
                infoLayer = null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void animate(float animtime) {
            EasingUtils.ease(new LevelIconAnimateEase(this), animtime);
        }

        /// <summary>
        /// A tap on an open icon hands its level to the level map.
        /// </summary>
        private sealed class IconListener : Pointer.Adapter {
            private readonly ViewWorld view;
            private readonly int level;

            internal IconListener(ViewWorld view, int level) {
                this.view = view;
                this.level = level;
            }

            public override void onPointerEnd(Pointer.Event @event) {
                // The view must be a LevelView, or the cast throws; the tap's own x and y are
                // passed along with the level.
                LevelView.ClickIcon((LevelView)view, level, @event.x(), @event.y());
            }
        }
    }
}
