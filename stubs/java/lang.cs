// Stand-in for java.lang of the Java class library as the IKVM runtime gives it to .NET.
// Only the members this project calls.
namespace java.lang
{
    public class Object
    {
        public static string instancehelper_toString(object obj)
        {
            return obj.ToString();
        }
    }

    public sealed class String
    {
        // a charset by its Java name: "UTF8" is Java's name for UTF-8
        private static global::System.Text.Encoding charset(string charsetName)
        {
            try
            {
                return global::System.Text.Encoding.GetEncoding(string.Equals(charsetName, "UTF8", global::System.StringComparison.OrdinalIgnoreCase) ? "UTF-8" : charsetName);
            }
            catch (global::System.ArgumentException)
            {
                throw new java.io.UnsupportedEncodingException(charsetName);
            }
        }

        public static byte[] instancehelper_getBytes(string str)
        {
            // This stub always uses UTF-8, where Java's getBytes() without a charset uses the
            // platform's default charset.
            return global::System.Text.Encoding.UTF8.GetBytes(str);
        }

        public static byte[] instancehelper_getBytes(string str, string charsetName)
        {
            return charset(charsetName).GetBytes(str);
        }

        public static string instancehelper_toString(string str)
        {
            return str;
        }

        public static string newhelper(byte[] bytes, string charsetName)
        {
            return charset(charsetName).GetString(bytes);
        }
    }

    public sealed class StringBuilder : Object
    {
        private readonly global::System.Text.StringBuilder text = new global::System.Text.StringBuilder();

        public StringBuilder append(object obj)
        {
            text.Append(obj == null ? "null" : obj.ToString());
            return this;
        }

        public string toString()
        {
            return text.ToString();
        }
    }

    public sealed class System
    {
        public static readonly java.io.PrintStream @out = new java.io.PrintStream();

        public static readonly java.io.InputStream @in = new java.io.InputStream();
    }

    public class Throwable : global::System.Exception
    {
        public Throwable(string message) : base(message)
        {
        }

        public static string instancehelper_getMessage(global::System.Exception e)
        {
            return e.Message;
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }
    }

    public sealed class Class : Object
    {
        internal readonly global::System.Type type;

        internal Class(global::System.Type type)
        {
            this.type = type;
        }
    }
}
