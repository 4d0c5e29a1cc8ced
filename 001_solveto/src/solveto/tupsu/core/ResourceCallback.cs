using System;

namespace solveto.tupsu.core
{
	using AssetWatcher = playn.core.AssetWatcher;
	using IKVM.Attributes;
	using Callback = playn.core.util.Callback;

	/// <summary>
	/// Receives the text of the resource list file and queues its assets on assetWatcher.
	/// </summary>
	[InnerClass(null, 0), Modifiers(Modifiers.Super), SourceFile("Resources.java"), Implements(new string[] { "playn.core.util.Callback" }), Signature("Ljava/lang/Object;Lplayn/core/util/Callback<Ljava/lang/String;>;"), EnclosingMethod("solveto.tupsu.core.Resources", "<init>", "(Ljava.lang.String;)V")]
	internal sealed class ResourceCallback : java.lang.Object, Callback
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Resources resources;

		[LineNumberTable(new byte[] { 159, 128, 66, 109, 109, 104, 105, 120, 127, 14, 120, 118, 127, 36, 120, 127, 14, 120, 104, 109, 136, 127, 36, 123, 110, 111, 119, 174, 110, 110, 110, 110, 118, 255, 28, 37, 241, 94, 108 })]
		public void onSuccess(string resource)
		{
		}

		[LineNumberTable(new byte[] { 159, 142, 98, 239, 113 })]
		internal ResourceCallback(Resources r, AssetWatcher aw)
		{
		}

		[LineNumberTable(99)]
		public void onFailure(Exception cause)
		{
		}

		// Untyped form that matches the raw Callback interface and passes through to the string
		// overload.
		[LineNumberTable(1), Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		public void onSuccess(object obj)
		{
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Private)]
		private AssetWatcher assetWatcher;
	}
}
