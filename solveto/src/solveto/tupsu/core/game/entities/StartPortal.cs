/*
 * An Atom sized to w by h pixels through the image-relative factors passed to the base. setScale
 * applies a new scale to the layer and records it in sxy, which is 1 right after construction.
 * paint and culling are empty overrides.
 */
namespace solveto.tupsu.core.game.entities {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using ImageLayer = playn.core.ImageLayer;
   using Surface = playn.core.Surface;
   
    public class StartPortal : Atom {
       private float sxy;
       
       
       public virtual void setScale(float scale) {
          this.sxy = scale;
          this.layer.setScale(scale);
       }
       
       
       public StartPortal(ViewWorld viewWorld, playn.core.Image image, float w, float h) : base(viewWorld, image, w / image.width(), (h / image.height())) {
          this.sxy = 1f;
       }
       
       
       public override void paint(Surface surface, float a) {
       }
       
       
       public override void cullEntity(Rectangle camera) {
       }
    }
}
