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
		}

		[LineNumberTable(20)]
		public TimerUtils()
		{
		}

		[LineNumberTable(new byte[] { 159, 136, 98, 109, 139, 127, 4 })]
		public virtual void addTimeoutFunc(float sec, TimerFunction tf)
		{
		}

		/// <summary>
		/// delta is a float in seconds, the same unit as the sec argument of addTimeoutFunc.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 134, 66, 111, 101, 157, 123, 227, 60, 242, 71 })]
		public virtual void update(float delta)
		{
		}

		[LineNumberTable(new byte[] { 159, 132, 162, 107 })]
		public virtual void clear()
		{
		}

		/// <summary>
		/// Holds one pending callback with its delay. owner ties it to the TimerUtils that created
		/// it.
		/// </summary>
		[InnerClass(null, Modifiers.Private), SourceFile("TimerUtils.java")]
		internal sealed class Timeout : java.lang.Object
		{
			[LineNumberTable(new byte[] { 159, 139, 130, 48, 140, 104, 105 })]
			public Timeout(TimerUtils tu, float timeout, TimerFunction tf)
			{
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
