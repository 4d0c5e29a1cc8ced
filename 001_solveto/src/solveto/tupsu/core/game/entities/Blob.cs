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
        /// dx and dy are the working direction. They can change at run time while initial_dx and
        /// initial_dy keep the starting values.
        /// </summary>
        private float dx;
        private float dy;
        private float initial_dx;
        private float initial_dy;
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
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 134, 130, 127, 0, 126, 108, 108, 184, 109, 109})]
        private void initDirectionVec() {
        }
        /// <summary>
        /// The float argument comes alongside the hidden flag, so hiding can carry an extra value
        /// besides on or off.
        /// </summary>
        [LineNumberTable(new byte[]{159, 116, 129, 68, 108, 130, 113, 113, 104})]
        public virtual void setHidden(bool b, float f) {
        }
        [LineNumberTable(new byte[]{159, 108, 130, 116, 116, 123, 104, 130, 104, 104, 136})]
        private void goDown(float delta) {
        }
        [LineNumberTable(new byte[]{159, 105, 162, 116, 148, 124, 130, 104, 136})]
        private void goUp(float delta) {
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
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 120, 130, 105, 104, 109, 116, 116, 104, 110, 114, 104, 136})]
        public override void paint(Surface surface, float a) {
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 113, 98, 111, 143, 110, 113, 114, 113, 143, 205, 105, 139, 137})]
        public override void update(float delta) {
        }
    }
}
