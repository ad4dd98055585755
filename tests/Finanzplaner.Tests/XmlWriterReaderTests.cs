/*
 * Round-trips one object through XMlWriterReader. Its [XMLParser] properties are written under a
 * path with MyXmlWriter, read back into a fresh instance with MyXmlReader, and compared. The same
 * XML is read again after RemoveOldAnzahlStuff strips the list counters. GetSubString is checked
 * on the raw text.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The persistence core the case and settings files rest on: [XMLParser] properties (text, date,
    /// enum, number, nested object, lists) written and read back through XMlWriterReader.
    /// </summary>
    public class XmlWriterReaderTests
    {
        public enum eFarbe { unbekannt, Rot, Gruen }

        public class Position
        {
            [XMLParser] public string Name { get; set; }
            [XMLParser] public double Betrag { get; set; }
        }

        public class Adresse
        {
            [XMLParser] public string Ort { get; set; }
            [XMLParser] public int PLZ { get; set; }
        }

        /// <summary>
        /// Covers every property kind the reader must handle. Geheim is marked NeverWrite and
        /// NichtMarkiert has no attribute, so both must come back null.
        /// </summary>
        public class Beispiel
        {
            public Beispiel()
            {
                Positionen = new List<Position>();
                Zahlen = new List<int>();
            }

            [XMLParser] public string Titel { get; set; }
            [XMLParser] public DateTime Stichtag { get; set; }
            [XMLParser] public eFarbe Farbe { get; set; }
            [XMLParser] public bool Aktiv { get; set; }
            [XMLParser] public double Zins { get; set; }
            [XMLParser] public Adresse Adresse { get; set; }
            [XMLParser] public List<Position> Positionen { get; set; }
            [XMLParser] public List<int> Zahlen { get; set; }
            [XMLParser(NeverWrite = true)] public string Geheim { get; set; }
            public string NichtMarkiert { get; set; }
        }

        [Fact]
        public void MarkierteEigenschaftenWerdenGeschriebenUndGelesen()
        {
            // Titel holds <, > and &, which must be escaped in the XML and restored. Stichtag is a
            // leap day and Zins has four decimals.
            var original = new Beispiel
            {
                Titel = "Fall <1> & Co",
                Stichtag = new DateTime(2024, 2, 29),
                Farbe = eFarbe.Gruen,
                Aktiv = true,
                Zins = 1234.5678,
                Adresse = new Adresse { Ort = "München", PLZ = 80331 },
                Geheim = "x",
                NichtMarkiert = "y",
            };
            original.Positionen.Add(new Position { Name = "A", Betrag = -1.5 });
            original.Positionen.Add(new Position { Name = "B", Betrag = 0.1 });
            original.Zahlen.AddRange(new[] { 3, 0, 7 });

            // The root element is Finanzplaner, and the properties go under /Finanzplaner/Fall.
            // write() is called before xml_string is taken.
            var rw = new XMlWriterReader();
            var writer = new MyXmlWriter("Finanzplaner");
            rw.WriteProperties(writer, original, "/Finanzplaner/Fall");
            writer.write();
            string xml = writer.xml_string;

            var gelesen = new Beispiel();
            // Reading uses the same path as writing and fills a new instance whose lists start
            // empty.
            rw.ReadProperties(new MyXmlReader(xml), gelesen, "/Finanzplaner/Fall", true);

            Assert.Equal(original.Titel, gelesen.Titel);
            Assert.Equal(original.Stichtag, gelesen.Stichtag);
            Assert.Equal(eFarbe.Gruen, gelesen.Farbe);
            Assert.True(gelesen.Aktiv);
            Assert.Equal(original.Zins, gelesen.Zins);
            Assert.Equal("München", gelesen.Adresse.Ort);
            Assert.Equal(80331, gelesen.Adresse.PLZ);
            Assert.Equal(2, gelesen.Positionen.Count);
            Assert.Equal("B", gelesen.Positionen[1].Name);
            // List order is kept: A with −1.5 first, B second.
            Assert.Equal(-1.5, gelesen.Positionen[0].Betrag);
            Assert.Equal(new[] { 3, 0, 7 }, gelesen.Zahlen);
            Assert.Null(gelesen.Geheim);
            Assert.Null(gelesen.NichtMarkiert);

            // ohne Anzahl-Zähler werden die Listen ebenso gelesen
            string ohneAnzahl = rw.RemoveOldAnzahlStuff(xml);
            Assert.DoesNotContain("<Anzahl>", ohneAnzahl);
            var ohne = new Beispiel();
            rw.ReadProperties(new MyXmlReader(ohneAnzahl), ohne, "/Finanzplaner/Fall", true);
            Assert.Equal(2, ohne.Positionen.Count);
            Assert.Equal(new[] { 3, 0, 7 }, ohne.Zahlen);

            // The date is written as yyyy-MM-dd. For an element that does not occur in the text,
            // GetSubString returns an empty string.
            Assert.Equal("2024-02-29", XMlWriterReader.GetSubString(xml, "Stichtag"));
            Assert.Equal("", XMlWriterReader.GetSubString(xml, "FPVersion"));
        }
    }
}
