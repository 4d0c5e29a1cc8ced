using System;
using System.Linq;
namespace solveto.tupsu.core.game {
    using solveto.tupsu.core.game.entities;
    using java.lang;
    using java.util;
    using org.jbox2d.callbacks;
    using org.jbox2d.collision;
    using org.jbox2d.common;
    using org.jbox2d.dynamics;
    using org.jbox2d.dynamics.contacts;
    using org.jbox2d.dynamics.joints;
    using playn.core;
    using playn.core.util;
    using Rectangle = solveto.tupsu.core.Rectangle;
    /// <summary>
    /// The egg shell class.
    /// </summary>
    public abstract class GameEggShell : DynamicBlock, PhysicsEntity.HasContactListener {
        /// <summary>
        /// Called from contact() only when the touching entity is a Player, and receives that
        /// player's body position.
        /// </summary>
        abstract public void hatchPlayerEvent(Vec2 pos);

        /// <summary>
        /// Is the egg in the level (fading in) or hatched (fading out).
        /// </summary>
        private bool isBorn;

        /// <summary>
        /// Alpha used for destroying the object when closed
        /// </summary>
        private float alpha;

        /// <summary>
        /// Viewworld object for accessing the other classes
        /// </summary>
        private ViewWorld _viewWorld;

        /// <summary>
        /// physical world
        /// </summary>
        private World world;

        /// <summary>
        /// a joint to join left and right shell together
        /// </summary>
        private Joint joint;

        /// <summary>
        /// left shell body and its elements
        /// </summary>
        private Body leftShellBody;

        /// <summary>
        /// right shell body and its elements
        /// </summary>
        private Body rightShellBody;

        /// <summary>
        /// left shell image
        /// </summary>
        private Image image_l;

        /// <summary>
        /// right shell image    
        /// </summary>
        private Image image_r;

        /// <summary>
        /// position of the left shell body
        /// </summary>
        private Vec2 posl;

        /// <summary>
        /// position of the right shell body
        /// </summary>
        private Vec2 posr;

        /// <summary>
        /// Static hooks that let the nested runnables reach private members of the shell.
        /// </summary>
        internal static void ReleaseShell(GameEggShell ges) {
            ges.destroyObject();
        }

        internal static void SetShellAlpha(GameEggShell ges, float alpha) {
            ges.alpha = alpha;
        }

        /// <summary>
        /// overrided method from dynamicblock. we didnt use culling
        /// </summary>
        /// <param name="camera">Camera</param>
        public override void cullEntity(Rectangle camera) {
            // Do nothing
        }

        /// <summary>
        /// eggshell contact method required for the userdata settings and for the destroying egg contact event
        /// </summary>
        /// <param name="other">object</param>
        /// <param name="c">contact event</param>
        public virtual void contact(PhysicsEntity other, Contact c) {
            // Only bodies whose user data equals 6 or 11 break the shell. Anything else, including
            // null user data, returns here and leaves it intact.
            if (!Integer.valueOf(Player.USER_DATA).equals(other.getPBody().getUserData())
                && !Integer.valueOf(11).equals(other.getPBody().getUserData())) {
                return;
            }
            // Only a Player fires the hatch event, but any other qualifying body still breaks the
            // shell.
            if (other is Player) {
                hatchPlayerEvent(other.getPBody().getPosition());
            }

            PlayN.log().debug(other.getPBody().isDestroyed() + " - " + other.getPBody().getUserData());
            // Disables the contact for the current step only, so the touching body is not pushed
            // back by the shell it is breaking.
            c.setEnabled(false);
            this.isBorn = false;
            // Each field is cleared after its destroy, so a later contact call skips that field.
            if (this.leftShellBody != null) {
                world.destroyBody(this.leftShellBody);
                this.leftShellBody = null;
            }
            if (this.rightShellBody != null) {
                world.destroyBody(this.rightShellBody);
                this.rightShellBody = null;
            }

            // Layer and entity removal is deferred through invokeLater rather than done inside
            // this contact callback.
            eggEndAnimation(); // finish up by destroying the whole object

            Json.Object jsonObject = json(); // edit json
            // An "alpha" object in the shell's data gets target 0 and time 600.
            if (jsonObject.getObject("alpha") != null) {
                jsonObject.getObject("alpha").put("target", new Float(0));
                jsonObject.getObject("alpha").put("time", new Float(600));
            }

            // The contact's two bodies are handed to the level functionality after the shell
            // bodies are gone.
            _viewWorld.levelData().functionality().addContactClosure(c.m_fixtureA.getBody(),
                                                                     c.m_fixtureB.getBody());
        }


        /// <summary>
        /// Egg shell animation end method
        /// </summary>
        private void eggEndAnimation() {
            // Removal happens in two deferred stages: the first hides the shell, and the second
            // removes it one invokeLater pass later.
            PlayN.invokeLater(new EggEndRunnable(this));
        }

        /// <summary>
        /// Removes the egg shell layer and entity from the level.
        /// </summary>
        private void destroyObject() {
            // destroy the layer
            layer().destroy();
            _viewWorld.levelData().entityList().remove(this);
        }

