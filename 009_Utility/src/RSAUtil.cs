using System;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.IO;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace Utility
{
    /// <summary>
    /// RSA encryption with a Base64 public key, using either a hand-written DER parser or
    /// BouncyCastle.
    /// </summary>
    public class RSAUtil
    {

        /// <summary>
        /// Uses PKCS#1 v1.5 padding, so the UTF-8 input must fit in the key size minus 11 bytes;
        /// for example, a 2048-bit key takes at most 245 bytes.
        /// </summary>
        public static string Encrypt(string text, string publicKeyString)
        {
            if (string.IsNullOrEmpty(text))
                throw new ArgumentException("Text cannot be null or empty", nameof(text));

            if (string.IsNullOrEmpty(publicKeyString))
                throw new ArgumentException("Public key cannot be null or empty", nameof(publicKeyString));


            // The key must be Base64 DER of an X.509 SubjectPublicKeyInfo, not a bare PKCS#1
            // RSAPublicKey.
            RSAParameters rsaKeyInfo = ParseSubjectPublicKeyInfo(Convert.FromBase64String(publicKeyString));
            using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider())
            {
                rsaProvider.ImportParameters(rsaKeyInfo);

                byte[] data = Encoding.UTF8.GetBytes(text);

                // Encrypt the data
                byte[] encryptedData = rsaProvider.Encrypt(data, false);

                // Convert to Base64 for easy transport
                string encryptedText = Convert.ToBase64String(encryptedData);

                return encryptedText;
            }
        }

        // Helper method to parse the DER encoded X.509 SubjectPublicKeyInfo
        private static RSAParameters ParseSubjectPublicKeyInfo(byte[] derData)
        {
            int position = 0;
            // Check for the sequence (30 82)
            if (derData[position++] != 0x30)
                throw new CryptographicException("Invalid SubjectPublicKeyInfo: expected SEQUENCE");

            // The outer length is read only to advance the position and is not checked against the
            // array size.
            int seqLength = ReadLength(derData, ref position);

            // Now, we need to check the algorithm identifier (not necessarily RSA, but often is)
            if (derData[position++] != 0x30)
                throw new CryptographicException("Invalid SubjectPublicKeyInfo: expected algorithm SEQUENCE");

            int algIdLength = ReadLength(derData, ref position);
            // The algorithm identifier is skipped without checking that it names RSA.
            position += algIdLength;
            // Next part is the BIT STRING with the actual public key data
            if (derData[position++] != 0x03)
                throw new CryptographicException("Invalid SubjectPublicKeyInfo: expected BIT STRING");

            int bitStringLength = ReadLength(derData, ref position);
            var unusedBits = derData[position++]; // This is usually 0 for RSA keys
            // The first BIT STRING content byte is the unused-bits count, so the key bytes are one
            // shorter than the declared length.
            byte[] publicKeyData = new byte[bitStringLength - 1];
            Array.Copy(derData, position, publicKeyData, 0, publicKeyData.Length);

            // Now that we have the public key data, we need to parse it
            return ParseRsaPublicKey(publicKeyData);
        }


        // Parse the RSA public key parameters from the raw data
        private static RSAParameters ParseRsaPublicKey(byte[] keyData)
        {
            int position = 0;
            // Expecting SEQUENCE with two INTEGERs (modulus and exponent)
            if (keyData[position++] != 0x30)
                throw new CryptographicException("Invalid RSA public key: expected SEQUENCE");

            int keyLength = ReadLength(keyData, ref position);
            int endPosition = position + keyLength;

            // Read modulus
            if (keyData[position++] != 0x02)
                throw new CryptographicException("Invalid RSA public key: expected INTEGER for modulus");

            int modLength = ReadLength(keyData, ref position);
            if (modLength > 1 && keyData[position] == 0x00)
            {
                position++;
                modLength--;
            }
            byte[] modulus = new byte[modLength];
            // Modulus bytes are copied without the leading 0x00 sign byte that DER
            // adds when the top bit is set.
            Array.Copy(keyData, position, modulus, 0, modLength);
            position += modLength;

            // Read exponent
            if (position >= endPosition || keyData[position++] != 0x02)
                throw new CryptographicException("Invalid RSA public key: expected INTEGER for exponent");

            int expLength = ReadLength(keyData, ref position);
            byte[] exponent = new byte[expLength];
            Array.Copy(keyData, position, exponent, 0, expLength);

            return new RSAParameters
            {
                Modulus = modulus,
                Exponent = exponent
            };
        }

        // Helper method to read length from DER encoding
        private static int ReadLength(byte[] data, ref int offset)
        {
            // Short form stores lengths 0 to 127 in one byte; long form sets 0x80 and gives the
            // count of following big-endian length bytes, e.g. 82 01 0A means 266.
            byte length = data[offset++];
            if ((length & 0x80) == 0)
            {
                // Short form
                return length;
            }
            else
            {
                // Long form
                int byteCount = length & 0x7F;
                // More than four length bytes could overflow int, so they are rejected; four bytes
                // above 0x7FFFFFFF still yield a negative value.
                if (byteCount == 0 || byteCount > 4)
                    throw new CryptographicException("Invalid DER length");

                int totalLength = 0;
                for (int i = 0; i < byteCount; i++)
                {
                    totalLength = (totalLength << 8) | data[offset++];
                }
                return totalLength;
            }
        }


        //结合spring security
        public static string RsaEncryptPublic(string plainText, string pubKeyBase64)
        {

            // 读取 X.509 公钥（你后端返回的 BASE64 字符串）
            AsymmetricKeyParameter publicKey = (AsymmetricKeyParameter)new PemReader(new StringReader(
                "-----BEGIN PUBLIC KEY-----\n" + pubKeyBase64 + "\n-----END PUBLIC KEY-----")
            ).ReadObject();

            // 加密
            IBufferedCipher cipher = CipherUtilities.GetCipher("RSA/ECB/PKCS1Padding");
            // PKCS#1 v1.5 padding is randomized, so the same input gives different output on each
            // call.
            cipher.Init(true, new Org.BouncyCastle.Crypto.Parameters.ParametersWithRandom(publicKey, new SecureRandom()));

            byte[] inputBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] cipherBytes = cipher.DoFinal(inputBytes);

            return Convert.ToBase64String(cipherBytes);
        }



    }
}
