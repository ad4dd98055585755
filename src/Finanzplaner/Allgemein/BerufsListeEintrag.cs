/*
 * Holds a job title and a lower-cased copy made once in the constructor; JsonIgnore keeps the copy
 * out of Newtonsoft.Json output.
 */
using Newtonsoft.Json;

namespace Finanzplaner.Allgemein
{
    public sealed class BerufsListeEintrag
    {
        public BerufsListeEintrag(string berufsbezeichung)
        {
            this.Berufsbezeichung = berufsbezeichung;
            this.filtertext = berufsbezeichung.ToLower();
        }

        public string Berufsbezeichung { get; set; }
        [JsonIgnore]
        public string filtertext { get; set; }
    }
}
