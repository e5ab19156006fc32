namespace Decoder
{
    public class BASE64Encoder : java.lang.Object
    {
        public virtual string encode(byte[] arrby)
        {
            return System.Convert.ToBase64String(arrby);
        }
    }
}
