/*
 * Converts text to Base64 and maps Base64 text to and from a URL-friendly alphabet by swapping '+'
 * with '_' and '/' with '-'. The decode mapping is the exact inverse, so decoding an encoded
 * string restores it.
 */
namespace Finanzplaner.Allgemein
{
    using System;
    using System.Text;

    public static class Base64StringConverter
    {
        /// <summary>
        /// Works in place: the caller's array is modified and the same array is returned. Padding
        /// '=' is left as is. Example: "ab+c/d==" becomes "ab_c-d==".
        /// </summary>
        public static char[] UrlEncodeBase64(char[] base64Data)
        {
            for (int i = 0; i < base64Data.Length; i++)
            {
                if (base64Data[i] == '+')
                    base64Data[i] = '_';
                else if (base64Data[i] == '/')
                    base64Data[i] = '-';
            }

            return base64Data;
        }

        public static string UrlEncodeBase64(string base64Data)
        {
            return new String(Base64StringConverter.UrlEncodeBase64(base64Data.ToCharArray()));
        }

        public static String UrlDecodeBase64(String base64Data)
        {
            return new String(Base64StringConverter.UrlDecodeBase64(base64Data.ToCharArray()));
        }

        public static char[] UrlDecodeBase64(char[] base64Data)
        {
            for (int i = 0; i < base64Data.Length; i++)
            {
                if (base64Data[i] == '-')
                    base64Data[i] = '/';
                else if (base64Data[i] == '_')
                    base64Data[i] = '+';
            }

            return base64Data;
        }

        public static string EncodeTo64(string toEncode)
        {
            // The text is turned into UTF-8 bytes before conversion, so non-ASCII characters
            // become multi-byte sequences in the output.
            return System.Convert.ToBase64String(new System.Text.UTF8Encoding().GetBytes(toEncode));
        }

        public static string EncodeTo64URL(string toEncode)
        {
            return Base64StringConverter.UrlEncodeBase64(System.Convert.ToBase64String(new System.Text.UTF8Encoding().GetBytes(toEncode)));
        }
    }
}
