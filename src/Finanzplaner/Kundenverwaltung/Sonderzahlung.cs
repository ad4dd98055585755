/*
 * Stores one special employer payment as a bindable object: each setter ignores an unchanged value
 * and otherwise raises a change notification for its own property. The amount alone decides
 * whether the payment is empty. PrintText uses that test to return nothing for an empty payment,
 * and otherwise joins the description, the amount in German number format and the month into one
 * line.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Globalization;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// A one-off payment of the employer in a fixed month of the year (Christmas bonus, holiday pay).
    /// </summary>
    public sealed class Sonderzahlung : ViewModelBase, IDeepCopy<Sonderzahlung>
    {
        /// <summary>
        /// Every new payment gets a fresh GUID string as its FP24ID; DeepCopy keeps this value, so
        /// a copy carries the same id as its source.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        private string _beschreibung = string.Empty;
        private eMonat _sonderzahlungMonat;
        private double _betrag;

        public Sonderzahlung()
        {
        }

        [XMLParser(0, 1, "")]
        public string FP24ID
        {
            get => this._fP24ID;
            set
            {
                if (value == this._fP24ID)
                    return;
                this._fP24ID = value;
                OnPropertyChanged(nameof(FP24ID));
            }
        }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get => this._beschreibung;
            set
            {
                if (value == this._beschreibung)
                    return;
                this._beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }

        [XMLParser(0, 1, "")]
        public eMonat SonderzahlungMonat
        {
            get => this._sonderzahlungMonat;
            set
            {
                if (value == this._sonderzahlungMonat)
                    return;
                this._sonderzahlungMonat = value;
                OnPropertyChanged(nameof(SonderzahlungMonat));
            }
        }

        /// <summary>
        /// Gross amount of the payment.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Betrag
        {
            get => this._betrag;
            set
            {
                // Equals on two doubles also treats NaN as equal to NaN, so assigning NaN a second
                // time raises no notification, which a plain == comparison would.
                if (Equals(value, this._betrag))
                    return;
                this._betrag = value;
                OnPropertyChanged(nameof(Betrag));
            }
        }

        /// <summary>
        /// No amount entered.
        /// </summary>
        public override bool IsEmpty() => this._betrag == 0;

        /// <summary>
        /// "Weihnachtsgeld: 2.000,00 € (November)"; empty for an empty payment.
        /// </summary>
        public string PrintText
        {
            get
            {
                // Only an amount of exactly 0 counts as empty, so a negative amount still prints.
                if (IsEmpty())
                    return string.Empty;
                // With no description, an amount of 2000 and month Keine, the result is
                // "Sonderzahlung: 2.000,00 €". N2 in de-DE rounds to two places and uses a dot for
                // thousands and a comma for decimals, so 1234.567 prints as "1.234,57".
                string text = (string.IsNullOrEmpty(this._beschreibung) ? "Sonderzahlung" : this._beschreibung) + ": "
                    + this._betrag.ToString("N2", CultureInfo.GetCultureInfo("de-DE")) + " €";
                // The month text comes from StringValueEnumConverter; for Keine the parenthesis is
                // left out entirely.
                if (this._sonderzahlungMonat != eMonat.Keine)
                    text += " (" + StringValueEnumConverter.GetStringValueOfEnumItem(this._sonderzahlungMonat) + ")";
                return text;
            }
        }

        public Sonderzahlung DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Sonderzahlung output = (Sonderzahlung)this.MemberwiseClone();
            // All fields are strings, an enum and a double, so the memberwise copy already stands
            // apart from the original. MemberwiseClone also copies the reference to the event
            // delegates, and ClearEventHandlers is run on the copy only.
            output.ClearEventHandlers();
            return output;
        }
    }
}
