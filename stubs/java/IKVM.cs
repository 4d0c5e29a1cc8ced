// Stand-in for the IKVM runtime's metadata attributes (IKVM.Attributes) and the using-only
// namespaces IKVM.Runtime and ikvm.runtime. The attributes only carry the decompiler's metadata.
using System;

namespace IKVM.Attributes
{
    [Flags]
    public enum Modifiers
    {
        Public = 0x1, Private = 0x2, Static = 0x8, Final = 0x10, Super = 0x20, Bridge = 0x40,
        Native = 0x100, Interface = 0x200, Abstract = 0x400, Synthetic = 0x1000
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class ModifiersAttribute : Attribute
    {
        /// <summary>
        /// The modifiers argument is dropped in this stub, whereas IKVM's attribute keeps it and
        /// exposes it through a Modifiers property.
        /// </summary>
        public ModifiersAttribute(Modifiers modifiers) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class LineNumberTableAttribute : Attribute
    {
        public LineNumberTableAttribute(byte[] table) { }
        public LineNumberTableAttribute(ushort line) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class InnerClassAttribute : Attribute
    {
        public InnerClassAttribute(string innerClass, Modifiers modifiers) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class SourceFileAttribute : Attribute
    {
        public SourceFileAttribute(string file) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class EnclosingMethodAttribute : Attribute
    {
        public EnclosingMethodAttribute(string className, string methodName, string signature) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(string[] interfaces) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class SignatureAttribute : Attribute
    {
        public SignatureAttribute(string signature) { }
    }
}

namespace IKVM.Runtime { internal static class __Placeholder { } }
namespace ikvm.runtime { internal static class __Placeholder { } }
