using System;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// The data parameter of the update search: mode, time stamp and the Base64 state of the
    /// installation, encrypted and escaped for the query string.
    /// </summary>
    public sealed class datavalue
    {
        private readonly AESEncrypterKern _aes;

        public datavalue(AESEncrypterKern aes)
        {
            _aes = aes;
        }

        public string buildup(long mode, long ticks, string states)
        {
            return Uri.EscapeDataString(_aes.AES_encrypt(mode + "|" + ticks + "|" + states));
        }
    }
}
