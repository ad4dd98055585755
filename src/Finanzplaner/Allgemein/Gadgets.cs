/*
 * Builds Google Maps links from address parts and opens them, formats names and addresses for
 * display, and checks e-mail syntax with a regular expression.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Finanzplaner.Allgemein
{
    public static class Gadgets
    {
		public static string GetGoogleMaps(string pAnschrift, string pPLZ, string pOrt)
		{
			String address = CfAddress(pAnschrift + "," + pPLZ + " " + pOrt);
			return String.Format(@"http://maps.google.de/maps?f=q&hl=de&geocode=&q={0}&ie=UTF8&z=14&iwloc=cent&name=test", address);
		}

		public static void ShowGoogleMaps(string pAnschrift, string pPLZ, string pOrt)
		{
			String address = CfAddress(pAnschrift + "," + pPLZ + " " + pOrt);

            System.Diagnostics.Process.Start(String.Format(@"http://maps.google.de/maps?f=q&hl=de&geocode=&q={0}&ie=UTF8&z=14&iwloc=cent&name=test", address));
          }

        public static void ShowGoogleMapsRoute(string pStartAnschrift, string pStartPLZ, string pStartOrt, string pZielAnschrift, string pZielPLZ, string pZielOrt)
        {
            // Only the start and destination towns are checked, and only against the empty string,
            // so a null town passes.
            if (pStartOrt == string.Empty || (pStartOrt == string.Empty || pZielOrt == string.Empty || pZielOrt == string.Empty))
            {
                throw new Exception("Daten nicht austreichend");
            }

            String start = CfAddress(pStartAnschrift + "," + pStartPLZ + " " + pStartOrt);
            String ziel = CfAddress(pZielAnschrift + "," + pZielPLZ + " " + pZielOrt);

            System.Diagnostics.Process process = System.Diagnostics.Process.Start(String.Format(@"http://maps.google.de/maps?f=d&source=s_d&saddr={0}&daddr={1}&hl=de&geocode=&mra=ls&ie=UTF8", start, ziel));
        }

        // Hilfsfunktionen für Google Maps API
        private static string CfAddress(string pAddress)
        {
            // German umlauts and sharp s are spelled out, e.g. "Straße" becomes "Strasse"; no URL
            // encoding is applied.
            return pAddress.Replace("Ä", "AE").Replace("Ö", "OE").Replace("Ü", "UE").Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("ß", "ss");
        }

		public static string FormatVollerName(eAnrede anrede, string vorname, string nachname)
		{
			string AnredeStr = AnredeConverter.Convert(anrede);
			// Trim removes the leading space when the converted salutation is empty, and the
			// trailing one when the last name is.
			return (AnredeStr + " " + vorname + " " + nachname).Trim();
		}

		public static string FormatAdresse(string anschrift, string plz, string ort)
		{
			// One pass of replacing double spaces, e.g. an empty postcode turns "x,  Ort" into "x,
			// Ort".
			return (anschrift + ", " + plz + " " + ort).Replace("  ", " ");
		}

	
		/// <summary>
		/// Accepts a quoted local part, or one that starts and ends with a letter or digit and has
		/// no two dots in a row; the domain must be a bracketed IPv4 literal or dotted labels
		/// ending in two to six letters.
		/// </summary>
		public static bool IsValidEmail(string strIn)
		{
			if (String.IsNullOrEmpty(strIn))
				return false;

			// Return true if strIn is in valid e-mail format.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn,
				  @"^(?("")("".+?""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))" +
				   @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
		}
    }
}
