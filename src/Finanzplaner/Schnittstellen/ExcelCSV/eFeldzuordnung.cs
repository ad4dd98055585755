/*
 * Lists the target fields that an Excel or CSV column can be assigned to: customer data, then
 * household, tax and employment data, then partner data. Each member carries a StringValue text,
 * which can differ from the member name. Members get implicit values in declaration order, so
 * inserting a member anywhere but the end shifts the value of every member after it.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Schnittstellen.ExcelCSV
{
  public enum eFeldzuordnung
  {
    /// <summary>
    /// As the first member, keine has value 0, which is also what an unassigned eFeldzuordnung
    /// field holds.
    /// </summary>
    [StringValue("keine")]
    keine,
    [StringValue("Anrede")]
    KundeAnrede,
    [StringValue("Titel")]
    KundeTitel,
    [StringValue("Vorname")]
    KundeVorname,
    [StringValue("Nachname")]
    KundeNachname,
    [StringValue("Geburtsdatum")]
    KundeGeburtsdatum,
    [StringValue("Strasse")]
    KundeStrasse,
    [StringValue("Hausnummer")]
    KundeHausnummer,
    [StringValue("PLZ")]
    KundePlz,
    [StringValue("Ort")]
    KundeOrt,
    [StringValue("Ortstteil")]
    KundeOrtsteil,
    [StringValue("Land")]
    KundeLand,
    [StringValue("E-Mail privat")]
    KundeEMailPrivat,
    [StringValue("E-Mail geschäftlich")]
    KundeEMailGeschaeftlich,
    [StringValue("Telefon geschäftlich")]
    KundeTelefonGeschaeftlich,
    [StringValue("Telefon privat")]
    KundeTelefonPrivat,
    [StringValue("Fax")]
    KundeFax,
    [StringValue("Internet")]
    KundeInternet,
    [StringValue("Mobil")]
    KundeMobil,
    [StringValue("BLZ")]
    KundeBLZ,
    [StringValue("Kontonummer")]
    KundeKontonummer,
    [StringValue("Bank")]
    KundeBank,
    [StringValue("Kontoinhaber")]
    KundeKontoinhaber,
    [StringValue("BIC")]
    KundeBIC,
    [StringValue("IBAN")]
    KundeIBAN,
    [StringValue("Bundesland")]
    KundeBundesland,
    /// <summary>
    /// Familienstand, Prognosedatum, Staatsangehoerigkeit and Kinder have no Kunde prefix, but they
    /// still sit in the customer block.
    /// </summary>
    [StringValue("Familienstand")]
    Familienstand,
    [StringValue("Progosedatum")]
    Prognosedatum,
    [StringValue("Staatsangehörigkeit")]
    Staatsangehoerigkeit,
    [StringValue("Gehalt")]
    KundeGehalt,
    [StringValue("Netto")]
    KundeNetto,
    [StringValue("GeldwerterVorteil")]
    KundeGeldwerterVorteil,
    [StringValue("VWLArbeitnehmer")]
    KundeVWLArbeitnehmer,
    [StringValue("VWLArbeitgeber")]
    KundeVWLArbeitgeber,
    [StringValue("Steuerklasse")]
    KundeSteuerklasse,
    /// <summary>
    /// The factor variant of the tax class has its own text, so it is a separate mapping target
    /// from plain Steuerklasse.
    /// </summary>
    [StringValue("Steuerklasse (Faktor)")]
    KundeSteuerklasseFaktor,
    [StringValue("Kirchensteuerpflichtig")]
    KundeKirchensteuerpflichtig,
    [StringValue("bAV")]
    KundebAV,
    [StringValue("bAV (AG Zuschuss)")]
    KundebAVAGZuschuss,
    [StringValue("Kinder")]
    Kinder,
    [StringValue("Krankenversicherung")]
    KundeKrankenversicherung,
    [StringValue("Berufsgruppe")]
    KundeBerufsgruppe,
    /// <summary>
    /// The member name says Firmeneintritt, but the attached text is "Diensteintritt".
    /// </summary>
    [StringValue("Diensteintritt")]
    KundeFirmeneintritt,
    [StringValue("Kinderlos ab 23")]
    KundeKinderlosAb23,
    [StringValue("Personalnummer")]
    KundePersonalnummer,
    [StringValue("Arbeitgeber")]
    KundeArbeitgeber,
    [StringValue("ArbeitgeberKürzel")]
    KundeArbeitgeberKuerzel,
    [StringValue("Steuerfreibetrag")]
    KundeSteuerfreibetrag,
    [StringValue("Entfernungskilometer")]
    Entfernungskilometer,
    /// <summary>
    /// Partner members repeat the customer labels with the suffix "(Partner)", so no two members
    /// share a text.
    /// </summary>
    [StringValue("Anrede (Partner)")]
    PartnerAnrede,
    [StringValue("Titel (Partner)")]
    PartnerTitel,
    [StringValue("Vorname (Partner)")]
    PartnerVorname,
    [StringValue("Nachname (Partner)")]
    PartnerNachname,
    [StringValue("Geburtsdatum (Partner)")]
    PartnerGeburtsdatum,
    [StringValue("Strasse (Partner)")]
    PartnerStrasse,
    [StringValue("PLZ (Partner)")]
    PartnerPlz,
    [StringValue("Ort (Partner)")]
    PartnerOrt
  }
}
