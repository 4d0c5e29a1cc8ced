using System;
using System.Collections.Generic;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;

	/// <summary>
	/// Timeouts and the clock are static fields, so every TimerUtils instance shares the same
	/// pending list and time.
	/// </summary>
	public class TimerUtils : java.lang.Object
	{
		[LineNumberTable(new byte[] { 159, 137, 130, 108, 235, 47 })]
		static TimerUtils()
		{
			TimerUtils.timeouts = new java.util.ArrayList();
			TimerUtils.time = 0.0f;
			TimerUtils.instance = new TimerUtils();
		}

		/// <summary>
		/// A shared instance for callers that keep none.
		/// </summary>
		public static TimerUtils instance;

		/// <summary>
		/// The per-frame call: advances the shared clock by deltaSec seconds.
		/// </summary>
		public static void updateAll(float deltaSec)
		{
			TimerUtils.instance.update(deltaSec);
		}

		[LineNumberTable(20)]
		public TimerUtils()
		{
		}

		[LineNumberTable(new byte[] { 159, 136, 98, 109, 139, 127, 4 })]
		public virtual void addTimeoutFunc(float sec, TimerFunction tf)
		{
			// The due time is sec seconds from now on the shared clock.
			TimerUtils.timeouts.add(new TimerUtils.Timeout(this, TimerUtils.time + sec, tf));
		}

		/// <summary>
		/// delta is a float in seconds, the same unit as the sec argument of addTimeoutFunc.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 134, 66, 111, 101, 157, 123, 227, 60, 242, 71 })]
		public virtual void update(float delta)
		{
			TimerUtils.time += delta;
			int index = 0;
			while (index < TimerUtils.timeouts.size())
			{
				TimerUtils.Timeout timeout = (TimerUtils.Timeout)TimerUtils.timeouts.get(index);
				if (TimerUtils.time < timeout._timeout)
				{
					++index;
					continue;
				}
				// Removed before it fires, so a function that adds or clears timeouts sees a
				// consistent list.
				TimerUtils.timeouts.remove(index);
				timeout._tf.function();
			}
		}

		[LineNumberTable(new byte[] { 159, 132, 162, 107 })]
		public virtual void clear()
		{
			TimerUtils.timeouts.clear();
		}

		/// <summary>
		/// Holds one pending callback with the clock time it is due at. owner ties it to the
		/// TimerUtils that created it.
		/// </summary>
		[InnerClass(null, Modifiers.Private), SourceFile("TimerUtils.java")]
		internal sealed class Timeout : java.lang.Object
		{
			[LineNumberTable(new byte[] { 159, 139, 130, 48, 140, 104, 105 })]
			public Timeout(TimerUtils tu, float timeout, TimerFunction tf)
			{
				this.owner = tu;
				this._timeout = timeout;
				this._tf = tf;
			}

			internal float _timeout;

			internal TimerFunction _tf;

			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal TimerUtils owner;
		}

		/// <summary>
		/// Callback with no arguments and no result, handed to addTimeoutFunc.
		/// </summary>
		[SourceFile("TimerUtils.java"), InnerClass(null, Modifiers.Public | Modifiers.Abstract | Modifiers.Static | Modifiers.Interface)]
		public interface TimerFunction
		{
			void function();
		}

		/// <summary>
		/// Holds TimerUtils.Timeout entries. The list is static and shared by all TimerUtils
		/// instances.
		/// </summary>
		[Signature("Ljava/util/List<Lsolveto/tupsu/core/TimerUtils$Timeout;>;")]
		private static java.util.List timeouts;

		private static float time;
	}
}
