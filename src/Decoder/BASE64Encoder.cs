/*
 * Encodes bytes as a standard Base64 string through .NET's Convert.
 */
namespace Decoder
{
    public class BASE64Encoder : java.lang.Object
    {
        public virtual string encode(byte[] bytes)
        {
            return System.Convert.ToBase64String(bytes);
        }
    }
}
