/*
 * Relays load results for every asset added to one AssetWatcher: onSuccess counts a load, and
 * onFailure counts an error and passes its exception on, each then rerunning the watcher's
 * progress and completion check. The loaded resource itself is ignored; only the counts matter.
 */
using System;
using playn.core.util;
using IKVM.Attributes;
using Object = System.Object;

namespace playn.core
{
	[EnclosingMethod("playn.core.AssetWatcher", null, null), SourceFile("AssetWatcher.java"), Modifiers(Modifiers.Super), Implements(new string[]
	{
		"playn.core.util.Callback"
	}), Signature("Ljava/lang/Object;Lplayn/core/util/Callback<Ljava/lang/Object;>;")]
	internal sealed class AssetWatcherCallback : Object, playn.core.util.Callback
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal AssetWatcher watcher;

		[LineNumberTable(53)]
		internal AssetWatcherCallback(AssetWatcher aw)
		{
			this.watcher = aw;
		}

		[LineNumberTable(new byte[]
		{
			159,
			128,
			66,
			109,
			108
		})]
		public void onSuccess(object resource)
		{
			AssetWatcher.CountLoaded(this.watcher);
			AssetWatcher.CheckComplete(this.watcher);
		}

		[LineNumberTable(new byte[]
		{
			159,
			127,
			130,
			109,
			110,
			114,
			108
		})]
		public void onFailure(Exception e)
		{
			AssetWatcher.CountError(this.watcher, e);
			AssetWatcher.CheckComplete(this.watcher);
		}
	}
}
