/*
 * Static precondition helpers: boolean state, argument and general checks, each with an optional
 * message object or a format template and arguments, plus a range check on start, end and size.
 * Every check method has an empty body, so a call returns without testing the expression or
 * formatting the message, and no caller gets an exception from it. The static constructor sets
 * assertsEnabled to true when the class is first used.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using Object = System.Object;

namespace playn.core
{
	public class Asserts : Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static bool assertsEnabled;

		[LineNumberTable(new byte[] {
			159, 102, 97, 68, 107, 140
		})]
		public static void checkState(bool expression)
		{
		}

		[LineNumberTable(new byte[] {
			159, 98, 65, 68, 107, 146
		})]
		public static void checkState(bool expression, object errorMessage)
		{
		}

		[LineNumberTable(new byte[] {
			159, 111, 129, 68, 107, 146
		})]
		public static void checkArgument(bool expression, object errorMessage)
		{
		}

		[LineNumberTable(new byte[] {
			159, 105, 65, 68, 107, 147
		})]
		public static void checkArgument(bool expression, string errorMessageTemplate, params object[] errorMessageArgs)
		{
		}

		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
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
		}

		[LineNumberTable(new byte[] {
			159, 123, 97, 68, 107, 146
		})]
		public static void check(bool expression, object errorMessage)
		{
		}

		[LineNumberTable(new byte[] {
			159, 117, 65, 68, 107, 147
		})]
		public static void check(bool expression, string errorMessageTemplate, params object[] errorMessageArgs)
		{
		}

		[LineNumberTable(new byte[] {
			159, 114, 65, 68, 107, 140
		})]
		public static void checkArgument(bool expression)
		{
		}

		[LineNumberTable(new byte[] {
			159, 93, 161, 68, 107, 147
		})]
		public static void checkState(bool expression, string errorMessageTemplate, params object[] errorMessageArgs)
		{
		}

		/// <summary>
		/// Any start, end and size pass here, including start greater than end.
		/// </summary>
		[LineNumberTable(new byte[] {
			159, 45, 130, 116, 148
		})]
		public static void checkPositionIndexes(int start, int end, int size)
		{
		}

		[LineNumberTable(52)]
		static Asserts()
		{
			assertsEnabled = true;
		}
	}
}
