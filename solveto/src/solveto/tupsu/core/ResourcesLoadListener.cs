/*
 * Watches the assets queued for one Resources instance. It logs each load error and, when the
 * watcher reports done, calls back that instance's loaded.
 */
using System;

namespace solveto.tupsu.core
{
	using AssetWatcher = playn.core.AssetWatcher;
	using IKVM.Attributes;

	[InnerClass(null, 0), Modifiers(Modifiers.Super), SourceFile("Resources.java"), EnclosingMethod("solveto.tupsu.core.Resources", "<init>", "(Ljava.lang.String;)V")]
	internal sealed class ResourcesLoadListener : AssetWatcher.Listener
	{
		[LineNumberTable(47)]
		public override void error(Exception e)
		{
			playn.core.PlayN.log().error("Resource failed to load: " + e.Message);
		}

		[LineNumberTable(new byte[] { 159, 132, 162, 108 })]
		public override void done()
		{
			// loaded is virtual and empty in the base class, so what happens after loading is
			// decided by a subclass.
			this.resources.loaded();
		}

		[LineNumberTable(new byte[] { 159, 142, 98, 232, 103 })]
		internal ResourcesLoadListener(Resources r)
		{
			this.resources = r;
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Resources resources;
	}
}
