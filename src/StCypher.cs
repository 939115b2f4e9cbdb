/*
 * Encrypts and decrypts strings with 128-bit AES in CBC mode and PKCS7 padding, using a key
 * derived once from privateKey. The ciphertext is wrapped as base64 with '+' and '/' replaced by
 * '@' and '$'. Init must run before either cipher call, and both calls run it themselves. Failures
 * are logged and turned into a null result.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Debug = UnityEngine.Debug;

public class StCypher
{
    static public string privateKey = "CHANGE_ME_KEY";
    public static bool isInit;
    public static byte[] keyBytes;

    /// <summary>
    /// Runs only once, so changing privateKey after the first call has no effect; the UTF-8 bytes
    /// are cut to 16, and shorter keys are padded with zeros.
    /// </summary>
    public static void Init()
    {
        if (!isInit)
        {
            isInit = true;
            var privateKeyKey = UTF8Encoding.UTF8.GetBytes(privateKey);
            keyBytes = new Byte[16];
            var len = privateKeyKey.Length;
            if (len > keyBytes.Length)
            {
                len = keyBytes.Length;
            }

            System.Array.Copy(privateKeyKey, keyBytes, len);
        }
    }

    /// <summary>
    /// Reverses Encrypt: swaps '@' and '$' back, decodes the base64, decrypts, and reads the bytes
    /// as UTF-8. A null argument, bad base64 or wrong padding all end in the catch and give null.
    /// </summary>
    public static string Decrypt(string textToDecrypt)
    {
        Init();
        try
        {
            var rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.Mode = CipherMode.CBC;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.KeySize = 128;
            rijndaelCipher.BlockSize = 128;
            var encryptedData = Convert.FromBase64String(UrlDecodeBase64(textToDecrypt.ToCharArray()));
            rijndaelCipher.Key = keyBytes;
            // The same 16 bytes serve as key and IV, as in Encrypt, which round trips need.
            rijndaelCipher.IV = keyBytes;

            var plainText = rijndaelCipher.CreateDecryptor()
                .TransformFinalBlock(encryptedData, 0, encryptedData.Length);
            return Encoding.UTF8.GetString(plainText);
        }
        catch (Exception e)
        {
            Debug.Log(e.Message.ToString());
        }

        return null;
    }
    static public string Encrypt(string textToEncrypt)
    {
        Init();
        try
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.Mode = CipherMode.CBC;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.KeySize = 128;
            rijndaelCipher.BlockSize = 128;
            rijndaelCipher.Key = keyBytes;
            rijndaelCipher.IV = keyBytes;
            var transform = rijndaelCipher.CreateEncryptor();
            var plainText = Encoding.UTF8.GetBytes(textToEncrypt);
            // Padding rounds up to the next full 16-byte block, e.g. a 5-byte text becomes 16
            // bytes and 24 base64 characters; any '=' padding is left untouched.
            return UrlEncodeBase64(Convert.ToBase64String(transform.TransformFinalBlock(plainText, 0, plainText.Length)).ToCharArray());
        }
        catch (Exception e)
        {
            Debug.Log(e.Message.ToString());
        }

        return null;
    }

    /// <summary>
    /// Rewrites the given array in place and returns it as a string, so the caller's array changes
    /// too.
    /// </summary>
    public static String UrlEncodeBase64(char[] base64Data)
    {
        for (int i = 0; i < base64Data.Length; i++)
        {
            switch (base64Data[i])
            {
                case '+':
                    base64Data[i] = '@';
                    break;
                case '/':
                    base64Data[i] = '$';
                    break;
            }
        }
        return new string(base64Data);
    }

    public static String UrlDecodeBase64(char[] base64Data)
    {
        for (int i = 0; i < base64Data.Length; i++)
        {
            switch (base64Data[i])
            {
                case '@':
                    base64Data[i] = '+';
                    break;
                case '$':
                    base64Data[i] = '/';
                    break;
            }
        }
        return new string(base64Data);
    }
}
