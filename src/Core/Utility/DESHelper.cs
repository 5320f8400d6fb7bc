/*
 * Encrypts and decrypts strings with DES, using a fixed static key and IV and the provider's
 * default CBC mode and PKCS7 padding. Plain text becomes Base64 ciphertext, and Decrypt turns that
 * ciphertext back into text.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Core.Utility
{
    public class DESHelper
    {
        private static byte[] _KEY = Encoding.ASCII.GetBytes("KEY_HERE");
        private static byte[] _IV = { 0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };
        /// <summary>
        /// The text goes through a StreamWriter (UTF-8) into the CryptoStream, and FlushFinalBlock
        /// writes the last padded block. Only the first ms.Length bytes are encoded, because
        /// GetBuffer can return a larger internal array.
        /// </summary>
        public static string Encrypt(string normalTxt)
        {
            DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();


            MemoryStream ms = new MemoryStream();
            CryptoStream cryStream = new CryptoStream(ms, dcsp.CreateEncryptor(_KEY, _IV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cryStream);
            sw.Write(normalTxt);
            sw.Flush();
            cryStream.FlushFinalBlock();
            sw.Flush();
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        /// <summary>
        /// The "_%_" and "-%-" tokens are mapped to "/" and "#" before Base64 decoding. If the
        /// decoding fails, the method returns null. Otherwise the whole CryptoStream is read back
        /// as text.
        /// </summary>
        public static string Decrypt(String securityTxt)
        {
            byte[] outByte;//输出的解密
            try
            {
                securityTxt = securityTxt.Replace("_%_", "/");
                securityTxt = securityTxt.Replace("-%-", "#");
                //输入的数转成数组
                outByte = Convert.FromBase64String(securityTxt);
            }
            catch
            {
                return null;
            }
            //创建加密对象
            DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();

            //把数据写入流
            MemoryStream ms = new MemoryStream(outByte);

            CryptoStream cryStream = new CryptoStream(ms, dcsp.CreateDecryptor(_KEY, _IV), CryptoStreamMode.Read);
            StreamReader sRed = new StreamReader(cryStream);

            //返回解密后的数据
            return sRed.ReadToEnd();
        }
    }

}
