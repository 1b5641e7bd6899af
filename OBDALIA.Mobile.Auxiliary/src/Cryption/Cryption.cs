using System;
using System.Security.Cryptography;
using System.Text;

namespace OBDALIA.Mobile.Auxiliary.Cryption
{
    /// <summary>
    /// Encoding of the login fields for the ERP service: AES with the key both sides share, as
    /// Base64. A null value stays null.
    /// </summary>
    public static class Cryption
    {
        private const string SharedKey = "OBDALIA.Mobile.LoginInfo";

        public static string Encrypt(string value)
        {
            if (value == null)
            {
                return null;
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(SharedKey));
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }
    }
}
