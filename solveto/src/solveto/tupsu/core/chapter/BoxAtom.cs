using org.jbox2d.collision.shapes;
using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;
using solveto.tupsu.core.game.entities;

namespace solveto.tupsu.core.chapter
{
    /// <summary>
    /// A box of the chapter world, given in pixels by its top left corner and size; centerPoint
    /// is the offset from that corner to its centre, where its static body goes.
    /// </summary>
    public class BoxAtom : Atom
    {
        public Vec2 centerPoint;

        public BoxAtom(Json.Object json, ChapterWorld world)
        {
            this.w = (float)json.getNumber("w");
            this.h = (float)json.getNumber("h");
            this.centerPoint = new Vec2(this.w / 2, this.h / 2);
        }

        /// <summary>The box's static body; x and y are its centre by then.</summary>
        internal void createBody(World world)
        {
            float px = PhysWorld.pxInPhysUnit;
            BodyDef def = new BodyDef();
            def.position.set(this.x / px, this.y / px);
            PolygonShape shape = new PolygonShape();
            shape.setAsBox(this.w / 2 / px, this.h / 2 / px);
            world.createBody(def).createFixture(shape, 0);
        }
    }
}
