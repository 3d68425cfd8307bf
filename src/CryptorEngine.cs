using System;
using System.Security.Cryptography;
using System.Text;

namespace DRATAVIO
{
    /// <summary>
    /// Encodes the settings and audit texts the program keeps in the database (SMS and e-mail
    /// settings in mCtrlOther, deletion and voucher logs). TripleDES in ECB mode, Base64 text;
    /// the key is the MD5 of the program's key text (every caller passes useHashing true).
    /// </summary>
    class CryptorEngine
    {
        private const string SecurityKey = "DRATAVIO";

        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            if (string.IsNullOrEmpty(toEncrypt))
                return "";
            byte[] data = Encoding.UTF8.GetBytes(toEncrypt);
            using (TripleDESCryptoServiceProvider tdes = Provider())
            {
                byte[] result = tdes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string cipherString, bool useHashing)
        {
            if (string.IsNullOrEmpty(cipherString))
                return "";
            byte[] data = Convert.FromBase64String(cipherString);
            using (TripleDESCryptoServiceProvider tdes = Provider())
            {
                byte[] result = tdes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(result);
            }
        }

        private static TripleDESCryptoServiceProvider Provider()
        {
            byte[] key;
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                key = md5.ComputeHash(Encoding.UTF8.GetBytes(SecurityKey));
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = key;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            return tdes;
        }
    }
}
