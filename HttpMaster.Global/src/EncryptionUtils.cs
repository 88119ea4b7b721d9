/*
 * Reversibly encrypts strings to Base64 with TripleDES and hashes strings to lowercase hex.
 * Encrypt and Decrypt take their key bytes from the same UTF-8 string literal and both use
 * GlobalValues.InitializationVector, so Decrypt restores what Encrypt produced. Both return an
 * empty string for null, empty or white-space input.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace HttpMaster.Global
{
    public static class EncryptionUtils
    {
        public static string Encrypt(string value)
        {
            if (string.IsNullOrWhiteSpace(value) == true)
            {
                return string.Empty;
            }

            byte[] byteKey = Encoding.UTF8.GetBytes("REPLACE_WITH_KEY");

            byte[] array = Encoding.UTF8.GetBytes(value);

            using (TripleDESCryptoServiceProvider desservice = new TripleDESCryptoServiceProvider())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, desservice.CreateEncryptor(byteKey, GlobalValues.InitializationVector), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(array, 0, array.Length);
                    // Writes the final padded block; without this call the memory stream would
                    // lack the last block and the result could not be decrypted.
                    cryptoStream.FlushFinalBlock();

                    byte[] encryptedValueArray = memoryStream.ToArray();
                    return System.Convert.ToBase64String(encryptedValueArray);
                }
            }
        }

        public static string Decrypt(string value)
        {
            if (string.IsNullOrWhiteSpace(value) == true)
            {
                return string.Empty;
            }

            byte[] byteKey = Encoding.UTF8.GetBytes("REPLACE_WITH_KEY");

            // Input that is not valid Base64 throws FormatException before any decryption starts.
            byte[] decryptByte = System.Convert.FromBase64String(value);

            using (TripleDESCryptoServiceProvider desservice = new TripleDESCryptoServiceProvider())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, desservice.CreateDecryptor(byteKey, GlobalValues.InitializationVector), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(decryptByte, 0, decryptByte.Length);
                    cryptoStream.FlushFinalBlock();

                    return Encoding.UTF8.GetString(memoryStream.ToArray());
                }
            }
        }

        /// <summary>
        /// The text is first encoded with dataEncoding, so the same text hashed as utf-8 and as
        /// utf-16 gives different digests. hashType is matched ignoring case, and an unknown name
        /// returns data unchanged instead of a hash.
        /// </summary>
        public static string HashData(string data, string hashType, string dataEncoding)
        {
            var buffer = DataConversionUtils.ConvertStringToByteArray(data, dataEncoding);
            HashAlgorithm algorithm = null;
            string result;

            try
            {
                switch (hashType.ToUpperInvariant())
                {
                    case "MD5":
                        algorithm = MD5.Create();
                        break;
                    case "SHA1":
                        algorithm = SHA1.Create();
                        break;
                    case "SHA256":
                        algorithm = SHA256.Create();
                        break;
                    case "SHA384":
                        algorithm = SHA384.Create();
                        break;
                    case "SHA512":
                        algorithm = SHA512.Create();
                        break;
                }

                if (algorithm == null)
                {
                    result = data;
                }
                else
                {
                    byte[] hash = algorithm.ComputeHash(buffer);
                    StringBuilder sb = new StringBuilder();
                    // Each byte becomes two lowercase hex digits, so SHA256 yields 64 characters
                    // and MD5 yields 32.
                    for (int i = 0; i <= hash.Length - 1; i++)
                    {
                        sb.Append(hash[i].ToString("x2"));
                    }

                    result = sb.ToString();
                }
            }
            finally
            {
                // Disposes whichever algorithm was created, even when hashing throws.
                algorithm?.Dispose();
            }

            return result;
        }
    }
}
