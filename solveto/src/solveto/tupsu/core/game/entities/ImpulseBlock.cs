/*
 * A static block that pushes players. initEntityLayer builds the block's box and force from JSON,
 * setPlayer registers players, and each update applies the force to every registered player whose
 * body position, converted to pixels, lies inside the box. setPlayer and update need
 * initEntityLayer to have run, because the player list is created there.
 */
namespace solveto.tupsu.core.game.entities {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using GroupLayer = playn.core.GroupLayer;
   using Layer = playn.core.Layer;
   using Surface = playn.core.Surface;
   using Vec2 = org.jbox2d.common.Vec2;
   using Logger = java.util.logging.Logger;
   
    public class ImpulseBlock : StaticBlock {
       public static string TYPE;
       
       /// <summary>
       /// players, rect and force are per-block state.
       /// </summary>
       private java.util.List players;
       
       private Rectangle rect;
       
       private Vec2 force;
       
       public static void InitStatics() {
       }
       
       /// <summary>
       /// The block's rect is its own box; its force (physics units) comes from "fx" and "fy",
       /// upward by default.
       /// </summary>
       public override void initEntityLayer(ViewWorld viewWorld, playn.core.Json.Object json) {
          base.initEntityLayer(viewWorld, json);
          // The box starts half its size left of and above x,y, so with x 100 and ow 40 its left
          // edge is at 80.
          this.rect = new Rectangle(this.x - this.ow / 2, this.y - this.oh / 2, this.ow, this.oh);
          // A missing fx gives 0 and a missing fy gives -20, so a block with neither key pushes
          // with (0, -20).
          this.force = new Vec2(json.containsKey("fx") ? (float)json.getNumber("fx") : 0, json.containsKey("fy") ? (float)json.getNumber("fy") : -20);
          this.players = new java.util.ArrayList();
       }
       
       /// <summary>
       /// A player the block pushes while it is inside the rect.
       /// </summary>
       public virtual void setPlayer(Player playerEntity) {
          // Duplicates are not checked, so a player added twice is pushed twice per update.
          this.players.add(playerEntity);
       }
       
       public virtual void applyForce(Player playerEntity) {
          // The force is applied at the body's center, so it pushes the body without adding spin.
          playerEntity.getPBody().applyForceToCenter(this.force);
       }
       
       static ImpulseBlock() {
          TYPE = "x_impulse";
       }
       
       public override void cullEntity(Rectangle camera) {
       }
       
       public override void paint(Surface surface, float a) {
       }
       
       public override void update(float delta) {
          for (int i = 0; i < this.players.size(); i++) {
             Player p = (Player)this.players.get(i);
             Vec2 pos = p.getPBody().getPosition();
             // Body positions are in physics units and are scaled by PhysWorld.pxInPhysUnit before
             // they are tested against the pixel box. Every side of the box is inclusive.
             float px = pos.x * PhysWorld.pxInPhysUnit, py = pos.y * PhysWorld.pxInPhysUnit;
             if (px >= this.rect.x1 && px <= this.rect.x2 && py >= this.rect.y1 && py <= this.rect.y2)
                this.applyForce(p);
          }
       }
   }
}
