using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
namespace Pubs
{
    public class Encrypt
    {
        private static string URLKeys="URL-KEY1";
        private static string CookiesKeys ="CKS-KEY1";
        private static string PassWordKeys="PWD-KEY1";
        #region URLǩ

        public static string EncryptURL(string EncryptString)
        {
            return myEncrypt(EncryptString, URLKeys);
        }

        public static string DecryptURL(string EncryptString)
        {
            return myDecrypt(EncryptString, URLKeys);
        }
        #endregion


        #region Cookiesǩ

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
                DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
                byte[] rgbKey ;
                byte[] rgbIV ;
                byte[] bytes = System.Text.Encoding.Default.GetBytes(EncryptString);
                rgbKey = System.Text.Encoding.ASCII.GetBytes(Keys);
                rgbIV =System.Text.Encoding.ASCII.GetBytes(Keys);
                dESCryptoServiceProvider.Key = rgbKey;
                dESCryptoServiceProvider.IV = rgbIV;
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write);
                cryptoStream.Write(bytes, 0, bytes.Length);
                cryptoStream.FlushFinalBlock();
                StringBuilder stringBuilder = new StringBuilder();
                byte[] cipherbytes = memoryStream.ToArray();
                for (int i = 0; i < cipherbytes.Length; i++)
                {
                    byte byteData = cipherbytes[i];
                    stringBuilder.AppendFormat("{0:X2}", byteData);
                }
                stringBuilder.ToString();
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
                DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
                byte[] rgbKey ;
                byte[] rgbIV ;
                byte[] inputByteArray = new byte[DecryptString.Length / 2];
                for (int x = 0; x < DecryptString.Length / 2; x++)
                {
                    int i = (System.Convert.ToInt32(DecryptString.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }
                //购建加密算法的密钥和初始化向量
                rgbKey = System.Text.Encoding.ASCII.GetBytes(Keys);
                rgbIV =System.Text.Encoding.ASCII.GetBytes(Keys);
                dESCryptoServiceProvider.Key = rgbKey;
                dESCryptoServiceProvider.IV = rgbIV;
                System.IO.MemoryStream mStream = new System.IO.MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dESCryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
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
                strMD5 = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(MD5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strEnc)));
            }
            catch (Exception ex) { throw (ex); }
            return strMD5;
        }
        public static string getMD5(string inputString)
        {
            MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(inputString);
            bs = x.ComputeHash(bs);
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (byte b in bs)
            {
                s.Append(b.ToString("x2").ToLower());
            }
            return s.ToString();
        }
    }
}
