// Stand-in for the ERP web service: the inverse of OBDALIA.Mobile.Auxiliary.Cryption.Encrypt, which
// the client uses for the LoginInfo fields (AES-CBC, key = SHA-256 of the shared key text, IV in
// front, Base64).
using System.Security.Cryptography;
using System.Text;

namespace ErpService;

public static class ErpCryption
{
    private const string SharedKey = "OBDALIA.Mobile.LoginInfo";

    /// <summary>Null stays null; a value that does not decrypt gives null.</summary>
    public static string Decrypt(string value)
    {
        if (value == null)
            return null;

        try
        {
            byte[] data = Convert.FromBase64String(value);
            using Aes aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(SharedKey));
            int ivLength = aes.BlockSize / 8;
            byte[] plain = aes.DecryptCbc(data.AsSpan(ivLength), data.AsSpan(0, ivLength));
            return Encoding.UTF8.GetString(plain);
        }
        catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentException)
        {
            return null;
        }
    }
}
