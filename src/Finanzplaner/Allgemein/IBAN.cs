namespace Finanzplaner.Allgemein
{
    using System;
    using System.Text;

    /// <summary>
    /// IBAN arithmetic (ISO 13616, check digits by ISO 7064 MOD 97-10): builds a German IBAN from
    /// bank code and account number, checks an IBAN and groups it in blocks of four characters.
    /// </summary>
    public static class IBAN
    {
        /// <summary>
        /// Builds the German IBAN "DE" + check digits + eight-digit bank code + account number padded
        /// to ten digits, e.g. 37040044 and 532013000 give DE89370400440532013000. Spaces are
        /// removed first; a bank code or account number that is not numeric, or too long, gives an
        /// empty string.
        /// </summary>
        public static string IBANFromKTO(string blz, string kontonummer)
        {
            string bankleitzahl = OhneLeerzeichen(blz);
            string konto = OhneLeerzeichen(kontonummer);
            if (bankleitzahl.Length != 8 || konto.Length == 0 || konto.Length > 10)
            {
                return string.Empty;
            }
            if (!NurZiffern(bankleitzahl) || !NurZiffern(konto))
            {
                return string.Empty;
            }
            string bban = bankleitzahl + konto.PadLeft(10, '0');
            int pruefziffer = 98 - Modulo97(bban + "DE00");
            return "DE" + pruefziffer.ToString("00") + bban;
        }

        /// <summary>
        /// True if the IBAN has a two-letter country code, two check digits, an alphanumeric rest
        /// and the remainder 1 modulo 97. Spaces (as in the grouped form) are ignored, letters may
        /// be lower case. Germany's IBANs must have 22 characters.
        /// </summary>
        public static bool ValidateIBAN(string iban)
        {
            string wert = OhneLeerzeichen(iban).ToUpperInvariant();
            if (wert.Length < 5 || wert.Length > 34)
            {
                return false;
            }
            if (!char.IsLetter(wert[0]) || !char.IsLetter(wert[1]) || !char.IsDigit(wert[2]) || !char.IsDigit(wert[3]))
            {
                return false;
            }
            if (wert.StartsWith("DE") && wert.Length != 22)
            {
                return false;
            }
            foreach (char c in wert)
            {
                if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z')))
                {
                    return false;
                }
            }
            return Modulo97(wert.Substring(4) + wert.Substring(0, 4)) == 1;
        }

        /// <summary>
        /// Writes the IBAN in groups of four characters separated by a space, e.g.
        /// "DE89 3704 0044 0532 0130 00". Existing spaces are removed first.
        /// </summary>
        public static string FormatViererBlock(string iban)
        {
            string wert = OhneLeerzeichen(iban);
            var sb = new StringBuilder();
            for (int i = 0; i < wert.Length; i++)
            {
                if (i > 0 && i % 4 == 0)
                {
                    sb.Append(' ');
                }
                sb.Append(wert[i]);
            }
            return sb.ToString();
        }

        private static string OhneLeerzeichen(string s)
        {
            return (s ?? string.Empty).Replace(" ", string.Empty).Trim();
        }

        private static bool NurZiffern(string s)
        {
            foreach (char c in s)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }

        /// <summary>
        /// Remainder modulo 97 of the number that results when each letter is replaced by two
        /// digits (A = 10 ... Z = 35), computed digit by digit.
        /// </summary>
        private static int Modulo97(string s)
        {
            int rest = 0;
            foreach (char c in s.ToUpperInvariant())
            {
                if (c >= '0' && c <= '9')
                {
                    rest = (rest * 10 + (c - '0')) % 97;
                }
                else
                {
                    int wert = c - 'A' + 10;
                    rest = (rest * 100 + wert) % 97;
                }
            }
            return rest;
        }
    }
}
