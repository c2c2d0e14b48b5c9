/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, producing and accepting Base64 text.
 * Each static entry point builds a fresh CryptUtil, whose fields hold the key-derivation settings,
 * and then calls ActualEncrypt or ActualDecrypt on it. Both instance methods derive the key the
 * same way, from passPhrase, saltValue, hashAlgorithm and passwordIterations through
 * PasswordDeriveBytes, and both use initVector as the IV. Text therefore only decrypts with
 * exactly the settings it was encrypted with. Decrypt and Encrypt use the field defaults, while
 * DecryptWS swaps in the caller's passphrase together with its own salt and IV.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace eXPorter2Utils
{
    /// <summary>
    /// Instance state exists only to carry one set of cipher settings into ActualEncrypt or
    /// ActualDecrypt; the static helpers never reuse an instance.
    /// </summary>
    public class CryptUtil
    {
        private string passPhrase = "PASSPHRASE_PLACEHOLDER";       // can be any string

        private string saltValue = "SALT_PLACEHOLDER";        // can be any string

        private string hashAlgorithm = "SHA1";             // can be "MD5"
        private int passwordIterations = 6;                // can be any number

        /// <summary>
        /// ASCII gives one byte per character, so the string must have exactly 16 characters to
        /// match the 16-byte Rijndael block used by default.
        /// </summary>
        private string initVector = "IV_PLACEHOLDER16";   // must be 16 bytes

        /// <summary>
        /// Divided by 8 to get the key length in bytes, so 128 asks PasswordDeriveBytes for 16
        /// bytes.
        /// </summary>
        private int keySize = 128;                // can be 192 or 256

        /// <summary>
        /// The object initializer can set the private fields because it runs inside the class.
        /// Ciphertext passed here must have been produced with the same passphrase, this salt and
        /// IV, SHA1, 6 iterations and a 128-bit key, or decryption yields wrong text or throws.
        /// </summary>
        public static string DecryptWS(string cipherText, string passPhrase)
        {
            // A null input gives null instead of reaching Convert.FromBase64String.
            if (cipherText == null) return null;
            CryptUtil util = new CryptUtil() { passPhrase = passPhrase, saltValue = "WS_SALT_PLACEHOLDER",
                    hashAlgorithm = "SHA1", passwordIterations = 6, initVector = "IV_PLACEHOLDER_2", keySize = 128};
            return util.ActualDecrypt(cipherText);
        }
        public static string Decrypt(string cipherText)
        {
            if (cipherText == null) return null;
            CryptUtil util = new CryptUtil();
            return util.ActualDecrypt(cipherText);
        }
        public static string Encrypt(string plainText)
        {
            if (plainText == null) return null;
            CryptUtil util = new CryptUtil();
            return util.ActualEncrypt(plainText);
        }
        /// <summary>
        /// Reverses ActualEncrypt: Base64 goes to bytes, the key is derived exactly as there, and
        /// CBC decryption runs with the default PKCS7 padding removed. Invalid Base64 throws
        /// FormatException, and a wrong key or IV usually fails on the padding with a
        /// CryptographicException.
        /// </summary>
        public string ActualDecrypt(string cipherText)
        {
            // Convert strings defining encryption key characteristics into byte
            // arrays. Let us assume that strings only contain ASCII codes.
            // If strings include Unicode characters, use Unicode, UTF7, or UTF8
            // encoding.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            // The salt bytes feed PasswordDeriveBytes, so changing saltValue changes the key and
            // makes earlier ciphertext unreadable.
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);

            // Convert our ciphertext into a byte array.
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            // First, we must create a password, from which the key will be 
            // derived. This password will be generated from the specified 
            // passphrase and salt value. The password will be created using
            // the specified hash algorithm. Password creation can be done in
            // several iterations.
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase,
                                                                saltValueBytes,
                                                                hashAlgorithm,
                                                                passwordIterations);

            // Use the password to generate pseudo-random bytes for the encryption
            // key. Specify the size of the key in bytes (instead of bits).
            byte[] keyBytes = password.GetBytes(keySize / 8);

            // Create uninitialized Rijndael encryption object.
            RijndaelManaged symmetricKey = new RijndaelManaged();

            // It is reasonable to set encryption mode to Cipher Block Chaining
            // (CBC). Use default options for other symmetric key parameters.
            symmetricKey.Mode = CipherMode.CBC;

            // Generate decryptor from the existing key bytes and initialization 
            // vector. Key size will be defined based on the number of the key 
            // bytes.
            ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes,
                                                                    initVectorBytes);

            // Define memory stream which will be used to hold encrypted data.
            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);

            // Define cryptographic stream (always use Read mode for decryption).
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                                                         decryptor,
                                                         CryptoStreamMode.Read);
            
            // Since at this point we don't know what the size of decrypted data
            // will be, allocate the buffer long enough to hold ciphertext;
            // plaintext is never longer than ciphertext.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];

            // Start decrypting.
            int decryptedByteCount = cryptoStream.Read(plainTextBytes,
                                                       0,
                                                       plainTextBytes.Length);
            
            // Close both streams.
            memoryStream.Close();
            cryptoStream.Close();

            // Convert decrypted data into a string. 
            // Let us assume that the original plaintext string was UTF8-encoded.
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 
                                                       0, 
                                                       decryptedByteCount);

            // Return decrypted string.   
            return plainText;
        }

        /// <summary>
        /// Produces Base64 of the CBC ciphertext. With PKCS7 padding the output is always a whole
        /// number of 16-byte blocks: 5 UTF-8 bytes become one 16-byte block (24 Base64 characters),
        /// and exactly 16 bytes become 32 bytes (44 characters) because a full padding block is
        /// added.
        /// </summary>
        public string ActualEncrypt(string plainText)
        {
            // Convert strings into byte arrays.
            // Let us assume that strings only contain ASCII codes.
            // If strings include Unicode characters, use Unicode, UTF7, or UTF8 
            // encoding.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            // Plaintext is encoded as UTF-8, matching the UTF8 decoding in ActualDecrypt, so
            // non-ASCII text round-trips.
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            // First, we must create a password, from which the key will be derived.
            // This password will be generated from the specified passphrase and 
            // salt value. The password will be created using the specified hash 
            // algorithm. Password creation can be done in several iterations.
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, 
                                                                saltValueBytes,
                                                                hashAlgorithm, 
                                                                passwordIterations);

            // Use the password to generate pseudo-random bytes for the encryption
            // key. Specify the size of the key in bytes (instead of bits).
            byte[] keyBytes = password.GetBytes(keySize / 8);

            // Create uninitialized Rijndael encryption object.
            RijndaelManaged symmetricKey = new RijndaelManaged();

            // It is reasonable to set encryption mode to Cipher Block Chaining
            // (CBC). Use default options for other symmetric key parameters.
            symmetricKey.Mode = CipherMode.CBC;

            // Generate encryptor from the existing key bytes and initialization 
            // vector. Key size will be defined based on the number of the key 
            // bytes.
            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, 
                                                                    initVectorBytes);

            // Define memory stream which will be used to hold encrypted data.
            MemoryStream memoryStream = new MemoryStream();

            // Define cryptographic stream (always use Write mode for encryption).
            CryptoStream cryptoStream = new CryptoStream(memoryStream, 
                                                         encryptor,
                                                         CryptoStreamMode.Write);
            // Start encrypting.
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // Writes the final padded block; calling ToArray before this would miss the last
            // block, and the result could not be decrypted.
            cryptoStream.FlushFinalBlock();
            
            // Convert our encrypted data from a memory stream into a byte array.
            byte[] cipherTextBytes = memoryStream.ToArray();

            // Close both streams.
            memoryStream.Close();
            cryptoStream.Close();

            // Convert encrypted data into a base64-encoded string.
            string cipherText = Convert.ToBase64String(cipherTextBytes);

            // Return encrypted string.
            return cipherText;
        }
    }
}
