/*
 * Counts image and sound loads toward a total and tells a listener when all of them have settled.
 * Each add raises total and registers one shared AssetWatcherCallback, which on success or failure
 * raises loaded or errors through the internal static helpers and then calls update. update
 * reports progress every time but signals done only after start has been called and loaded plus
 * errors equals total, so all adds belong before start.
 */
using System;
using IKVM.Attributes;
using Object = System.Object;

namespace playn.core
{

	public class AssetWatcher : Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private AssetWatcher.Listener listener;

		private int errors;

		private int loaded;

		[Signature("Lplayn/core/util/Callback<Ljava/lang/Object;>;")]
		private playn.core.util.Callback callback;

		private bool started;

		private int total;

		/// <summary>
		/// Example: total 3 with loaded 2 and errors 1 gives 3 == 3, so done fires; before start,
		/// the same counts only report progress.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			111,
			66,
			105,
			98,
			126,
			105,
			108
		}), Modifiers(Modifiers.Private)]
		private void update()
		{
			this.listener.progress(this.loaded, this.errors, this.total);
			if (this.started && this.loaded + this.errors == this.total)
				this.listener.done();
		}

		[LineNumberTable(new byte[]
		{
			159,
			122,
			130,
			233,
			35,
			237,
			94,
			104
		})]
		public AssetWatcher(AssetWatcher.Listener listener)
		{
			this.listener = listener;
			this.callback = new AssetWatcherCallback(this);
		}

		/// <summary>
		/// Rerunning update catches assets that settled before start; with nothing added, 0 + 0 ==
		/// 0 and done fires at once.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			113,
			162,
			104,
			103
		})]
		public virtual void start()
		{
			this.started = true;
			this.update();
		}

		[LineNumberTable(new byte[]
		{
			159,
			124,
			98,
			106,
			103
		})]
		public AssetWatcher()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			120,
			130,
			122,
			111,
			109
		})]
		public virtual void add(Image image)
		{
			this.total++;
			image.addCallback(this.callback);
		}

		[LineNumberTable(new byte[]
		{
			159,
			118,
			162,
			122,
			111,
			109
		})]
		public virtual void add(Sound sound)
		{
			this.total++;
			sound.addCallback(this.callback);
		}

		[LineNumberTable(24), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static void CheckComplete(AssetWatcher watcher)
		{
			watcher.update();
		}

		/// <summary>
		/// Counts one loaded asset; AssetWatcherCallback cannot reach the private counter itself.
		/// </summary>
		internal static void CountLoaded(AssetWatcher watcher)
		{
			watcher.loaded++;
		}

		/// <summary>
		/// Counts one failed asset and hands its cause to the listener.
		/// </summary>
		internal static void CountError(AssetWatcher watcher, Exception e)
		{
			// errors is raised and the listener told before the callback's update runs, so done
			// arrives after the error it counts.
			watcher.errors++;
			watcher.listener.error(e);
		}

		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract), SourceFile("AssetWatcher.java")]
		public abstract class Listener : Object
		{
			[LineNumberTable(35)]
			public virtual void progress(int loaded, int errors, int total)
			{
			}

			public abstract void done();

			public abstract void error(Exception t);

			[LineNumberTable(29)]
			public Listener()
			{
			}
		}
	}
}
