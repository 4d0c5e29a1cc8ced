/*
 * A static block with an eye that turns toward the player and ends the level on touch. initLayer
 * loads the eye and iris images and creates the look vectors, and update and paint both use them,
 * so initLayer has to run first. Once setPlayer has given it a player with a body, update moves
 * the iris offset toward a point on the eye's rim facing the player and tests whether the block
 * and the player overlap. paint draws the block, then the eye centred on it, then the iris shifted
 * by the current offset.
 */
using System.Runtime.CompilerServices;
using playn.core;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.joints;
using org.jbox2d.common;
using org.jbox2d.dynamics.contacts;
using solveto.tupsu.core.game;
using solveto.tupsu;
using solveto.tupsu.core;
using solveto.tupsu.core.image;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using java.lang;

namespace solveto.tupsu.core.game.entities {
    public class HostileBlock : StaticBlock {
        public static string TYPE; public static void InitHostileStatics () { }
        private Player player;
        /// <summary>
        /// Where the iris should go: an offset from the eye's centre, recomputed each update.
        /// </summary>
        private Vec2 lookatNext;
        /// <summary>
        /// Where the iris is now, in pixels from the eye's centre; paint uses it, and each update
        /// moves it toward lookatNext.
        /// </summary>
        private Vec2 lookat;
        /// <summary>
        /// Scratch vector for the step from lookat to lookatNext, reused on every update.
        /// </summary>
        private Vec2 lookVec;
        private Image eyeBall;
        internal float eyeW;
        internal float eyeH;
        internal float oeyeW;
        internal float oeyeH;
        private Image iris;
        internal float irisW;
        internal float irisH;
        internal float oirisW;
        internal float oirisH;
        [LineNumberTable(new byte[]{159, 131, 162, 104})]
        public virtual void setPlayer(Player player) {
            this.player = player;
        }
        [LineNumberTable(new byte[]{159, 138, 167, 43})]
        static HostileBlock() {
            TYPE = "l_block";
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 122, 98, 113, 116, 116, 117, 181, 113, 116, 116, 117, 149})]
        public override void initLayer(ViewWorld viewWorld) {
            // The eye and its iris at their images' sizes, looking straight ahead.
            this.eyeBall = PlayN.assets().getImage("images/level/eye.png");
            this.oeyeW = this.eyeW = this.eyeBall.width();
            this.oeyeH = this.eyeH = this.eyeBall.height();
            this.iris = PlayN.assets().getImage("images/level/iris.png");
            this.oirisW = this.irisW = this.iris.width();
            this.oirisH = this.irisH = this.iris.height();
            this.lookat = new Vec2();
            this.lookatNext = new Vec2();
            this.lookVec = new Vec2();
        }
        /// <summary>
        /// The block, its eye in the middle, and the iris moved toward where the eye looks.
        /// </summary>
        [LineNumberTable(new byte[]{159, 108, 130, 104, 116, 141, 127, 7, 159, 7, 104, 159, 1, 127, 7, 104, 104})]
        public override void paint(Surface surface, float a) {
            base.paint(surface, a);
            surface.drawImage(this.eyeBall, this.x - this.eyeW / 2, this.y - this.eyeH / 2, this.eyeW, this.eyeH);
            surface.drawImage(this.iris, this.x + this.lookat.x - this.irisW / 2, this.y + this.lookat.y - this.irisH / 2, this.irisW, this.irisH);
        }
        /// <summary>
        /// The eye turns toward the player, a tenth of a second behind it. A player touching the
        /// block loses the level.
        /// </summary>
        [LineNumberTable(new byte[]{159, 103, 98, 105, 127, 8, 109, 183, 127, 19, 127, 19, 114, 109, 146, 113, 124, 188})]
        public override void update(float delta) {
            // Until a player with a body is set, the eye holds still and the block cannot end the
            // level.
            if (this.player == null || this.player.getPBody() == null)
                return;
            Vec2 p = this.player.getPBody().getPosition();
            // The player's body position is in physics units; scaling it gives pixels, relative to
            // the block's centre.
            float px = p.x * PhysWorld.pxInPhysUnit - this.x, py = p.y * PhysWorld.pxInPhysUnit - this.y;
            float dist = (float)System.Math.Sqrt(px * px + py * py);
            // How far the iris centre may move and still stay inside the eye: for example, an eye
            // 40 wide and an iris 16 wide give a reach of 12.
            float reach = (this.eyeW - this.irisW) / 2;
            // The dist > 0 guard avoids a division by zero; a player exactly on the centre gives a
            // target of (0, 0).
            this.lookatNext.set(dist > 0 ? px / dist * reach : 0, dist > 0 ? py / dist * reach : 0);
            this.lookVec.set(this.lookatNext.x - this.lookat.x, this.lookatNext.y - this.lookat.y);
            // Closes delta/100 of the gap: with delta 16, 16% of the way; with delta 100 or more,
            // the iris jumps straight to the target.
            this.lookat.addLocal(this.lookVec.mulLocal(System.Math.Min(1f, delta / 100f)));
            // Box overlap on half the summed sizes plus a 2-pixel margin; a block 64 wide and a
            // player 32 wide touch when |px| ≤ 50. The test is skipped once the player is dead or
            // has reached the finish.
            if (RenderState.alive && !RenderState.finishReached
                && System.Math.Abs(px) <= (this.ow + this.player.width()) / 2 + 2
                && System.Math.Abs(py) <= (this.oh + this.player.height()) / 2 + 2) {
                // Clearing alive first keeps later updates from calling finishEvent again while
                // alive stays false.
                RenderState.alive = false;
                this.player.finishEvent(false);
            }
        }
    }
}
