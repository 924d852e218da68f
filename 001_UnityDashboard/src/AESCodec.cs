/*
 * Encrypts and decrypts strings with AES-128 in CBC mode with PKCS7 padding, passing ciphertext
 * and IVs around as Base64 text. A caller gets a fresh IV from GenerateRandomIV and must pass that
 * same Base64 IV to EncryptString and later to DecryptString. Both methods use one fixed 16-byte
 * key built in the constructor and configure the cipher through addEncryptionProperties. The
 * public methods log any failure through WallBoardApp.LogException and return null instead of
 * throwing.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace UnityDashboard
{
    public class AESCodec
    {
        private byte[] Key=null;

        public AESCodec()
        {            
            Key = Encoding.UTF8.GetBytes("YOUR_AES_KEY_HERE");
            // Resize cuts a longer byte array to 16 bytes or pads a shorter one with zero bytes,
            // so the key always fits the 128-bit key size set in addEncryptionProperties.
            Array.Resize(ref Key, 16);            
        }
        public string GenerateRandomIV()
        {
            string base64IV = null;
            try
            {
                // 16 bytes is one 128-bit AES block, the only IV length addEncryptionProperties
                // accepts; as Base64 it becomes a 24-character string.
                byte[] ivbytes = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(ivbytes);
                }
                base64IV = Convert.ToBase64String(ivbytes, 0, ivbytes.Length);
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("AESCodec", "GenerateRandomIV", e);
            }
            return base64IV;
        }
        public string EncryptString(string plainText,string iv)
        {
            string base64String = null;
            try
            {
                // Encoding runs before the null check, so a null plainText throws inside GetBytes;
                // either way the exception is caught and the method returns null.
                byte[] unicodeBytes= Encoding.UTF8.GetBytes(plainText);
                
                if (plainText == null || plainText.Length <= 0)
                    throw new ArgumentNullException("plainText");
                if (Key == null || Key.Length <= 0)
                    throw new ArgumentNullException("Key");               
                
                byte[] encrypted;

                using (RijndaelManaged rijAlg = new RijndaelManaged())
                {

                    // A malformed Base64 iv throws a FormatException here, which the catch below
                    // logs before the method returns null.
                    addEncryptionProperties(rijAlg, Convert.FromBase64String(iv));

                    // Create an encryptor to perform the transform.
                    ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                    
                    // TransformFinalBlock pads and encrypts in one call; under PKCS7 the output is
                    // the input rounded up to the next multiple of 16, so 5 bytes give 16 and
                    // exactly 16 bytes give 32.
                    encrypted = encryptor.TransformFinalBlock(unicodeBytes, 0, unicodeBytes.Length);
                }

                unicodeBytes = null;
                base64String = Convert.ToBase64String(encrypted, 0, encrypted.Length);
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("AESCodec", "EncryptString", e);
            }
            return base64String;
        }
        public string DecryptString(string cipherText,string iv)
        {
            string plaintext = null;
            try
            {
                

                // Test for valid parameters.
                if (cipherText == null || cipherText.Length <= 0)
                    throw new ArgumentNullException("cipherText");
                if (Key == null || Key.Length <= 0)
                    throw new ArgumentNullException("Key");
                

                // Create an RijndaelManaged object
                // with the specified key and IV.
                using (RijndaelManaged rijAlg = new RijndaelManaged())
                {
                    // The IV must match the one used to encrypt; in CBC a wrong IV corrupts only
                    // the first 16 bytes of the decrypted text.
                    addEncryptionProperties(rijAlg,Convert.FromBase64String(iv));

                    // Create the streams used for decryption.
                    using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(cipherText)))
                    {
                        // Create a decryptor to perform the stream transform.
                        ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {                            
                            using (StreamReader srDecrypt = new StreamReader(csDecrypt, Encoding.UTF8))

                            {                                
                                // Padding is checked and stripped when the stream ends, so a wrong
                                // key or damaged ciphertext usually throws CryptographicException
                                // here and null is returned.
                                plaintext = srDecrypt.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                WallBoardApp.LogException("AESCodec", "DecryptString", e);
            }
            return plaintext;

        }
        private void addEncryptionProperties(RijndaelManaged rijAlg,byte[] iv)
        {
            try
            {
                // Sizes are set before Key and IV so both are checked against 128 bits. An IV that
                // is not 16 bytes throws here; the error is logged and passed on to the caller.
                rijAlg.KeySize = 128;
                rijAlg.BlockSize = 128;
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Padding = PaddingMode.PKCS7;
                rijAlg.Key = Key;
                rijAlg.IV = iv;
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("AESCodec", "addEncryptionProperties", e);
                // Rethrowing lets the calling method's catch block log the error a second time and
                // return null.
                throw;
            }
        }
    }
}
