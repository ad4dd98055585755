using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Serializable copy of the tax inputs of the table calculators
    /// (Finanzplaner.Rechner.TabellenRechner.SteuerEingaben).
    /// </summary>
    [Serializable]
    public class SteuerEingaben
    {
        public Finanzplaner.eSteuerart Steuern;
        public double Steuerbelastung;
        public double Steueranteil;
        public double Sparerfreibetrag;
        public Alter AlterBeiRentenbeginn;
        public bool Kirchensteuerpflichtig;
        public bool KirchensteuerKappung;
        public Finanzplaner.eBundesland Bundesland;
        public Finanzplaner.eTeilfreistellung Fondsart;
        public double Basiszins;
        public bool VorabpauschaleVerrechnen;

        public SteuerEingaben()
        {
            this.AlterBeiRentenbeginn = new Alter();
        }

        #region Methoden

        /// <summary>
        /// Writes a field into the core only when it differs from the snapshot kopie, or always
        /// with force_overwrite. The age is replaced by a new instance when years or months differ.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.TabellenRechner.SteuerEingaben f, Finanzplaner.Rechner.TabellenRechner.SteuerEingaben kopie, bool force_overwrite)
        {
            if (force_overwrite || (kopie.Steuern != this.Steuern)) { f.Steuern = this.Steuern; }
            if (force_overwrite || (kopie.Steuerbelastung != this.Steuerbelastung)) { f.Steuerbelastung = this.Steuerbelastung; }
            if (force_overwrite || (kopie.Steueranteil != this.Steueranteil)) { f.Steueranteil = this.Steueranteil; }
            if (force_overwrite || (kopie.Sparerfreibetrag != this.Sparerfreibetrag)) { f.Sparerfreibetrag = this.Sparerfreibetrag; }
            if (this.AlterBeiRentenbeginn != null && (force_overwrite || kopie.AlterBeiRentenbeginn == null
                || kopie.AlterBeiRentenbeginn.Jahre != this.AlterBeiRentenbeginn.Jahre || kopie.AlterBeiRentenbeginn.Monate != this.AlterBeiRentenbeginn.Monate))
            {
                f.AlterBeiRentenbeginn = new Finanzplaner.Alter(this.AlterBeiRentenbeginn.Jahre, this.AlterBeiRentenbeginn.Monate);
            }
            if (force_overwrite || (kopie.Kirchensteuerpflichtig != this.Kirchensteuerpflichtig)) { f.Kirchensteuerpflichtig = this.Kirchensteuerpflichtig; }
            if (force_overwrite || (kopie.KirchensteuerKappung != this.KirchensteuerKappung)) { f.KirchensteuerKappung = this.KirchensteuerKappung; }
            if (force_overwrite || (kopie.Bundesland != this.Bundesland)) { f.Bundesland = this.Bundesland; }
            if (force_overwrite || (kopie.Fondsart != this.Fondsart)) { f.Fondsart = this.Fondsart; }
            if (force_overwrite || (kopie.Basiszins != this.Basiszins)) { f.Basiszins = this.Basiszins; }
            if (force_overwrite || (kopie.VorabpauschaleVerrechnen != this.VorabpauschaleVerrechnen)) { f.VorabpauschaleVerrechnen = this.VorabpauschaleVerrechnen; }
        }

        public void fromFinanzplanerKern(Finanzplaner.Rechner.TabellenRechner.SteuerEingaben f)
        {
            this.Steuern = f.Steuern;
            this.Steuerbelastung = f.Steuerbelastung;
            this.Steueranteil = f.Steueranteil;
            this.Sparerfreibetrag = f.Sparerfreibetrag;
            if (this.AlterBeiRentenbeginn == null)
            {
                this.AlterBeiRentenbeginn = new Alter();
            }
            if (f.AlterBeiRentenbeginn != null)
            {
                this.AlterBeiRentenbeginn.fromFinanzplanerKern(f.AlterBeiRentenbeginn);
            }
            this.Kirchensteuerpflichtig = f.Kirchensteuerpflichtig;
            this.KirchensteuerKappung = f.KirchensteuerKappung;
            this.Bundesland = f.Bundesland;
            this.Fondsart = f.Fondsart;
            this.Basiszins = f.Basiszins;
            this.VorabpauschaleVerrechnen = f.VorabpauschaleVerrechnen;
        }
        #endregion
    }
}
