using System.Runtime.CompilerServices;
using playn.core;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.joints;
using org.jbox2d.dynamics.contacts;
using org.jbox2d.common;
using org.jbox2d.collision;
using org.jbox2d.collision.shapes;
using IKVM.Attributes;
using java.io;
using java.util;

namespace solveto.tupsu.core.game.entities {
    /// <summary>
    /// The attribute records the Java interface name that IKVM maps onto
    /// PhysicsEntity.HasContactListener, so Java-side type checks see this class as a contact
    /// listener.
    /// </summary>
    [Implements(new string[]{ "solveto.tupsu.core.game.entities.PhysicsEntity$HasContactListener" })]
    public abstract class ActivatorBlock : StaticBlock, PhysicsEntity.HasContactListener {
        public static string TYPE; public static void InitActivatorStatics () { }
        private GameWorld gameWorld;
        private Player player;
        // Set from the player's touch until the expiry timer re-arms the activator.
        private bool pressed;
        // Each concrete activator supplies its own response here. The base class leaves what
        // happens on activation to subclasses.
        public abstract void activatorEvent();
        [LineNumberTable(new byte[]{159, 136, 103, 43})]
        static ActivatorBlock() {
            // This type tag is assigned once, when the class is first used. Any code that looks
            // entities up by TYPE must use the same string.
            TYPE = "x_activator";
        }
        [LineNumberTable(new byte[]{159, 127, 162, 104, 127, 3, 150, 103, 109, 119, 104, 103, 242, 74, 242, 72, 107, 171})]
        public virtual void contact(PhysicsEntity other, Contact c) {
            // Only the player presses it, and only while it is not pressed already. The press
            // timer fires the event; the expiry timer lets it be pressed again.
            if (pressed || other != player)
                return;
            pressed = true;
            TimerUtils.instance.addTimeoutFunc(0.1f, new ActivatorPressTimer(this));
            TimerUtils.instance.addTimeoutFunc(2f, new ActivatorExpiryTimer(this));
        }
        /// <summary>
        /// The press timer's step: the activator fires.
        /// </summary>
        internal void press() {
            activatorEvent();
        }
        /// <summary>
        /// The expiry timer's step: the activator can be pressed again.
        /// </summary>
        internal void expire() {
            pressed = false;
        }
        [LineNumberTable(101)]
        public override void initLayer(ViewWorld viewWorld) {
            gameWorld = (GameWorld)viewWorld;
        }
        [LineNumberTable(105)]
        public override void paint(Surface surface, float a) {
        }
        [LineNumberTable(109)]
        public override void cullEntity(Rectangle camera) {
        }
        [LineNumberTable(new byte[]{159, 114, 66, 104})]
        public virtual void setPlayer(Player playerEntity) {
            player = playerEntity;
        }
    }
}
