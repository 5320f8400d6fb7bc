using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace LuaFramework {
    public static class CryptoHelper {
        // PEM (with or without BEGIN/END lines, any line breaks) to the key XML that
        // RSACryptoServiceProvider.FromXmlString reads. Public keys: SubjectPublicKeyInfo or PKCS#1;
        // private keys: PKCS#8 or PKCS#1.
        public static string PemToRSAKey(string pem, bool isPrivate) {
            // The BEGIN/END markers go wherever they stand (a key may come as one line); the
            // base64 decoder skips the line breaks and spaces left.
            byte[] der = Convert.FromBase64String(Regex.Replace(pem, "-----[^-]+-----", string.Empty));
            using (RSA rsa = RSA.Create()) {
                int read;
                try {
                    if (isPrivate) rsa.ImportPkcs8PrivateKey(der, out read);
                    else rsa.ImportSubjectPublicKeyInfo(der, out read);
                } catch (CryptographicException) {
                    if (isPrivate) rsa.ImportRSAPrivateKey(der, out read);
                    else rsa.ImportRSAPublicKey(der, out read);
                }
                return rsa.ToXmlString(isPrivate);
            }
        }
    }
}
