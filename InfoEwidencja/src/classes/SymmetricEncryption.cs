/*
 * Extension methods that encrypt a string with DES under a fixed key and IV, and decrypt it back.
 * Crypt encrypts the string's UTF-16 bytes and returns the ciphertext as base64; Decrypt reverses
 * each step.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Info_Ewidencja.classes
{
    public static class SymmetricEncryption
    {
        static byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8 };
        static byte[] iv = { 1, 2, 3, 4, 5, 6, 7, 8 };


        public static string Crypt(this string text)
        {
            ICryptoTransform ct = DES.Create().CreateEncryptor(key, iv);

            byte[] input = Encoding.Unicode.GetBytes(text);
            return Convert.ToBase64String(ct.TransformFinalBlock(input, 0, input.Length));
        }

        /// <summary>
        /// The input must be base64 text produced by Crypt; invalid base64 makes FromBase64String
        /// throw.
        /// </summary>
        public static string Decrypt(this string text)
        {
            ICryptoTransform ct = DES.Create().CreateDecryptor(key, iv);

            byte[] input = Convert.FromBase64String(text);
            byte[] data = ct.TransformFinalBlock(input, 0, input.Length);
            return Encoding.Unicode.GetString(data);
        }
    }
}
