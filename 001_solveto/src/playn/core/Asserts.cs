using System;
using IKVM.Attributes;
using IKVM.Runtime;
using Object = System.Object;

namespace playn.core
{
	/// <summary>
	/// Static-only helper. The private constructor prevents instances.
	/// </summary>
	public class Asserts : Object
	{
		/// <summary>
		/// Static and final, and set to true in the static constructor, so it cannot change
		/// afterwards.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static bool assertsEnabled;

		[LineNumberTable(new byte[] {
			159, 102, 97, 68, 107, 140
		})]
		public static void checkState(bool expression)
		{
			if (!expression)
				throw new InvalidOperationException();
		}

		[LineNumberTable(new byte[] {
			159, 98, 65, 68, 107, 146
		})]
		public static void checkState(bool expression, object errorMessage)
		{
			if (!expression)
				throw new InvalidOperationException(java.lang.String.valueOf(errorMessage));
		}

		[LineNumberTable(new byte[] {
			159, 111, 129, 68, 107, 146
		})]
		public static void checkArgument(bool expression, object errorMessage)
		{
			if (!expression)
				throw new ArgumentException(java.lang.String.valueOf(errorMessage));
		}

		/// <summary>
		/// The template overloads take params object[], so a template may be passed with no
		/// arguments at all.
		/// </summary>
		[LineNumberTable(new byte[] {
			159, 105, 65, 68, 107, 147
		})]
		public static void checkArgument(bool expression, string errorMessageTemplate, params object[] errorMessageArgs)
		{
			if (!expression)
				throw new ArgumentException(format(errorMessageTemplate, errorMessageArgs));
		}

		[LineNumberTable(50)]
		private Asserts()
		{
		}

		[LineNumberTable(new byte[] {
			159, 127, 129,
			68, 107, 140
		})]
		public static void check(bool expression)
		{
			if (assertsEnabled && !expression)
				throw new InvalidOperationException("assertion failed");
		}

		[LineNumberTable(new byte[] {
			159, 123, 97, 68, 107, 146
		})]
		public static void check(bool expression, object errorMessage)
		{
			if (assertsEnabled && !expression)
				throw new InvalidOperationException(java.lang.String.valueOf(errorMessage));
		}

		[LineNumberTable(new byte[] {
			159, 117, 65, 68, 107, 147
		})]
		public static void check(bool expression, string errorMessageTemplate, params object[] errorMessageArgs)
		{
			if (assertsEnabled && !expression)
				throw new InvalidOperationException(format(errorMessageTemplate, errorMessageArgs));
		}

		[LineNumberTable(new byte[] {
			159, 114, 65, 68, 107, 140
		})]
		public static void checkArgument(bool expression)
		{
			if (!expression)
				throw new ArgumentException();
		}

		[LineNumberTable(new byte[] {
			159, 93, 161, 68, 107, 147
		})]
		public static void checkState(bool expression, string errorMessageTemplate, params object[] errorMessageArgs)
		{
			if (!expression)
				throw new InvalidOperationException(format(errorMessageTemplate, errorMessageArgs));
		}

		[LineNumberTable(new byte[] {
			159, 45, 130, 116, 148
		})]
		public static void checkPositionIndexes(int start, int end, int size)
		{
			if (start < 0 || end < start || end > size)
				throw new IndexOutOfRangeException("start " + start + ", end " + end + ", size " + size);
		}

		/// <summary>
		/// Replaces each %s of the template with the next argument; arguments left over are
		/// appended in square brackets.
		/// </summary>
		private static string format(string template, object[] args)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int i = 0, start = 0, at;
			template = java.lang.String.valueOf(template);
			args = args ?? new object[0];
			while (i < args.Length && (at = template.IndexOf("%s", start, StringComparison.Ordinal)) >= 0)
			{
				sb.Append(template, start, at - start).Append(java.lang.String.valueOf(args[i++]));
				start = at + 2;
			}
			sb.Append(template, start, template.Length - start);
			if (i < args.Length)
			{
				sb.Append(" [");
				for (int j = i; j < args.Length; j++)
					sb.Append(j > i ? ", " : "").Append(java.lang.String.valueOf(args[j]));
				sb.Append(']');
			}
			return sb.ToString();
		}

		[LineNumberTable(52)]
		static Asserts()
		{
			assertsEnabled = true;
		}
	}
}
