/*
 * Encrypts and decrypts strings with AES using one fixed key and IV shared by both methods.
 * Encryption UTF-8 encodes the text, encrypts it and returns Base64, and decryption runs the same
 * steps in reverse, so only output of SymmetricEncrypt decrypts back to the original text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace COM.Library
{
    /// <summary>
    /// 密码的可逆加密：AES（CBC，PKCS7），固定密钥和向量，UTF-8文字，输出Base64
    /// </summary>
    public static class TranHelper
    {
        /// <summary>
        /// The 32 ASCII bytes make this an AES-256 key, and the IV is 16 bytes, one AES block;
        /// Aes.Create's defaults supply the CBC mode and PKCS7 padding.
        /// </summary>
        private static readonly byte[] _key = Encoding.ASCII.GetBytes("COM.Library.TranHelper#2011$Key!");
        private static readonly byte[] _iv = Encoding.ASCII.GetBytes("TranHelper@IV#16");

        /// <summary>
        /// 加密
        /// </summary>
        public static string SymmetricEncrypt(string plain)
        {
            byte[] data = Encoding.UTF8.GetBytes(plain);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform transform = aes.CreateEncryptor(_key, _iv))
            {
                // TransformFinalBlock pads to whole 16-byte blocks, so an empty string still gives
                // one block of ciphertext.
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string SymmetricDecrypt(string cipher)
        {
            // Input that is not Base64 throws FormatException here, and data that does not decrypt
            // to valid padding throws CryptographicException in TransformFinalBlock.
            byte[] data = Convert.FromBase64String(cipher);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform transform = aes.CreateDecryptor(_key, _iv))
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
