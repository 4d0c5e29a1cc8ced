/*
 * Builds a block for a level from its JSON: a dynamic box body sized from pixels into physics
 * units, and a group layer holding its optional image, added to one of the level's entity layers.
 * The three-argument initEntityLayer sets the body, layer and world, so the other members depend
 * on it having run. updateLayer then copies the body's position, scaled back to pixels, and its
 * angle onto the layer, keeping the previous angle as well. shutdown destroys only the layer.
 */
using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;

namespace solveto.tupsu.core.game.entities
{
    /// <summary>
    /// An entity with a dynamic body in the level's world, drawn in its own group layer that
    /// follows the body. Sizes are in pixels, the body in physics units (PhysWorld.pxInPhysUnit).
    /// </summary>
    public class DynamicBlock : Entity, PhysicsEntity
    {
        /// <summary>
        /// Null until initEntityLayer runs; until then updateLayer returns early and position()
        /// would throw.
        /// </summary>
        protected internal Body body;
        protected internal GameWorld gameWorld;
        private Json.Object _json;
        private GroupLayer _layer;
        private BoxVertexLayer boxLayer;
        /// <summary>
        /// Body angle in radians as of the last updateLayer; prevRotation holds the angle from the
        /// call before.
        /// </summary>
        private float rotation;
        private float prevRotation;

        public DynamicBlock()
        {
        }

        public override void initEntityLayer(ViewWorld viewWorld, Json.Object json)
        {
            this.initEntityLayer(viewWorld, json, EntityLayers.KEY_LAYER);
        }

        /// <summary>Reads the entity, makes its body and puts its layer in the given level layer.</summary>
        public virtual void initEntityLayer(ViewWorld viewWorld, Json.Object json, int? layer)
        {
            this._json = json;
            this.gameWorld = (GameWorld)viewWorld;
            // A null layer index falls back to KEY_LAYER, the same as the two-argument overload.
            this.layerIndex = layer ?? EntityLayers.KEY_LAYER;
            this._layer = PlayN.graphics().createGroupLayer();
            base.initEntityLayer(viewWorld, json);
            this.body = this.createBody(viewWorld.levelData().world(), BodyType.DYNAMIC);
            if (json.containsKey("image"))
            {
                Image img = PlayN.assets().getImage(json.getString("image"));
                ImageLayer il = PlayN.graphics().createImageLayer(img);
                // The image is stretched to the entity's size and centred on its origin, so the
                // layer's translation (the body centre) centres it and rotation turns it about
                // that centre.
                il.setSize(this.width(), this.height());
                il.setOrigin(this.width() / 2, this.height() / 2);
                this._layer.add(il);
                // Made only when an image is given, so getLayer returns null for blocks without
                // one.
                this.boxLayer = new BoxVertexLayer(0, 0, this.width(), this.height());
                this.boxLayer.setPattern(img);
            }
            viewWorld.levelData().entityLayer(this.layerIndex).add(this._layer);
            // Places the layer at the body's starting pose right away rather than waiting for the
            // first update.
            this.updateLayer();
        }

        /// <summary>A box body of the entity's size at its position; its fixture carries the entity.</summary>
        internal Body createBody(World world, BodyType type)
        {
            float px = PhysWorld.pxInPhysUnit;
            BodyDef def = new BodyDef();
            def.type = type;
            // Pixels to physics units: with pxInPhysUnit at 32, x = 320 gives 10.
            def.position.set(this.x / px, this.y / px);
            def.angle = this.angle;
            Body b = world.createBody(def);
            PolygonShape shape = new PolygonShape();
            // setAsBox takes half extents, so a 64 by 32 pixel entity gives 32 and 16 pixels, each
            // divided by pxInPhysUnit.
            shape.setAsBox(this.width() / 2 / px, this.height() / 2 / px);
            FixtureDef fd = new FixtureDef();
            fd.shape = shape;
            fd.density = 1;
            fd.friction = 0.3f;
            // The fixture carries the entity so that contact handling can map a fixture back to
            // its entity.
            fd.userData = this;
            b.createFixture(fd);
            int kind;
            // A numeric userData string becomes the body's user data; for example, "6" gives 6.
            // Null or non-numeric text leaves the body's user data unset.
            if (this.userData != null && int.TryParse(this.userData, out kind))
                b.setUserData(kind);
            return b;
        }

        internal void updateLayer()
        {
            if (this.body == null || this._layer == null)
                return;
            Vec2 p = this.body.getPosition();
            this.prevRotation = this.rotation;
            this.rotation = this.body.getAngle();
            // Body position is in physics units, so it is scaled back to pixels for the layer.
            this._layer.setTranslation(p.x * PhysWorld.pxInPhysUnit, p.y * PhysWorld.pxInPhysUnit);
            this._layer.setRotation(this.rotation);
        }

        public virtual Body getPBody()
        {
            return this.body;
        }

        public virtual java.util.List getAllFixtures()
        {
            return Entity.fixturesOf(this.body);
        }

        public virtual float width()
        {
            return this.ow;
        }

        public virtual float height()
        {
            return this.oh;
        }

        /// <summary>The body's position in physics units.</summary>
        public virtual Position position()
        {
            // Returns a fresh copy in physics units, not pixels, so later steps do not change it.
            Vec2 p = this.body.getPosition();
            return new Position(p.x, p.y);
        }

        public virtual GroupLayer layer()
        {
            return this._layer;
        }

        public virtual Json.Object json()
        {
            return this._json;
        }

        public virtual GameWorld getPhysicsEngine()
        {
            return this.gameWorld;
        }

        public virtual VertexLayer getLayer()
        {
            return this.boxLayer;
        }

        public virtual float getRotation()
        {
            return this.rotation;
        }

        public virtual float getPrevRotation()
        {
            return this.prevRotation;
        }

        public override void shutdown()
        {
            // The body is left in the physics world; only the drawing is removed.
            if (this._layer != null)
                this._layer.destroy();
        }

        /// <summary>A position in physics units.</summary>
        public sealed class Position
        {
            public readonly float dx;
            public readonly float dy;

            public Position(float dx, float dy)
            {
                this.dx = dx;
                this.dy = dy;
            }
        }
    }
}
