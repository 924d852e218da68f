using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityDashboard
{
    /// <summary>
    /// Wraps one DES provider for the life of the object. Create it once, reuse it for many Encrypt
    /// and Decrypt calls, and call Dispose when done.
    /// </summary>
    public class DESCodec:IDisposable
    {
        /// <summary>
        /// DES Key must be 8 characters.
        /// </summary>
        private const string SecretKey = "CHANGEME";
        /// <summary>
        /// DESCryptoServiceProvider object
        /// </summary>
        DESCryptoServiceProvider des;

        /// <summary>
        /// Default Constructor for DESCodec
        /// </summary>
        public DESCodec()
        {
            Process();
        }
        /// <summary>
        /// Initialize the default values to DESCryptoServiceProvider object
        /// Key = SecretKey
        /// Mode = CiphterMode.ECB
        /// Padding = PadddingMode.PKCS7
        /// </summary>
        private void Process()
        {
            try
            {
                des = null;
                des = new DESCryptoServiceProvider();
                // The key setter accepts only 8 bytes, so the constant must encode to exactly 8
                // UTF-8 bytes. A failure here is logged and not rethrown.
                des.Key = Encoding.UTF8.GetBytes(SecretKey);
                // ECB uses no IV, so equal input always gives equal output. Padding is left at the
                // provider default, PKCS7.
                des.Mode = CipherMode.ECB;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DESCodec", "Process", ex);
            }
        }
        /// <summary>
        /// Encrypting the string value provided
        /// </summary>
        /// <param name="stringToEncrypt">
        /// String to be encrypted
        /// </param>
        /// <returns>
        /// Encrypted value of the string
        /// </returns>
        public string Encrypt(string stringToEncrypt)
        {
            try
            {
                // A null argument throws here and lands in the catch. Blank input returns "", and
                // null or failed input returns null.
                if (stringToEncrypt.Trim().Length == 0)
                {
                    return "";
                }
                byte[] xmlByte = Encoding.UTF8.GetBytes(stringToEncrypt);
                // PKCS7 always adds 1 to 8 bytes. A 5-byte input becomes 8 bytes (12 Base64
                // characters), and an 8-byte input becomes 16 bytes (24 characters).
                string encryptedXMLString = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(xmlByte, 0, xmlByte.Length));
                return encryptedXMLString;
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("DESCodec", "Encrypt", e);
                return null;
            }
        }
        /// <summary>
        /// Decrypts the ecrypted String
        /// </summary>
        /// <param name="encryptedString">
        /// Encrypted string
        /// </param>
        /// <returns>
        /// Decrypted value of the encrpted string
        /// </returns>
        public string Decrypt(string encryptedString)
        {
            try
            {
                if (encryptedString.Trim().Length == 0)
                {
                    return "";
                }
                // Text that is not Base64, or that was encrypted with another key, throws and
                // returns null.
                byte[] xmlByte = Convert.FromBase64String(encryptedString);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(xmlByte, 0, xmlByte.Length));
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("DESCodec", "Decrypt", e);
                return null;
            }
        }

        public void Dispose()
        {
            try
            {
                if (des != null)
                {
                    // Once des is null, later Encrypt and Decrypt calls throw inside their try and
                    // return null.
                    des.Clear();
                    des = null;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DESCodec", "Dispose", ex);
            }
            // This sits outside the try so it still runs when Clear throws.
            GC.SuppressFinalize(this);
        }
    }
}
