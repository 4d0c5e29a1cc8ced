/*
 * Carries a JSON parse failure as an unchecked exception that wraps a cause and a message and
 * keeps three integer positions describing where the failure happened.
 */
using System;

namespace playn.core.json
{
	using IKVM.Attributes;

	[Serializable]
	public sealed class JsonParserException : java.lang.RuntimeException
	{
		[LineNumberTable(new byte[] { 159, 136, 130, 107, 104, 105, 105 })]
		public JsonParserException(java.lang.Exception exception, string message, int linePos, int charPos, int charOffset)
			: base(message, exception)
		{
			// The three positions are stored exactly as passed; none is checked or adjusted.
			this.linePos = linePos;
			this.charPos = charPos;
			this.charOffset = charOffset;
		}

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private int linePos;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private int charPos;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private int charOffset;

		private const long serialVersionUID = 1L;
	}
}
