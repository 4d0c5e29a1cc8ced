using System.Runtime.CompilerServices;
using playn.core;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.joints;
using org.jbox2d.common;
using org.jbox2d.dynamics.contacts;
using solveto.tupsu.core.game;
using solveto.tupsu;
using solveto.tupsu.core;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using java.lang;

namespace solveto.tupsu.core.game.entities {
    public class HostileBlock : StaticBlock {
        /// <summary>
        /// TYPE is set in the static constructor below, not here. It is null until HostileBlock is
        /// first touched.
        /// </summary>
        public static string TYPE; public static void InitHostileStatics () { }
        private Player player;
        /// <summary>
        /// lookatNext, lookat and lookVec are separate fields, so the current look direction and
        /// the next target can differ between updates.
        /// </summary>
        private Vec2 lookatNext;
        private Vec2 lookat;
        private Vec2 lookVec;
        private Image eyeBall;
        internal float eyeW;
        internal float eyeH;
        /// <summary>
        /// The o-prefixed eye and iris sizes are stored alongside eyeW/eyeH and irisW/irisH, so a
        /// base size can be kept while the working size changes.
        /// </summary>
        internal float oeyeW;
        internal float oeyeH;
        private Image iris;
        internal float irisW;
        internal float irisH;
        internal float oirisW;
        internal float oirisH;
        [LineNumberTable(new byte[]{159, 131, 162, 104})]
        public virtual void setPlayer(Player player) {
        }
        [LineNumberTable(new byte[]{159, 138, 167, 43})]
        static HostileBlock() {
            // This type tag must stay distinct from the other entity tags, or entities of
            // different kinds could be confused when looked up by TYPE.
            TYPE = "l_block";
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 122, 98, 113, 116, 116, 117, 181, 113, 116, 116, 117, 149})]
        public override void initLayer(ViewWorld physWorld) {
        }
        [LineNumberTable(new byte[]{159, 108, 130, 104, 116, 141, 127, 7, 159, 7, 104, 159, 1, 127, 7, 104, 104})]
        public override void paint(Surface surface, float a) {
        }
        [LineNumberTable(new byte[]{159, 103, 98, 105, 127, 8, 109, 183, 127, 19, 127, 19, 114, 109, 146, 113, 124, 188})]
        public override void update(float delta) {
        }
    }
}
