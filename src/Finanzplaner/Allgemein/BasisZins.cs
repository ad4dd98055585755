/*
 * Loads an embedded CSV resource of dated interest rates into Liste once, in the constructor, as
 * BasisZinsEintrag pairs of date and rate.
 */
namespace Finanzplaner.Allgemein
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public sealed class BasisZins
    {
        public List<BasisZinsEintrag> Liste;

        public BasisZins()
        {
            String data = ResourceHelper.GetStringFromResource(typeof(BasisZins).GetTypeInfo().Assembly,"Finanzplaner.Daten.Basiszins.BBK01.WT3414.csv", System.Text.Encoding.UTF7);
            Liste = new List<BasisZinsEintrag>();
            String[] lines = data.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Lines are split on both Windows and Unix line endings. After the skipped header
            // lines, a row is kept only if it has at least two semicolon-separated cells and the
            // second cell is not ".".
            for (int i = 5; i < lines.Count(); i++) //Erste 5 Zeilen nicht beachten
            {
                String[] cells = lines[i].Split(';');
                
                if (cells.Length > 1 && cells[1] != ".")
                {
                    DateTime date;
                    // Both TryParse results go unchecked, so a cell that does not parse still
                    // yields an entry holding DateTime.MinValue or 0. Parsing uses the current
                    // culture's formats.
                    DateTime.TryParse(cells[0], out date);
                    Double zinssatz;
                    Double.TryParse(cells[1], out zinssatz);           
                    Liste.Add(new BasisZinsEintrag(date, zinssatz));
                }
            }
        }
    }

    public sealed class BasisZinsEintrag
    {
        public BasisZinsEintrag(DateTime datum, double zinssatz)
        {
            this.Datum = datum;
            this.Zinssatz = zinssatz;
        }

        public DateTime Datum
        {
            get; set;
        }

        public double Zinssatz
        {
            get; set;
        }
    }
}
