// Stand-in for the Java class library as IKVM shows it to C# (java.lang): the types the game
// names, with Java's boxing and equality rules.

namespace java.lang
{
    public class Object { }

    public interface Runnable { void run(); }

    /// <summary>Java's Void: a reference type that is never constructed.</summary>
    public sealed class Void { private Void() { } }

    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception cause) : base(message, cause) { }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message) { }
        public Exception(string message, System.Exception cause) : base(message, cause) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(string message, System.Exception cause) : base(message, cause) { }
    }

    /// <summary>A boxed int; equals is true for another Integer or a boxed System.Int32 of the same value.</summary>
    public sealed class Integer : Object
    {
        private readonly int value;
        public Integer(int value) { this.value = value; }
        public static Integer valueOf(int i) => new Integer(i);
        public int intValue() => value;
        public bool equals(object o) => o is Integer i ? i.value == value : o is int n && n == value;
    }

    /// <summary>A boxed float.</summary>
    public sealed class Float : Object
    {
        private readonly float value;
        public Float(float value) { this.value = value; }
        public float floatValue() => value;
    }

    public static class String
    {
        public static string valueOf(bool b) => b ? "true" : "false";
    }
}
