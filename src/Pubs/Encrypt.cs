/*
 * Turns strings into uppercase hex DES ciphertext and back, with a separate fixed key for URL
 * values, cookies and passwords, and also offers two MD5 digests. The three Encrypt/Decrypt pairs
 * only choose a key field and forward to myEncrypt or myDecrypt, which set up key and IV the same
 * way, so a value must be decrypted with the pair that encrypted it. The MD5 helpers stand alone.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
namespace Pubs
{
    public class Encrypt
    {
        /// <summary>
        /// Each key string becomes both DES key and IV through its ASCII bytes, so it must stay
        /// exactly eight ASCII characters, since DES takes only an 8-byte key and IV. Changing a
        /// key leaves earlier ciphertext undecryptable.
        /// </summary>
        private static string URLKeys="URL-KEY1";
        private static string CookiesKeys ="CKS-KEY1";
        private static string PassWordKeys="PWD-KEY1";
        #region URL

        public static string EncryptURL(string EncryptString)
        {
            return myEncrypt(EncryptString, URLKeys);
        }

        public static string DecryptURL(string EncryptString)
        {
            return myDecrypt(EncryptString, URLKeys);
        }
        #endregion


        #region Cookies

        public static string EncryptCookies(string EncryptString)
        {
            return myEncrypt(EncryptString, CookiesKeys);
        }

        public static string DecryptCookies(string EncryptString)
        {
            return myDecrypt(EncryptString, CookiesKeys);
        }
        #endregion
        public static string EncryptPassWord(string EncryptString)
        {
            return myEncrypt(EncryptString, PassWordKeys);
        }

        public static string DecryptPassWord(string EncryptString)
        {
            return myDecrypt(EncryptString, PassWordKeys);
        }
        public static string myEncrypt(string EncryptString,string Keys )
        {
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // myDecrypt turns bytes back into text with the same Encoding.Default, so both
                // sides must run with the same default encoding.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(EncryptString);
                byte[] rgbKey = System.Text.Encoding.ASCII.GetBytes(Keys);
                byte[] rgbIV = System.Text.Encoding.ASCII.GetBytes(Keys);
                des.Key = rgbKey;
                des.IV = rgbIV;
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateEncryptor(), CryptoStreamMode.Write);
                cryptoStream.Write(bytes, 0, bytes.Length);
                // Writes the padded last block, which would otherwise be missing from
                // memoryStream. With the default padding, 5 input bytes give 8 cipher bytes (16
                // hex chars), and 8 input bytes give 16 cipher bytes (32 hex chars).
                cryptoStream.FlushFinalBlock();
                StringBuilder stringBuilder = new StringBuilder();
                byte[] cipherbytes = memoryStream.ToArray();
                for (int i = 0; i < cipherbytes.Length; i++)
                {
                    // X2 writes two uppercase hex digits per byte, so the result is always twice
                    // the ciphertext length.
                    stringBuilder.AppendFormat("{0:X2}", cipherbytes[i]);
                }
                return stringBuilder.ToString();

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        public static string myDecrypt(string DecryptString,string Keys )
        {
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Reads the text back as hex pairs, for example "0AFF" becomes {0x0A, 0xFF}. An
                // odd trailing character is dropped, and a pair that is not hex throws.
                byte[] inputByteArray = new byte[DecryptString.Length / 2];
                for (int x = 0; x < DecryptString.Length / 2; x++)
                {
                    inputByteArray[x] = (byte)System.Convert.ToInt32(DecryptString.Substring(x * 2, 2), 16);
                }
                //构建加密算法的密钥和初始化向量
                byte[] rgbKey = System.Text.Encoding.ASCII.GetBytes(Keys);
                byte[] rgbIV = System.Text.Encoding.ASCII.GetBytes(Keys);
                des.Key = rgbKey;
                des.IV = rgbIV;
                System.IO.MemoryStream mStream = new System.IO.MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, des.CreateDecryptor(), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Removes the padding. A wrong key or altered input usually fails here with a
                // CryptographicException.
                cStream.FlushFinalBlock();
                return System.Text.Encoding.Default.GetString(mStream.ToArray());
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public static string MD5Encrypt(string strEnc)
        {
            string strMD5 = "加密失败！";
            try
            {
                MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
                // ISO-8859-1 maps each byte to one character, so the 16-byte digest becomes a
                // 16-character string rather than hex.
                strMD5 = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(MD5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strEnc)));
            }
            catch (Exception ex) { throw (ex); }
            return strMD5;
        }
        public static string getMD5(string inputString)
        {
            MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(inputString);
            bytes = md5.ComputeHash(bytes);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (byte b in bytes)
            {
                // x2 gives lowercase pairs, for example 0x0A becomes "0a", so the digest is always
                // 32 characters.
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
