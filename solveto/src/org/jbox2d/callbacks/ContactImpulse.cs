/*
 * Holds the impulses for one contact, with one normal and one tangent value per manifold point.
 * Both public arrays are sized to Settings.maxManifoldPoints when the object is built, and callers
 * read and write them directly.
 */
namespace org.jbox2d.callbacks
{
   using System;using System.Collections.Generic;using System.Linq;using System.Text;
   using IKVM.Attributes;using IKVM.Runtime;using ikvm.runtime;
   using Contact = org.jbox2d.dynamics.contacts.Contact;
   using Filter = org.jbox2d.dynamics.Filter;
   using FixtureProxy = org.jbox2d.dynamics.FixtureProxy;
   using Manifold = org.jbox2d.collision.Manifold;
   using Settings = org.jbox2d.common.Settings;
   
    public class ContactImpulse : java.lang.Object {
       public float[] normalImpulses;
       
       public float[] tangentImpulses;
       
       
       public ContactImpulse() {
          
          this.normalImpulses = new float[Settings.maxManifoldPoints];
          this.tangentImpulses = new float[Settings.maxManifoldPoints];
       }
    }
}
