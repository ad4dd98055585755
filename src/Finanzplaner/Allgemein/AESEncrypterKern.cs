using System;
using System.Security.Cryptography;
using System.Text;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// AES (CBC, PKCS7) for the texts the program exchanges with its servers: the text goes in as
    /// UTF-8 and comes out as Base64. The 256-bit key is the SHA-256 of <see cref="AESKey" />, the
    /// IV the MD5 of <see cref="AES_IV" />, so any key text can be used.
    /// </summary>
    public sealed class AESEncrypterKern
    {
        private readonly Action<string> _log;

        public string AESKey { get; set; }

        public string AES_IV { get; set; }

        /// <param name="log">Receives the message when a text cannot be decrypted.</param>
        public AESEncrypterKern(Action<string> log)
        {
            _log = log;
        }

        /// <summary>
        /// Key and IV from the same text.
        /// </summary>
        public AESEncrypterKern(string key)
        {
            AESKey = key;
            AES_IV = key;
        }

        public string AES_encrypt(string klartext)
        {
            using (Aes aes = Erzeugen())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] daten = Encoding.UTF8.GetBytes(klartext ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(daten, 0, daten.Length));
            }
        }

        public string AES_decrypt(string verschluesselt)
        {
            try
            {
                using (Aes aes = Erzeugen())
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] daten = Convert.FromBase64String(verschluesselt ?? string.Empty);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(daten, 0, daten.Length));
                }
            }
            catch (Exception ex) when (ex is CryptographicException || ex is FormatException)
            {
                _log?.Invoke("AES_decrypt: " + ex.Message);
                throw;
            }
        }

        private Aes Erzeugen()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(AESKey ?? string.Empty));
            using (MD5 md5 = MD5.Create())
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(AES_IV ?? string.Empty));
            return aes;
        }
    }
}
