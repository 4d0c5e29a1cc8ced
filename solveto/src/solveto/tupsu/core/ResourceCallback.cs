/*
 * Reads a JSON resource list and queues its assets. onSuccess parses the text, loads every entry
 * under "images" through Resources.LoadImages, and records every entry under "sounds" through
 * Resources.LoadSounds. It then starts the shared asset watcher, whose listener calls
 * Resources.loaded once all the images are in. On failure only a log line is written.
 */
using System;

namespace solveto.tupsu.core
{
	using AssetWatcher = playn.core.AssetWatcher;
	using IKVM.Attributes;
	using Callback = playn.core.util.Callback;

	[InnerClass(null, 0), Modifiers(Modifiers.Super), SourceFile("Resources.java"), Implements(new string[] { "playn.core.util.Callback" }), Signature("Ljava/lang/Object;Lplayn/core/util/Callback<Ljava/lang/String;>;"), EnclosingMethod("solveto.tupsu.core.Resources", "<init>", "(Ljava.lang.String;)V")]
	internal sealed class ResourceCallback : java.lang.Object, Callback
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Resources resources;

		[LineNumberTable(new byte[] { 159, 128, 66, 109, 109, 104, 105, 120, 127, 14, 120, 118, 127, 36, 120, 127, 14, 120, 104, 109, 136, 127, 36, 123, 110, 111, 119, 174, 110, 110, 110, 110, 118, 255, 28, 37, 241, 94, 108 })]
		public void onSuccess(string resource)
		{
			// The list is {"images":[{"key":..,"path":..}, ..], "sounds":[{"key":..,"path":..}, ..]}.
			playn.core.Json.Object document = playn.core.PlayN.json().parse(resource);
			playn.core.Json.Array images = document.getArray("images");
			for (int index = 0; index < images.length(); index++)
			{
				playn.core.Json.Object entry = images.getObject(index);
				// Each image is added to the watcher inside LoadImages, so the watcher counts it
				// toward done.
				Resources.LoadImages(this.resources, entry.getString("path"), entry.getString("key"), this.assetWatcher);
			}
			playn.core.Json.Array sounds = document.getArray("sounds");
			for (int index = 0; index < sounds.length(); index++)
			{
				playn.core.Json.Object entry = sounds.getObject(index);
				// Sounds are not added to the watcher, so done does not wait for them.
				Resources.LoadSounds(this.resources, entry.getString("path"), entry.getString("key"), this.assetWatcher);
			}
			// The watcher is started only after every image has been queued, so its done covers
			// the whole list.
			this.assetWatcher.start();
		}

		[LineNumberTable(new byte[] { 159, 142, 98, 239, 113 })]
		internal ResourceCallback(Resources r, AssetWatcher aw)
		{
			this.resources = r;
			this.assetWatcher = aw;
		}

		[LineNumberTable(99)]
		public void onFailure(Exception cause)
		{
			// The watcher is never started on this path, so loaded is not called either.
			playn.core.PlayN.log().error("Resource list failed to load: " + cause.Message);
		}

		[LineNumberTable(1), Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		public void onSuccess(object obj)
		{
			// This is the untyped entry point of the generic callback: the value is cast and
			// passed on, so a result that is not a string makes the cast throw.
			this.onSuccess((string)obj);
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
		private AssetWatcher assetWatcher;
	}
}
