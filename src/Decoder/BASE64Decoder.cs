/*
 * Decodes a Base64 string to bytes through .NET's Convert, and turns malformed input into a Java
 * IOException with the same message.
 */
namespace Decoder
{
    using IKVM.Attributes;

    public class BASE64Decoder : java.lang.Object
    {
        [Throws(new string[] {"java.io.IOException"})]
        public virtual byte[] decodeBuffer(string str)
        {
            try
            {
                return System.Convert.FromBase64String(str);
            }
            catch (System.FormatException e)
            {
                throw new java.io.IOException(e.Message);
            }
        }
    }
}
