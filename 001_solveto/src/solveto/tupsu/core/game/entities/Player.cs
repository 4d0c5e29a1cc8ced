using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;

namespace solveto.tupsu.core.game.entities
{
    /// <summary>
    /// The player: a round body (with a second, sensing fixture, so finish and collect blocks know
    /// it) whose user data is 6. A tap reverses the world's gravity; a drag throws the player.
    /// </summary>
    public class Player : DynamicBlock
    {
        public const int USER_DATA = 6;
        private LevelDocument _level;

        public Player()
        {
        }

        /// <summary>Makes the player's body at (x, y) pixels in the level.</summary>
        public virtual void create(GameWorld world, float x, float y)
        {
            Json.Object json = PlayN.json().parse("{\"x\":" + x.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",\"y\":" + y.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"w\":32,\"h\":32,\"visible\":true,\"userData\":\"6\",\"image\":\"images/player.png\"}");
            this._level = world.levelData();
            this.initEntityLayer(world, json, (int?)EntityLayers.PLAYER_LAYER);
            CircleShape sense = new CircleShape();
            sense.m_radius = this.width() / 2 / PhysWorld.pxInPhysUnit;
            FixtureDef fd = new FixtureDef();
            fd.shape = sense;
            fd.isSensor = true;
            fd.userData = this;
            this.body.createFixture(fd);
            this.body.setUserData(USER_DATA);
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

        /// <summary>Throws the player along a drag of (dx, dy) pixels.</summary>
        public virtual void push(float dx, float dy)
        {
            this.body.applyLinearImpulse(new Vec2(dx / PhysWorld.pxInPhysUnit * 0.5f, dy / PhysWorld.pxInPhysUnit * 0.5f), this.body.getWorldCenter());
        }

        /// <summary>The player reached the finish (true) or was lost (false).</summary>
        public virtual void finishEvent(bool b)
        {
        }
    }
}
