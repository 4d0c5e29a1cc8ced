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
			r.loadImageAssets(path, key, assetWatcher);
		}

		[LineNumberTable(114), Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static void LoadSounds(Resources r, string path, string key, AssetWatcher assetWatcher)
		{
			r.loadSoundAssets(path, key, assetWatcher);
		}

		[LineNumberTable(new byte[] { 159, 136, 98, 107, 11 })]
		static Resources()
		{
			Resources.imageMap = new HashMap();
			Resources.soundMap = new HashMap();
		}

		[LineNumberTable(new byte[] { 159, 109, 98, 107 })]
		public static void clearData()
		{
			Resources.imageMap.clear();
			Resources.soundMap.clear();
		}

		/// <summary>
		/// resourceFile names the resource list that this instance loads.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 133, 162, 105, 237, 74, 243, 115 })]
		public Resources(string resourceFile)
		{
			// The text arrives later; ResourceCallback queues its assets on the watcher, and the
			// listener calls loaded once they are all in.
			AssetWatcher assetWatcher = new AssetWatcher(new ResourcesLoadListener(this));
			playn.core.PlayN.assets().getText(resourceFile, new ResourceCallback(this, assetWatcher));
		}

		/// <summary>
		/// For subclasses that load nothing of their own; the shared tables stay as they are.
		/// </summary>
		protected Resources()
		{
		}

		/// <summary>
		/// The image stored under key, or null if the list named none.
		/// </summary>
		public virtual playn.core.Image getImage(string key)
		{
			return (playn.core.Image)Resources.imageMap.get(key);
		}

		/// <summary>
		/// Sounds are handed on by key: GameMusic.play looks the path up in soundMap.
		/// </summary>
		public virtual string getSound(string key)
		{
			return key;
		}

		public virtual string getImmutableSound(string key)
		{
			return key;
		}

		[LineNumberTable(120)]
		public virtual void loaded()
		{
		}

		[LineNumberTable(new byte[] { 159, 116, 98, 110, 118, 141, 109, 104, 110 })]
		private void loadImageAssets(string path, string key, AssetWatcher assetWatcher)
		{
			playn.core.Image image = playn.core.PlayN.assets().getImage(path);
			Resources.imageMap.put(key, image);
			assetWatcher.add(image);
		}

		[LineNumberTable(new byte[] { 159, 114, 162, 110, 142 })]
		private void loadSoundAssets(string path, string key, AssetWatcher assetWatcher)
		{
			// Only the path is kept: GameMusic loads a sound the first time its key is played.
			Resources.soundMap.put(key, path);
		}
	}
}
