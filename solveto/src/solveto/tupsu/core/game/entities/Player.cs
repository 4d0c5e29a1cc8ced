using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;

namespace solveto.tupsu.core.game.entities
{
    /// <summary>
    /// The player: a round body (with a second, sensing fixture, so finish and collect blocks know
    /// it) whose user data is 6. A tap reverses the world's gravity; a drag from the player throws
    /// a rope to the drag's end, which pulls the player there.
    /// </summary>
    public class Player : DynamicBlock
    {
        public const int USER_DATA = 6;
        /// <summary>The speed of a rope's pull, in physics units a second.</summary>
        public const float PULL_SPEED = 15f;
        private LevelDocument _level;
        private int ropes;
        private Vec2 ropeEnd;
        private float ropeTime;
        private ImageLayer ropeLayer;
        // The rope's two ends, one where it was thrown from and one where it holds: each end's
        // node turns toward the other, so the thrown rope swings from level onto its line.
        private Constrain rope;
        private ConstrainNode ropeStart;
        private Vec2 ropeFrom;

        public Player()
        {
        }

        /// <summary>Makes the player's body at (x, y) pixels in the level.</summary>
        public virtual void create(GameWorld world, float x, float y)
        {
            Json.Object json = PlayN.json().createObject().put("x", x).put("y", y).put("w", 32).put("h", 32).put("visible", true)
                .put("userData", USER_DATA.ToString()).put("image", "images/level/player.png");
            this._level = world.levelData();
            this.initEntityLayer(world, json, EntityLayers.PLAYER_LAYER);
            CircleShape sense = new CircleShape();
            sense.m_radius = this.width() / 2 / PhysWorld.pxInPhysUnit;
            FixtureDef fd = new FixtureDef();
            fd.shape = sense;
            fd.isSensor = true;
            fd.userData = this;
            this.body.createFixture(fd);
            this.ropeLayer = PlayN.graphics().createImageLayer(PlayN.assets().getImage("images/level/rope.png"));
            this.ropeLayer.setOrigin(0, 2);
            this.ropeLayer.setVisible(false);
            this._level.playerLayer().add(this.ropeLayer);
        }

        public virtual LevelDocument level()
        {
            return this._level;
        }

        /// <summary>Turns the world's gravity upside down.</summary>
        public virtual void reverseGravityByPlayer()
        {
            World w = this._level.world();
            Vec2 g = w.getGravity();
            w.setGravity(new Vec2(g.x, -g.y));
        }

        /// <summary>The ropes the player may still throw in this level.</summary>
        public virtual void setRopes(int count)
        {
            this.ropes = count;
        }

        public virtual int ropesLeft()
        {
            return this.ropes;
        }

        /// <summary>
        /// Throws a rope to (x, y) pixels in the level, if one is left: until the player is there
        /// (or for 3 seconds at most) it is pulled straight at PULL_SPEED, then gravity has it.
        /// </summary>
        public virtual bool throwRope(float x, float y)
        {
            if (this.ropes <= 0)
                return false;
            this.ropes--;
            this.ropeEnd = new Vec2(x / PhysWorld.pxInPhysUnit, y / PhysWorld.pxInPhysUnit);
            this.ropeFrom = new Vec2(this.body.getPosition().x, this.body.getPosition().y);
            this.ropeStart = new ConstrainNode(this.ropeFrom, new Vec2(), 0);
            this.rope = new Constrain(this.ropeStart, new ConstrainNode(this.ropeEnd, new Vec2(), 0));
            this.ropeTime = 0;
            this.ropeLayer.setVisible(true);
            return true;
        }

        public virtual void dropRope()
        {
            this.ropeEnd = null;
            this.ropeLayer.setVisible(false);
        }

        public override void update(float delta)
        {
            base.update(delta);
            if (this.ropeEnd == null)
                return;
            Vec2 d = this.ropeEnd.sub(this.body.getPosition());
            float len = d.length();
            this.ropeTime += delta / 1000f;
            if (len < 0.25f || this.ropeTime > 3f)
            {
                this.body.setLinearVelocity(new Vec2());
                this.dropRope();
                return;
            }
            this.body.setAwake(true);
            this.body.setLinearVelocity(d.mul(System.Math.Min(PULL_SPEED, len * 10f) / len));
            Vec2 p = this.body.getPosition();
            this.ropeLayer.setTranslation(p.x * PhysWorld.pxInPhysUnit, p.y * PhysWorld.pxInPhysUnit);
            this.rope.iterate();
            this.ropeLayer.setRotation((float)System.Math.Atan2(this.ropeStart.pos.y - this.ropeFrom.y, this.ropeStart.pos.x - this.ropeFrom.x));
            this.ropeLayer.setWidth(len * PhysWorld.pxInPhysUnit);
        }

        /// <summary>The player reached the finish (true) or was lost (false).</summary>
        public virtual void finishEvent(bool reached)
        {
        }
    }
}
