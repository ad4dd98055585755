/*
 * Other insurance contract: adds premium, dates, status, insurer, dynamic rate, files and insured
 * persons to the IVertrag3P_VI fields, plus conversion to and from SonstigeVersicherung.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI
{
    public interface ISonstigeVersicherung3P_VI :  IVertrag3P_VI
    {
        bool? AlleFelderUeberschreibbar { get; set; }
        double? Beitrag { get; set; }
        string DordeTecID { get; set; }
        List<File3P_VI> Dateien { get; set; }
        DateTime? Versicherungsablauf { get; set; }
        DateTime? Versicherungsbeginn { get; set; }
        eVertragsstatus3P_VI? Vertragsstatus { get; set; }
        string Gesellschaft { get; set; }
        double? Dynamik { get; set; }
        eVertragsKennzeichnung3P_VI? Vertragskennzeichnung { get; set; }
        List<ePerson3P_VI> VersichertePersonen { get; set; }
        ePerson3P_VI? Versicherungsnehmer { get; set; }
        bool IsUpdate(SonstigeVersicherung sv);
        /// <summary>
        /// The default for overwriteAllFields applies only when called through this interface type;
        /// the overload without Fall needs the flag given explicitly, so a three-argument call with
        /// a Fall picks this one.
        /// </summary>
        void ConvertToKern(SonstigeVersicherung sv, Fall_3PHelper helper, Fall fall, bool overwriteAllFields = true);
        void ConvertToKern(SonstigeVersicherung sv, Fall_3PHelper helper, bool overwriteAllFields);
        ISonstigeVersicherung3P_VI ConvertFromKern(SonstigeVersicherung sv, Fall_3PHelper helper, bool overwriteAllFields = true);
    }
}
