/*
 * StringEncrypter pairs an encrypting and a decrypting javax.crypto Cipher built from one key,
 * which is either derived from a passphrase with PBEWithMD5AndDES or supplied as a SecretKey with
 * an algorithm name. encrypt turns UTF-8 text into cipher bytes and then into text with
 * Decoder.BASE64Encoder; decrypt takes the opposite path and returns null on the failures it
 * catches. Constructor failures are only printed and leave the ciphers unset. The static tests
 * round-trip one sample string with three generated keys and with a fixed passphrase. TABLE prints
 * a list, or single values, as HTML table markup on standard output.
 */
using System;

namespace Securitydb
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class StringEncrypter : java.lang.Object
    {

        /// <summary>
        /// Each instance keeps its two ciphers for its whole lifetime; doFinal returns a cipher to
        /// its initialised state, so encrypt and decrypt can be called repeatedly.
        /// </summary>
        internal javax.crypto.Cipher ecipher;
        internal javax.crypto.Cipher dcipher;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringEncrypter(string passPhrase)
        {
            byte[] salt = new byte[] {
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
            };
            int iterationCount = 19;
            try
            {
                // The salt and iteration count are fixed, so one passphrase always yields the same
                // key and, under this scheme, the same ciphertext for the same text.
                javax.crypto.spec.PBEKeySpec keySpec = new javax.crypto.spec.PBEKeySpec(passPhrase.ToCharArray(), salt, iterationCount);
                javax.crypto.SecretKey secretKey = javax.crypto.SecretKeyFactory.getInstance("PBEWithMD5AndDES").generateSecret(keySpec);
                // Both ciphers are looked up by the derived key's algorithm name, so they use the
                // same scheme as the key.
                ecipher = javax.crypto.Cipher.getInstance(secretKey.getAlgorithm());
                dcipher = javax.crypto.Cipher.getInstance(secretKey.getAlgorithm());
                javax.crypto.spec.PBEParameterSpec paramSpec = new javax.crypto.spec.PBEParameterSpec(salt, iterationCount);
                // Mode 1 is Cipher.ENCRYPT_MODE and mode 2 is DECRYPT_MODE; both get the same salt
                // and count, which decryption needs in order to match encryption.
                ecipher.init(1, secretKey, paramSpec);
                dcipher.init(2, secretKey, paramSpec);
            }
            catch (java.security.InvalidAlgorithmParameterException)
            {
                java.lang.System.@out.println("EXCEPTION: InvalidAlgorithmParameterException");
            }
            catch (java.security.spec.InvalidKeySpecException)
            {
                java.lang.System.@out.println("EXCEPTION: InvalidKeySpecException");
            }
            catch (javax.crypto.NoSuchPaddingException)
            {
                java.lang.System.@out.println("EXCEPTION: NoSuchPaddingException");
            }
            catch (java.security.NoSuchAlgorithmException)
            {
                java.lang.System.@out.println("EXCEPTION: NoSuchAlgorithmException");
            }
            catch (java.security.InvalidKeyException)
            {
                java.lang.System.@out.println("EXCEPTION: InvalidKeyException");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string encrypt(string str)
        {
            try
            {
                // Example: the 15-byte UTF-8 sample string pads to 16 bytes under DES's 8-byte
                // block, so doFinal yields 16 cipher bytes.
                byte[] bytes = java.lang.String.instancehelper_getBytes(str, "UTF8");
                byte[] encValue = ecipher.doFinal(bytes);
                return new Decoder.BASE64Encoder().encode(encValue);
            }
            catch (javax.crypto.BadPaddingException)
            {
                return null;
            }
            catch (javax.crypto.IllegalBlockSizeException)
            {
                return null;
            }
            catch (java.io.UnsupportedEncodingException)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string decrypt(string str)
        {
            try
            {
                // If decodeBuffer throws IOException on malformed input, the exception is caught
                // below and also yields null.
                byte[] dec = new Decoder.BASE64Decoder().decodeBuffer(str);
                // A wrong key often shows up here as a BadPaddingException, which also returns
                // null.
                byte[] utf8 = dcipher.doFinal(dec);
                return java.lang.String.newhelper(utf8, "UTF8");
            }
            catch (javax.crypto.BadPaddingException)
            {
                return null;
            }
            catch (javax.crypto.IllegalBlockSizeException)
            {
                return null;
            }
            catch (java.io.UnsupportedEncodingException)
            {
                return null;
            }
            catch (java.io.IOException)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringEncrypter(javax.crypto.SecretKey sk, string algorithm)
        {
            try
            {
                ecipher = javax.crypto.Cipher.getInstance(algorithm);
                dcipher = javax.crypto.Cipher.getInstance(algorithm);
                ecipher.init(1, sk);
                dcipher.init(2, sk);
            }
            catch (javax.crypto.NoSuchPaddingException)
            {
                java.lang.System.@out.println("EXCEPTION: NoSuchPaddingException");
            }
            catch (java.security.NoSuchAlgorithmException)
            {
                java.lang.System.@out.println("EXCEPTION: NoSuchAlgorithmException");
            }
            catch (java.security.InvalidKeyException)
            {
                java.lang.System.@out.println("EXCEPTION: InvalidKeyException");
            }
        }

        public static void testUsingSecretKey()
        {

            try
            {
                java.lang.System.@out.println();
                java.lang.System.@out.println("+----------------------------------------+");
                java.lang.System.@out.println("|  -- Test Using Secret Key Method --    |");
                java.lang.System.@out.println("+----------------------------------------+");
                java.lang.System.@out.println();



                string str = "Attack at dawn!";
                // The keys are generated fresh on each run, so the encrypted strings differ
                // between runs while each one decrypts back to the original.
                javax.crypto.SecretKey sKey = javax.crypto.KeyGenerator.getInstance("DES").generateKey();
                javax.crypto.SecretKey agentSecretKey = javax.crypto.KeyGenerator.getInstance("Blowfish").generateKey();
                javax.crypto.SecretKey mySecretKey = javax.crypto.KeyGenerator.getInstance("DESede").generateKey();
                StringEncrypter agentEncrypter1 = new StringEncrypter(sKey, sKey.getAlgorithm());
                StringEncrypter agentEncrypter2 = new StringEncrypter(agentSecretKey, agentSecretKey.getAlgorithm());
                StringEncrypter myEncrypter1 = new StringEncrypter(mySecretKey, mySecretKey.getAlgorithm());
                string encryptStr = agentEncrypter1.encrypt(str);
                string asecretEncrypted1 = agentEncrypter2.encrypt(str);
                string asecretEncrypted2 = myEncrypter1.encrypt(str);
                string decryptStr = agentEncrypter1.decrypt(encryptStr);
                string asecretDecrypted1 = agentEncrypter2.decrypt(asecretEncrypted1);
                string asecretDecrypted2 = myEncrypter1.decrypt(asecretEncrypted2);
                java.lang.System.@out.println(sKey.getAlgorithm() + " Encryption algorithm");
                java.lang.System.@out.println("    Original String  : " + str);
                java.lang.System.@out.println("    Encrypted String : " + encryptStr);
                java.lang.System.@out.println("    Decrypted String : " + decryptStr);
                java.lang.System.@out.println();
                java.lang.System.@out.println(agentSecretKey.getAlgorithm() + " Encryption algorithm");
                java.lang.System.@out.println("    Original String  : " + str);
                java.lang.System.@out.println("    Encrypted String : " + asecretEncrypted1);
                java.lang.System.@out.println("    Decrypted String : " + asecretDecrypted1);
                java.lang.System.@out.println();
                java.lang.System.@out.println(mySecretKey.getAlgorithm() + " Encryption algorithm");
                java.lang.System.@out.println("    Original String  : " + str);
                java.lang.System.@out.println("    Encrypted String : " + asecretEncrypted2);
                java.lang.System.@out.println("    Decrypted String : " + asecretDecrypted2);
                java.lang.System.@out.println();
                return;
            }
            catch (java.security.NoSuchAlgorithmException)
            {
            }
        }

        public static void testUsingPassPhrase()
        {
            java.lang.System.@out.println();
            java.lang.System.@out.println("+----------------------------------------+");
            java.lang.System.@out.println("|  -- Test Using Pass Phrase Method --   |");
            java.lang.System.@out.println("+----------------------------------------+");
            java.lang.System.@out.println();
            string str = "Attack at dawn!";
            string passPhrase = "My Pass Phrase";
            // This goes through the passphrase constructor, so the fixed salt and count make the
            // encrypted line the same on every run.
            StringEncrypter agentEncrypter = new StringEncrypter(passPhrase);
            string encryptStr = agentEncrypter.encrypt(str);
            string decryptStr = agentEncrypter.decrypt(encryptStr);
            java.lang.System.@out.println("PBEWithMD5AndDES Encryption algorithm");
            java.lang.System.@out.println("    Original String  : " + str);
            java.lang.System.@out.println("    Encrypted String : " + encryptStr);
            java.lang.System.@out.println("    Decrypted String : " + decryptStr);
            java.lang.System.@out.println();
        }

        public static void main(string[] args)
        {
            // Runs the random-key test first and the passphrase test second; each prints its own
            // banner.
            testUsingSecretKey();
            testUsingPassPhrase();
        }
    }

    public class TABLE : java.lang.Object
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Displaytable(java.util.ArrayList al, int i)
        {
            string str;
            if (i == 1)
                str = "green";
            else if (i == 2)
                str = "blue";
            else if (i == 3)
                str = "violet";
            else if (i == 4)
                str = "blue";
            else if (i == 5)
                str = "orange";
            else
                str = "yellow";
            java.lang.System.@out.println("<table bgcolor=" + str + ">");
            // Prints one row per element, for indices 0 to size-1; an empty list prints only the
            // opening and closing table tags.
            for (int row = 0;
                row <= al.size() - 1; row++)
            {
                java.lang.System.@out.println("<tr>");
                // The C# string concatenation turns a null element into an empty cell.
                java.lang.System.@out.println("<td>" + al.@get(row) + "</td>");
                java.lang.System.@out.println("</tr>");
            }
            java.lang.System.@out.println("</table>");
        }

        public TABLE()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void displayt1(object obj, int i)
        {
            java.lang.System.@out.println("<tr>");
            java.lang.System.@out.println("<td>" + obj + "</td>");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void displayt2(object obj, int i)
        {
            java.lang.System.@out.println("<td>" + obj + "</td>");
        }
    }
}
