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
        private void addStars(int index, float size) {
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
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 132, 129, 68, 105, 236, 70, 113, 142, 183, 114, 114, 114, 159, 8, 123, 147, 123, 127, 8, 121, 111, 121, 111, 127, 4, 154, 156, 127, 29, 111, 191, 3, 123, 123, 111, 122, 111, 127, 6, 154, 113, 114, 110, 110, 135, 113, 102, 46, 182, 127, 20, 210, 249, 99})]
        public virtual void createIcon(ViewWorld viewWorld, bool calledByLevelView) {
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void destroyInfoLayer() {
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void animate(float animtime) {
        }
    }
}
