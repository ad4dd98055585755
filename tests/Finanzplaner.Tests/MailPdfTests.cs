/*
 * Checks that mailPDF.EntwurfSchreiben turns a generated PDF into an unsent mail draft file
 * addressed to the case's client. The test writes a small file of fixed bytes as the PDF and lets
 * the draft be written. It then parses the draft's To and From headers and its Base64 attachment
 * with regular expressions.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// "PDF per Mail": the unsent .eml draft that mailPDF writes once the PDF is generated.
    /// </summary>
    public class MailPdfTests
    {
        [Fact]
        public void EntwurfHatDasPdfAlsAnhangUndDenKundenAlsEmpfaenger()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            data.Eingaben.SetzeBeispiel(false);
            data.Eingaben.Fall.Kunde.Kontaktdaten.EMail = "max.mustermann@example.de";
            data.Einstellungen.Optionen.EMailAbsender = "berater@example.de";
            data.Einstellungen.Optionen.EmailText = "%Anrede_Mit_VorNachname%, anbei Ihre Auswertung.";

            string pdf = Path.Combine(Path.GetTempPath(), "fp-mail-" + Guid.NewGuid().ToString("N") + ".pdf");
            // The bytes are compared one for one after decoding, so any change to the attachment
            // in the draft shows up.
            byte[] inhalt = { 0x25, 0x50, 0x44, 0x46, 0x2D, 0x31, 0x2E, 0x34, 0x0A, 0xE4, 0x00, 0xFF };
            File.WriteAllBytes(pdf, inhalt);
            try
            {
                // EntwurfSchreiben returns the path of the written draft; its To header carries
                // the client's name with a private marker and the mail address in angle brackets.
                string eml = mailPDF.EntwurfSchreiben(data.Eingaben.Fall, data.Einstellungen, pdf);

                Assert.NotNull(eml);
                string text = File.ReadAllText(eml);
                Match an = Regex.Match(text, @"^To: (.*)$", RegexOptions.Multiline);
                Assert.True(an.Success, text);
                Assert.Contains("<max.mustermann@example.de>", an.Groups[1].Value);
                Assert.Contains("Mustermann (privat)", an.Groups[1].Value);
                Assert.Matches(@"(?m)^From: .*berater@example\.de", text);

                // The pattern finds the attachment header with the file name, quoted or not, and
                // skips the part's further header lines up to the blank line. It then captures the
                // Base64 lines after it, and whitespace is removed before decoding.
                Match anhang = Regex.Match(text, @"content-disposition: attachment; filename=""?" + Regex.Escape(Path.GetFileName(pdf)) + @"""?[^\r\n]*\r?\n(?:[^\r\n]+\r?\n)*\r?\n(?<b64>(?:[A-Za-z0-9+/=]+\r?\n)+)", RegexOptions.IgnoreCase);
                Assert.True(anhang.Success, text);
                Assert.Equal(inhalt, Convert.FromBase64String(Regex.Replace(anhang.Groups["b64"].Value, @"\s", "")));
            }
            finally
            {
                File.Delete(pdf);
            }
        }
    }
}
