// Stand-in for javax.crypto of the Java class library as the IKVM runtime gives it to .NET,
// handing the ciphers on to BouncyCastle. Only the members this project calls.
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace javax.crypto
{
    public class Cipher : java.lang.Object
    {
        // BouncyCastle's name for Java's PBEWithMD5AndDES
        private const string PBE_ENGINE = "PBEwithMD5andDES-CBC";

        private readonly IBufferedCipher cipher;

        private Cipher(IBufferedCipher cipher)
        {
            this.cipher = cipher;
        }

        internal static bool isPbe(string algorithm)
        {
            return string.Equals(algorithm, "PBEWithMD5AndDES", System.StringComparison.OrdinalIgnoreCase);
        }

        // a bare block cipher name means ECB with PKCS5 padding, as in Java
        public static Cipher getInstance(string transformation)
        {
            try
            {
                // NoSuchPaddingException is never thrown here: each SecurityUtilityException from
                // BouncyCastle becomes NoSuchAlgorithmException, where Java's Cipher.getInstance
                // declares NoSuchPaddingException for a padding it lacks.
                return new Cipher(isPbe(transformation) ? (IBufferedCipher)PbeUtilities.CreateEngine(PBE_ENGINE) : CipherUtilities.GetCipher(transformation.Contains('/') ? transformation : transformation + "/ECB/PKCS5Padding"));
            }
            catch (SecurityUtilityException e)
            {
                throw new java.security.NoSuchAlgorithmException(e.Message);
            }
        }

        // mode 1 encrypts, 2 decrypts
        public virtual void init(int opmode, SecretKey key)
        {
            try
            {
                // Any opmode but 1 decrypts, so Java's wrap and unwrap modes (3 and 4) act as
                // decryption here, where Java's Cipher keeps them apart.
                cipher.Init(opmode == 1, new KeyParameter(key.encoded));
            }
            catch (System.ArgumentException e)
            {
                throw new java.security.InvalidKeyException(e.Message);
            }
        }

        public virtual void init(int opmode, SecretKey key, spec.PBEParameterSpec @params)
        {
            cipher.Init(opmode == 1, PbeUtilities.GenerateCipherParameters(PBE_ENGINE, key.password, PbeUtilities.GenerateAlgorithmParameters(PBE_ENGINE, @params.salt, @params.iterationCount)));
        }

        public virtual byte[] doFinal(byte[] input)
        {
            try
            {
                return cipher.DoFinal(input);
            }
            catch (InvalidCipherTextException e)
            {
                throw new BadPaddingException(e.Message);
            }
            catch (DataLengthException e)
            {
                throw new IllegalBlockSizeException(e.Message);
            }
        }
    }

    // a secret key: its algorithm and its bytes, or for a pass-phrase key its pass phrase
    public class SecretKey : java.lang.Object
    {
        private readonly string algorithm;

        internal readonly byte[] encoded;

        internal readonly char[] password;

        internal SecretKey(string algorithm, byte[] encoded, char[] password)
        {
            this.algorithm = algorithm;
            this.encoded = encoded;
            this.password = password;
        }

        public virtual string getAlgorithm()
        {
            return algorithm;
        }
    }

    public class SecretKeyFactory : java.lang.Object
    {
        private readonly string algorithm;

        private SecretKeyFactory(string algorithm)
        {
            this.algorithm = algorithm;
        }

        public static SecretKeyFactory getInstance(string algorithm)
        {
            // Only PBEWithMD5AndDES has a factory here, and any other name throws
            // NoSuchAlgorithmException, where Java's standard providers also offer others such as
            // DES.
            if (!Cipher.isPbe(algorithm))
            {
                throw new java.security.NoSuchAlgorithmException(algorithm + " SecretKeyFactory not available");
            }
            return new SecretKeyFactory(algorithm);
        }

        public virtual SecretKey generateSecret(spec.PBEKeySpec keySpec)
        {
            return new SecretKey(algorithm, null, keySpec.password);
        }
    }

    public class KeyGenerator : java.lang.Object
    {
        private readonly string algorithm;

        private readonly CipherKeyGenerator generator;

        private KeyGenerator(string algorithm, CipherKeyGenerator generator)
        {
            this.algorithm = algorithm;
            this.generator = generator;
        }

        public static KeyGenerator getInstance(string algorithm)
        {
            try
            {
                return new KeyGenerator(algorithm, GeneratorUtilities.GetKeyGenerator(algorithm));
            }
            catch (SecurityUtilityException e)
            {
                throw new java.security.NoSuchAlgorithmException(e.Message);
            }
        }

        public virtual SecretKey generateKey()
        {
            return new SecretKey(algorithm, generator.GenerateKey(), null);
        }
    }

    public class NoSuchPaddingException : java.lang.Exception
    {
        public NoSuchPaddingException(string message) : base(message)
        {
        }
    }

    public class BadPaddingException : java.lang.Exception
    {
        public BadPaddingException(string message) : base(message)
        {
        }
    }

    public class IllegalBlockSizeException : java.lang.Exception
    {
        public IllegalBlockSizeException(string message) : base(message)
        {
        }
    }
}

namespace javax.crypto.spec
{
    public class PBEKeySpec : java.lang.Object
    {
        internal readonly char[] password;

        // the salt and iteration count of a key spec are not used by the key: PBEParameterSpec gives them to the cipher
        public PBEKeySpec(char[] password, byte[] salt, int iterationCount)
        {
            this.password = password;
        }
    }

    public class PBEParameterSpec : java.lang.Object
    {
        internal readonly byte[] salt;

        internal readonly int iterationCount;

        public PBEParameterSpec(byte[] salt, int iterationCount)
        {
            this.salt = salt;
            this.iterationCount = iterationCount;
        }
    }
}
