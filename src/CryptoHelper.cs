using System;
using System.Security.Cryptography;
using System.Text;

namespace LuaFramework {
    public static class CryptoHelper {
        // PEM (with or without BEGIN/END lines, any line breaks) to the key XML that
        // RSACryptoServiceProvider.FromXmlString reads. Public keys: SubjectPublicKeyInfo or PKCS#1;
        // private keys: PKCS#8 or PKCS#1.
        public static string PemToRSAKey(string pem, bool isPrivate) {
            StringBuilder base64 = new StringBuilder();
            foreach (string line in pem.Split('\n')) {
                string l = line.Trim();
                if (!l.StartsWith("-----")) base64.Append(l);
            }
            byte[] der = Convert.FromBase64String(base64.ToString());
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
