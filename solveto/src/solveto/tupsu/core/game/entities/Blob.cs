using System;
using System.Runtime.CompilerServices;
using playn.core;
using org.jbox2d.dynamics.contacts;
using org.jbox2d.common;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;

namespace solveto.tupsu.core.game.entities {
    public class Blob : Entity {
        public static string TYPE; public static void InitBlobStatics () { }
        /// <summary>
        /// How fast a blob moves, in pixels a millisecond.
        /// </summary>
        public const float SPEED = 0.05f;
        /// <summary>
        /// dx and dy are the working direction. They can change at run time while initial_dx and
        /// initial_dy keep the starting values.
        /// </summary>
        private float dx;
        private float dy;
        private float initial_dx;
        private float initial_dy;
        // The player's body position: the body's own vector, refreshed as the world reads it each
        // step.
        private Vec2 playerPos;
        /// <summary>
        /// goingDown and hide are independent flags. A blob can be hidden whichever direction it is
        /// moving.
        /// </summary>
        private bool goingDown;
        private bool hide;
        private float cx;
        private float cy;
        private Vec2 position;
        private ImageSprite sprite;
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 100, 98, 114})]
        public virtual void setPlayer(Player playerEntity) {
            this.playerPos = playerEntity.getPBody().getPosition();
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 134, 130, 127, 0, 126, 108, 108, 184, 109, 109})]
        private void initDirectionVec() {
            // Up the blob's own axis, at its speed in pixels a millisecond.
            this.dx = (float)System.Math.Sin(this.angle) * SPEED;
            this.dy = -(float)System.Math.Cos(this.angle) * SPEED;
            this.initial_dx = this.dx;
            this.initial_dy = this.dy;
        }
        /// <summary>
        /// The float argument comes alongside the hidden flag, so hiding can carry an extra value
        /// besides on or off.
        /// </summary>
        [LineNumberTable(new byte[]{159, 116, 129, 68, 108, 130, 113, 113, 104})]
        public virtual void setHidden(bool hidden, float speedFactor) {
            // speedFactor scales the speed the blob moves at from now on; a hidden blob goes back down
            // into its hole.
            this.hide = hidden;
            this.dx = this.initial_dx * speedFactor;
            this.dy = this.initial_dy * speedFactor;
            if (hidden)
                this.goingDown = true;
        }
        [LineNumberTable(new byte[]{159, 108, 130, 116, 116, 123, 104, 130, 104, 104, 136})]
        private void goDown(float delta) {
            this.position.x -= this.dx * delta;
            this.position.y -= this.dy * delta;
            // Back in the hole (past it along the direction): it turns up again.
            if ((this.position.x - this.cx) * this.initial_dx + (this.position.y - this.cy) * this.initial_dy <= 0) {
                this.position.set(this.cx, this.cy);
                this.goingDown = false;
            }
        }
        [LineNumberTable(new byte[]{159, 105, 162, 116, 148, 124, 130, 104, 136})]
        private void goUp(float delta) {
            this.position.x += this.dx * delta;
            this.position.y += this.dy * delta;
            // Out by its height: it turns down again.
            if (this.position.sub(new Vec2(this.cx, this.cy)).length() >= this.oh)
                this.goingDown = true;
        }
        [LineNumberTable(new byte[]{159, 138, 71, 43})]
        static Blob() {
            // This type tag is assigned in the static constructor. It must match whatever tag the
            // level data uses for blobs.
            TYPE = "x_blob";
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 131, 162, 233, 75, 159, 0})]
        public override void initEntityLayer(ViewWorld viewWorld, Json.Object json) {
            base.initEntityLayer(viewWorld, json);
            // The image is a strip of two frames, played in turn.
            this.sprite = new ImageSprite(PlayN.assets().getImage(json.getString("image")), this.ow, this.oh, 2);
            this.sprite.playAnimation(2, 250, true);
            this.cx = this.x;
            this.cy = this.y;
            this.position = new Vec2(this.x, this.y);
            this.initDirectionVec();
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 120, 130, 105, 104, 109, 116, 116, 104, 110, 114, 104, 136})]
        public override void paint(Surface surface, float a) {
            if (this.hide && !this.goingDown)
                return;
            surface.saveTx();
            surface.translate(this.position.x - this.ow / 2, this.position.y - this.oh / 2);
            this.sprite.paint(surface, a);
            surface.restoreTx();
        }
        /// <summary>
        /// Goes up and down out of its hole; while the player is within 128 pixels it hides, and
        /// it comes out again, slower, once the player has gone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 113, 98, 111, 143, 110, 113, 114, 113, 143, 205, 105, 139, 137})]
        public override void update(float delta) {
            this.sprite.update(delta);
            if (this.playerPos != null) {
                float px = this.playerPos.x * PhysWorld.pxInPhysUnit - this.cx, py = this.playerPos.y * PhysWorld.pxInPhysUnit - this.cy;
                bool near = px * px + py * py < 128 * 128;
                if (near != this.hide)
                    this.setHidden(near, near ? 2f : 0.5f);
            }
            if (this.goingDown)
                this.goDown(delta);
            else if (!this.hide)
                this.goUp(delta);
        }
    }
}
