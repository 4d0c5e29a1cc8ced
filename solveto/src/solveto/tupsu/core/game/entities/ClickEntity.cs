/*
 * An Atom sized to w by h pixels: the constructor passes w / image.width() and h / image.height()
 * to the base, so a 32-pixel-wide image asked for w 64 gives 2. setScale records the scale and
 * applies it to the layer.
 */
namespace solveto.tupsu.core.game.entities {
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using Surface = playn.core.Surface;

    public class ClickEntity : Atom {
       private float sxy;

       public ClickEntity(ViewWorld viewWorld, playn.core.Image image, float w, float h) : base(viewWorld, image, w / image.width(), (h / image.height())) {
       }

       public virtual void setScale(float scale) {
          this.sxy = scale;
          this.layer.setScale(scale);
       }

       public override void paint(Surface surface, float a) {
       }

       public override void cullEntity(Rectangle camera) {
       }
    }
}
