namespace solveto.tupsu.core.game.entities {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using GroupLayer = playn.core.GroupLayer;
   using Layer = playn.core.Layer;
   using Surface = playn.core.Surface;
   using Vec2 = org.jbox2d.common.Vec2;
   using Logger = java.util.logging.Logger;
   
    /// <summary>
    /// Static block that applies force to a Player.
    /// </summary>
    public class ImpulseBlock : StaticBlock {
       /// <summary>
       /// TYPE is static and shared by every ImpulseBlock.
       /// </summary>
       public static string TYPE;
       
       /// <summary>
       /// plist, rect and force are per-block state.
       /// </summary>
       private java.util.List plist;
       
       private Rectangle rect;
       
       private Vec2 force;
       
       public static void InitStatics() {
       }
       
       public virtual void applyForce(Player playerEntity) {
       }
       
       static ImpulseBlock() {
       }
       
       public override void cullEntity(Rectangle camera) {
       }
       
       public override void paint(Surface surface, float a) {
       }
       
       public override void update(float delta) {
       }
   }
}
