/*
 * Wraps a string encrypted with AES. The constructor that takes a string encrypts it into
 * ContentEncrypted. ContentDecrypted decrypts that stored value again on every read, using the key
 * and IV set in the parameterless constructor.
 */
using System.Text;

namespace Finanzplaner.Allgemein.Update
{
    public class EvtatorAESString
    {
        static byte[] key = TextEncodings.GetDefaultEncoding().GetBytes("<AES_KEY>");
        static byte[] iv = TextEncodings.GetDefaultEncoding().GetBytes("<AES_IV>");

        AESEncrypterKern aes;



        public EvtatorAESString()
        {
            aes = new AESEncrypterKern(KernSingleton.Instance.LogDelegate_Console);
            aes.AESKey = "<AES_KEY>";
            aes.AES_IV = "<AES_IV>";
        }

        /// <summary>
        /// Chaining to this() creates and configures aes before AES_encrypt runs.
        /// </summary>
        public EvtatorAESString(string s):this()
        {

            ContentEncrypted = aes.AES_encrypt(s);

        }

        string encryptedString;
        public string ContentEncrypted { get => encryptedString; set => encryptedString = value; }
        public string ContentDecrypted { get => aes.AES_decrypt(ContentEncrypted); }
    }
}