        /// <summary>
        /// Initializes the shell images, bodies and the joint between the two halves.
        /// </summary>
        /// <param name="viewWorld">the virtual view between the player and camera</param>
        /// <param name="json">the json object</param>
        public override void initEntityLayer(ViewWorld viewWorld, Json.Object json) {
            _viewWorld = viewWorld;
            initEntityLayer(viewWorld, json, EntityLayers.KEY_LAYER);
            this.isBorn = true;

            // A missing image_l or image_r entry leaves that image null.
            this.image_l = json.getObject("image_l") != null ? PlayN.assets().getImage(json.getObject("image_l").getString("file")) : null; // PAPER left
            this.image_r = json.getObject("image_r") != null ? PlayN.assets().getImage(json.getObject("image_r").getString("file")) : null; // PAPER right
            this.world = _viewWorld.levelData().world();
            double? x1, y1;
            double? x2, y2;
            // The ternary is |width/32|. With width 64: x1 = (-32 - 2)/32 = -1.0625, y1 = (-2 -
            // 2)/32 = -0.125, x2 = x1, y2 = (2 + 2 + .03)/32 ≈ 0.126.
            x1 = (-width() / 2 - (((width() / 32)) >= 0 ? ((width() / 32)) : ((-(width() / 32))))) / 32;
            y1 = (-width() / 32 - (((width() / 32)) >= 0 ? ((width() / 32)) : ((-(width() / 32))))) / 32;
            x2 = (-width() / 2 - (((width() / 32)) >= 0 ? ((width() / 32)) : ((-(width() / 32))))) / 32;
            y2 = (+width() / 32 + (((width() / 32)) >= 0 ? ((width() / 32)) : ((-(width() / 32)))) + .03) / 32;
            posl = new Vec2(
                position().dx + (float)(x1),
                position().dy + (float)(y1)
                );
            // Subtracting x2 mirrors posl across the entity position. With width 64, posl.x = dx -
            // 1.0625 and posr.x = dx + 1.0625.
            posr = new Vec2(
                position().dx - (float)(x2),
                position().dy - (float)(y2)
                );

            this.leftShellBody = base.getPBody();
            this.rightShellBody = base.getPBody();
            ImageLayer layerR = PlayN.graphics().createImageLayer(image_r);
            ImageLayer layerL = PlayN.graphics().createImageLayer(image_l);
            // Both halves are drawn at twice the entity size and placed at the same point.
            layerR.setSize(width() * 2, height() * 2);
            layerL.setSize(width() * 2, height() * 2);

            layer().addAt(layerR, (float)(position().dx - 1.0), (float)(position().dy - 1.0));
            layer().addAt(layerL, (float)(position().dx - 1.0), (float)(position().dy - 1.0));

            PlayN.log().debug("" + (1 / 32f * width()));

            rightShellBody.setType(BodyType.DYNAMIC);
            leftShellBody.setType(BodyType.DYNAMIC);


            WeldJointDef jointDef = new WeldJointDef();
            // The two anchors mirror each other on x. With width 64 they are (4.015, 1) and
            // (-4.015, 1).
            jointDef.localAnchorA.set(width() / 16 + .015f, 1);
            jointDef.localAnchorB.set(-width() / 16 - .015f, 1);
            jointDef.bodyA = rightShellBody;
            jointDef.bodyB = leftShellBody;
            jointDef.type = JointType.WELD;
            // collideConnected keeps collisions between the welded bodies enabled.
            jointDef.collideConnected = true;
            jointDef.userData = 111;
            joint = world.createJoint(jointDef);

            PlayN.log().debug("egg sell: " + leftShellBody.getUserData() + " " + rightShellBody.getUserData());
            // Hooks this entity into the engine's contact listener, so contact() receives its
            // contacts.
            this.getPhysicsEngine().registerToContactListener(this);

        }

        /// <summary>
        ///  You can define enum fields and assign to entity values.
        /// </summary>
        /// <param name="uData">The old userdata value before it gets changed to enum value</param>
        public virtual void overrideUserData(string uData) {
            // do nothing now!
        }

        /// <summary>
        /// Overriden paint method
        /// </summary>
        /// <param name="surface">PlayN surface</param>
        /// <param name="a">Alpha</param>
        public override void paint(Surface surface, float a) {
        }

        /// <summary>
        /// update method that updates the object alpha
        /// </summary>
        /// <param name="delta">delta time</param>
        public override void update(float delta) {
            // Alpha moves by a fixed step per call and is not scaled by delta: +0.02 when isBorn,
            // otherwise -0.01. So 60 calls lower it by 0.6.
            layer().setAlpha(alpha = isBorn ? (alpha + .02f) : (alpha - .01f));
        }

        /// <summary>
        /// Hides the shell and schedules its removal
        /// </summary>
        private sealed class EggEndRunnable : Runnable {
            private readonly GameEggShell shell;

            internal EggEndRunnable(GameEggShell shell) {
                this.shell = shell;
            }

            public void run() {
                // The release is queued before the alpha is zeroed but runs on a later pass, so
                // the shell is hidden before it is removed.
                PlayN.invokeLater(new ReleaseRunnable(shell));

                shell.layer().setAlpha(0);
                SetShellAlpha(shell, 0);
            }
        }

        /// <summary>
        /// Removes the shell from the level
        /// </summary>
        private sealed class ReleaseRunnable : Runnable {
            private readonly GameEggShell shell;

            internal ReleaseRunnable(GameEggShell shell) {
                this.shell = shell;
            }

            public void run() {
                ReleaseShell(shell);
            }
        }
    }
}
