/*
 * Serializable result class that holds one VersichertePersonKindErgebnisse and fills it from the
 * core Finanzplaner.VersichertePersonKind by handing f.Ergebnisse to the nested object's
 * fromFinanzplanerKern.
 */
using System;
using System.Xml.Serialization;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VersichertePersonKind
    {
        public VersichertePersonKindErgebnisse Ergebnisse;

        public VersichertePersonKind()
        {
            this.Ergebnisse = new VersichertePersonKindErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.VersichertePersonKind f)
        {
            // The field is public and can be set to null after construction, so it is recreated
            // here; a null f still throws.
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new VersichertePersonKindErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }
}
