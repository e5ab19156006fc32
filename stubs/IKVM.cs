// Stand-in for the IKVM runtime's own types that IKVM-compiled code calls: the Throws attribute,
// the exception mapping helper and class literals. Only the members this project calls.
namespace IKVM.Attributes
{
    // the Java exceptions that a method declares it throws
    [System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Constructor)]
    public sealed class ThrowsAttribute : System.Attribute
    {
        public readonly string[] classes;

        public ThrowsAttribute(string[] classes)
        {
            this.classes = classes;
        }
    }
}

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
        public enum MapFlags
        {
            None,
            Unused
        }

        // the exception as T where it is one, else null (the caller then rethrows it)
        public static T MapException<T>(System.Exception x, MapFlags mode) where T : System.Exception
        {
            return x as T;
        }
    }
}

namespace ikvm.@internal
{
    public static class ClassLiteral<T>
    {
        public static java.lang.Class Value { get; } = new java.lang.Class(typeof(T));
    }
}
