/*
 * An Atom built from an image, with 0.5 passed to the base constructor. Its paint and initLayer
 * overrides have empty bodies, so those two steps do nothing for this entity.
 */
namespace solveto.tupsu.core.game.entities {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using ImageLayer = playn.core.ImageLayer;
   using Surface = playn.core.Surface;
   using Vec2 = org.jbox2d.common.Vec2;
   
    public class ShadowEntity : Atom {
       
       public override void paint(Surface surface, float a) {
       }
       
       
       public ShadowEntity(ViewWorld viewWorld, playn.core.Image image) : base(viewWorld, image, 0.5f) {
       }
       
       
       public override void initLayer(ViewWorld viewWorld) {
       }
    }
}
