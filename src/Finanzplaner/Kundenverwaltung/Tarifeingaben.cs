/*
 * Holds a list of tariff input entries. Each entry has a date, free text, a Guid and a contract
 * type, all exposed through XMLParser-marked properties. None of these setters raise change
 * notifications, so a bound view sees new values only when it reads them again.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class Tarifeingaben : ViewModelBase
    {
        List<TarifeingabenDetails> _Liste;

        [XMLParser()]
        public List<Kundenverwaltung.TarifeingabenDetails> Liste
        {
            get => _Liste; set => _Liste = value;
        }

        #region Konstruktoren
        public Tarifeingaben()
        {
            // Starts with an empty list rather than null, so callers can add entries right away.
            Liste = new List<TarifeingabenDetails>();
        }
        #endregion Konstruktoren
    }
    public sealed class TarifeingabenDetails : ViewModelBase
    {
        DateTime _Datum;
        string _TarifEingaben;
        Guid _TarifGUID;
        string _Vertragsart;

        [XMLParser()]
        public DateTime Datum
        {
            get => _Datum; set => _Datum = value;
        }
        [XMLParser()]
        public string TarifEingaben
        {
            get => _TarifEingaben; set => _TarifEingaben = value;
        }
        [XMLParser()]
        public Guid GUID
        {
            get => _TarifGUID; set => _TarifGUID = value;
        }
        [XMLParser()]
        public string Vertragsart
        {
            get => _Vertragsart; set => _Vertragsart = value;
        }

        #region Konstruktoren
        public TarifeingabenDetails()
        {
            // Each new entry gets the local time of its creation and a fresh Guid, and its strings
            // start as empty rather than null.
            Datum = DateTime.Now;
            TarifEingaben = "";
            GUID = Guid.NewGuid();
            Vertragsart = "";
        }
        #endregion Konstruktoren
    }
}
