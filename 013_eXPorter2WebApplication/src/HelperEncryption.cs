/*
 * Password-based string encryption with Rijndael. The public Encrypt turns text into UTF-16 bytes,
 * derives a key and IV from the password with PasswordDeriveBytes and a fixed salt, encrypts
 * through the private byte-array overload and returns Base64; the public Decrypt reverses each
 * step. Both public methods must derive the key and IV in the same way and order, or text
 * encrypted by one cannot be decrypted by the other.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

public class HelperEncryption
{
    /// <summary>
    /// Encrypt Clear Text
    /// </summary>
    /// <param name="clearData">Clear Text</param>
    /// <param name="Key">Key</param>
    /// <param name="IV">Initialization vector</param>
    private static Byte[] Encrypt(Byte[] clearData, Byte[] Key, Byte[] IV)
    {

        MemoryStream ms = new MemoryStream();

        // Rijndael.Create uses the framework defaults: a 128-bit block, CBC mode and PKCS7
        // padding. So the IV must be 16 bytes and the output is padded up to a whole block.
        Rijndael alg = Rijndael.Create();
        alg.Key = Key;
        alg.IV = IV;

        CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
        cs.Write(clearData, 0, clearData.Length);
        // Closing the CryptoStream writes the final padded block into ms. Reading ms before this
        // would miss the last block.
        cs.Close();

        Byte[] encryptedData = ms.ToArray();
        return encryptedData;
    }

    /// <summary>
    /// Encrypt a string using a password.
    /// </summary>
    /// <param name="clearText">Text to encrypt</param>
    /// <param name="Password">Password used to encrypt</param>
    /// <returns>Encrypted Text</returns>
    public static String Encrypt(String clearText, String Password)
    {
        // Encoding.Unicode is UTF-16, so each character becomes two bytes, and Decrypt must decode
        // with the same encoding.
        Byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
        PasswordDeriveBytes pwd = new PasswordDeriveBytes(Password,new Byte[] {0x00, 0x01, 0x02, 0x03, 0x04, 
                                                                              0x05, 0x06, 0x07, 0x08, 0x09, 
                                                                              0x0a, 0x0b, 0x0c});

        // Successive GetBytes calls continue one derived stream: the first 32 bytes become the
        // 256-bit key and the next 16 become the IV. Reversing the order would produce a different
        // key and IV.
        Byte[] encryptedData = Encrypt(clearBytes, pwd.GetBytes(32), pwd.GetBytes(16));

        return Convert.ToBase64String(encryptedData);

    }

    /// <summary>
    /// Decrypt Cipher Text
    /// </summary>
    /// <param name="cipherData">Cipher Text</param>
    /// <param name="Key">Key</param>
    /// <param name="IV">Initialization vector</param>
    private static Byte[] Decrypt(Byte[] cipherData, Byte[] Key, Byte[] IV)
    {

        MemoryStream ms = new MemoryStream();

        Rijndael alg = Rijndael.Create();
        alg.Key = Key;
        alg.IV = IV;

        CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
        cs.Write(cipherData, 0, cipherData.Length);
        // Close processes the final block and removes the padding before ms is read.
        cs.Close();

        Byte[] decryptedData = ms.ToArray();
        return decryptedData;
    }

    /// <summary>
    /// Decrypt a string using a password.
    /// </summary>
    /// <param name="cipherText">Encrypt string</param>
    /// <param name="Password">Password used to decrypt</param>
    /// <returns>Clear string</returns>
    public static String Decrypt(String cipherText, String Password)
    {
        // result stays null if any step throws, such as a non-Base64 input or a padding error, so
        // callers get null instead of an exception.
        String result=null;
        try
        {
            // First we need to turn the input string into a byte array.
            Byte[] cipherBytes = Convert.FromBase64String(cipherText);

            // Then, we need to turn the password into Key and IV
            // We are using salt to make it harder to guess our key
            // using a dictionary attack.

            PasswordDeriveBytes pwd = new PasswordDeriveBytes(Password, new Byte[] {0x00, 0x01, 0x02, 0x03, 0x04, 
                                                                              0x05, 0x06, 0x07, 0x08, 0x09, 
                                                                              0x0a, 0x0b, 0x0c});
            // Now get the key/IV and do the decryption using
            // the function that accepts byte arrays.
            Byte[] decryptedData = Decrypt(cipherBytes, pwd.GetBytes(32), pwd.GetBytes(16));

            // Now we need to turn the resulting byte array into a string.
            result=System.Text.Encoding.Unicode.GetString(decryptedData);
        }
        catch
        {}
        return result;
    }   // public static String Decrypt(string cipherText, string Password)
}
