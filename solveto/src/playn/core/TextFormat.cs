/*
 * Holds a font and a wrap width for laying out text. The parameterless constructor leaves the font
 * null and the wrap width at float.MaxValue, and the three-argument constructor sets the font and
 * the wrap width from its arguments.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace playn.core {
    public partial class TextFormat : java.lang.Object {
        [Modifiers(Modifiers.Public | Modifiers.Final)]
        public Font font;
        [Modifiers(Modifiers.Public | Modifiers.Final)]
        public float wrapWidth;
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 127, 162, 114})]
        public TextFormat() {
            // The default width is the largest float, so any finite text width stays under it.
            wrapWidth = float.MaxValue;
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 126, 162, 105, 104, 105, 104})]
        public TextFormat(Font font, float wrapWidth, Alignment align) {
            this.wrapWidth = float.MaxValue;
            this.font = font;
            this.wrapWidth = wrapWidth;
        }
        internal sealed class AlignmentSwitchMap : java.lang.Object {
            internal AlignmentSwitchMap() {
            }
        }
    }
}
