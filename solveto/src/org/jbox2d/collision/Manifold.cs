/*
 * Describes a contact manifold: two preallocated points, a local point and a local normal, with
 * pointCount saying how many of the points are in use. @set copies another manifold into these
 * existing objects instead of replacing them.
 */
namespace org.jbox2d.collision
{
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using Transform = org.jbox2d.common.Transform;
   using Vec2 = org.jbox2d.common.Vec2;
   
    public class Manifold : java.lang.Object {
       
       public int pointCount;
       
       public ManifoldPoint[] points;
       
       public Vec2 localPoint;
       
       public Vec2 localNormal;
       
       
       public Manifold(Manifold other) {
       }
       
       
       public Manifold() {
          this.points = new ManifoldPoint[2];
          this.points[0] = new ManifoldPoint();
          this.points[1] = new ManifoldPoint();
          this.localPoint = new Vec2();
          this.localNormal = new Vec2();
       }
       
       
       public virtual void @set(Manifold cp) {
          // Only the first cp.pointCount entries are copied, and points past that count keep their
          // old values. A count above 2 would run past the two-element array built by the
          // constructor.
          for (int i = 0; i < cp.pointCount; i++) {
             this.points[i].@set(cp.points[i]);
          }
          this.localPoint.@set(cp.localPoint);
          this.localNormal.@set(cp.localNormal);
          this.pointCount = cp.pointCount;
       }
    }
}
