// Stand-in for the exceptions of java.security of the Java class library as the IKVM runtime
// gives it to .NET. Only the types this project catches.
namespace java.security
{
    public class NoSuchAlgorithmException : java.lang.Exception
    {
        public NoSuchAlgorithmException(string message) : base(message)
        {
        }
    }

    public class InvalidKeyException : java.lang.Exception
    {
        public InvalidKeyException(string message) : base(message)
        {
        }
    }

    public class InvalidAlgorithmParameterException : java.lang.Exception
    {
        public InvalidAlgorithmParameterException(string message) : base(message)
        {
        }
    }
}

namespace java.security.spec
{
    public class InvalidKeySpecException : java.lang.Exception
    {
        public InvalidKeySpecException(string message) : base(message)
        {
        }
    }
}
