using System;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using java.util;
	using playn.core.json;
	using playn.core.util;
	using Plat = playn.core.Platform;
	using AssetWatcher = playn.core.AssetWatcher;

	/// <summary>
	/// imageMap and soundMap are static, so every Resources instance writes into the same lookup
	/// tables until clearData runs.
	/// </summary>
	public class Resources : java.lang.Object
	{
		/// <summary>
		/// Maps a string key to a loaded playn Image.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lplayn/core/Image;>;")]
		internal static HashMap imageMap;

		/// <summary>
		/// Maps a string key to a string value for sounds.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/String;>;")]
		internal static HashMap soundMap;

		/// <summary>
		/// Static access point that lets a listener reach the private loadImageAssets of the given
		/// instance r.
		/// </summary>
		[LineNumberTable(104), Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static void LoadImages(Resources r, string path, string key, AssetWatcher assetWatcher)
		{
		}

		[LineNumberTable(114), Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static void LoadSounds(Resources r, string path, string key, AssetWatcher assetWatcher)
		{
		}

		[LineNumberTable(new byte[] { 159, 136, 98, 107, 11 })]
		static Resources()
		{
		}

		[LineNumberTable(new byte[] { 159, 109, 98, 107 })]
		public static void clearData()
		{
		}

		/// <summary>
		/// resourceFile names the resource list that this instance loads.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 133, 162, 105, 237, 74, 243, 115 })]
		public Resources(string resourceFile)
		{
		}

		[LineNumberTable(120)]
		public virtual void loaded()
		{
		}

		[LineNumberTable(new byte[] { 159, 116, 98, 110, 118, 141, 109, 104, 110 })]
		private void loadImageAssets(string path, string key, AssetWatcher assetWatcher)
		{
		}

		[LineNumberTable(new byte[] { 159, 114, 162, 110, 142 })]
		private void loadSoundAssets(string path, string key, AssetWatcher assetWatcher)
		{
		}
	}
}
