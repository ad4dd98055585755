/*
 * Reads an embedded text resource of occupations and turns every line after the first into a
 * BerufsListeEintrag in Liste.
 */
namespace Finanzplaner.Allgemein
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.Linq;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Security.Cryptography;
    using Finanzplaner.Data;

    public sealed class BerufsListe
    {
        public List<BerufsListeEintrag> Liste = new List<BerufsListeEintrag>();

        public BerufsListe()
        {
            String data = ResourceHelper.GetStringFromResource(typeof(BerufsListe).GetTypeInfo().Assembly,"Finanzplaner.Daten.Berufe.Berufe.txt", System.Text.Encoding.UTF7);
            String[] lines = data.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            // StringSplitOptions.None keeps empty lines, so a trailing line break yields an entry
            // built from an empty string.
            for (int i = 1; i < lines.Count(); i++) //Erste Zeile nicht beachten
            {
                Liste.Add(new BerufsListeEintrag(lines[i]));
            }
        }
    }
}
