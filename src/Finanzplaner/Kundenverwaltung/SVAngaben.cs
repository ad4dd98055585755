/*
 * Holds one adult's social-security and risk inputs as bindable properties, together with an
 * SVAngabenErgebnisse result object. Each setter returns early when the new value compares equal
 * to its backing field; otherwise it stores the value and calls OnPropertyChanged with the
 * property's name, so assigning an unchanged value raises nothing. The object-valued inputs start
 * as new instances rather than null: the two SVAngabenPflegeVorgaben, the accident-contract list,
 * PflegekostenEingaben, KV and UnfallTarifEingaben. DeepCopy relies on those objects: it clones
 * the whole object memberwise, then replaces every object field with a deep copy and rebuilds the
 * list entry by entry, so the copy and the original hold separate sub-objects.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The social-security and biometric-risk settings of an adult: sickness benefit, disability,
    /// care costs, accident insurances and the notes of these calculators.
    /// </summary>
    public sealed class SVAngaben : ViewModelBase, IDeepCopy<SVAngaben>
    {
        /// <summary>
        /// The stationary and ambulant presets start as two separate instances, and DeepCopy
        /// replaces each with the result of its own DeepCopy.
        /// </summary>
        private SVAngabenPflegeVorgaben _pflegeStationaer = new SVAngabenPflegeVorgaben();
        private SVAngabenPflegeVorgaben _pflegeAmbulant = new SVAngabenPflegeVorgaben();
        /// <summary>
        /// Starts as an empty list, not null; DeepCopy enumerates it without a null check, so it
        /// must be non-null whenever DeepCopy runs.
        /// </summary>
        private FpList<UnfallVersicherungVertrag> _unfallversicherungen = new FpList<UnfallVersicherungVertrag>();
        private PflegekostenEingaben _pflegekosten = new PflegekostenEingaben();
        private KV _krankenversicherungBeiBU = new KV();
        private double _abweichenderBedarfKTGProzent;
        private double _einmalzahlungKTG;
        private bool _abweichendeEinmalzahlungKTG;
        private int _krankengeldAusgewaehlterMonat;
        private bool _lohnfortzahlungsdauerVorgeben;
        private double _angenommenerInvaliditaetsgrad;
        private ePflegeStufe _angenommenePflegestufeAmbulant;
        private double _vorhandeneInvaliditaetsgrundsumme;
        private bool _berechneBUMitGarantie;
        private bool _darstellungRechnerBiometrie;
        private bool _zeigePensionsRechnerBrutto;
        /// <summary>
        /// Both note strings start empty, while _notizen further down starts as null. The
        /// memberwise clone hands all three over by reference, which leaves them independent
        /// because strings cannot be changed in place.
        /// </summary>
        private string _notizen_Krankentagegeld = string.Empty;
        private string _notizen_Witwenrente = string.Empty;
        private SVAngabenErgebnisse _ergebnisse = new SVAngabenErgebnisse();

        /// <summary>
        /// Empty: every default comes from the field initializers, which run before this body.
        /// </summary>
        public SVAngaben()
        {
        }

        [XMLParser(0, 1, "")]
        public SVAngabenPflegeVorgaben PflegeStationaer
        {
            get => this._pflegeStationaer;
            set
            {
                // Equals uses whatever equality SVAngabenPflegeVorgaben defines; with plain
                // reference equality, only re-assigning the very same instance is skipped.
                if (Equals(value, this._pflegeStationaer))
                    return;
                this._pflegeStationaer = value;
                OnPropertyChanged(nameof(PflegeStationaer));
            }
        }

        [XMLParser(0, 1, "")]
        public SVAngabenPflegeVorgaben PflegeAmbulant
        {
            get => this._pflegeAmbulant;
            set
            {
                if (Equals(value, this._pflegeAmbulant))
                    return;
                this._pflegeAmbulant = value;
                OnPropertyChanged(nameof(PflegeAmbulant));
            }
        }

        [XMLParser(0, 1, "")]
        public FpList<UnfallVersicherungVertrag> Unfallversicherungen
        {
            get => this._unfallversicherungen;
            set
            {
                // Only replacing the whole list passes through here and raises a change for
                // Unfallversicherungen; adding or removing entries in the held list goes through
                // FpList and not through this setter.
                if (Equals(value, this._unfallversicherungen))
                    return;
                this._unfallversicherungen = value;
                OnPropertyChanged(nameof(Unfallversicherungen));
            }
        }

        [XMLParser(0, 1, "")]
        public PflegekostenEingaben Pflegekosten
        {
            get => this._pflegekosten;
            set
            {
                if (Equals(value, this._pflegekosten))
                    return;
                this._pflegekosten = value;
                OnPropertyChanged(nameof(Pflegekosten));
            }
        }

        [XMLParser(0, 1, "")]
        public KV KrankenversicherungBeiBU
        {
            get => this._krankenversicherungBeiBU;
            set
            {
                if (Equals(value, this._krankenversicherungBeiBU))
                    return;
                this._krankenversicherungBeiBU = value;
                OnPropertyChanged(nameof(KrankenversicherungBeiBU));
            }
        }

        /// <summary>
        /// Sickness benefit need different from the net income, percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double AbweichenderBedarfKTGProzent
        {
            get => this._abweichenderBedarfKTGProzent;
            set
            {
                // Double.Equals treats 0.0 and -0.0 as equal, so switching between them is taken
                // as no change and raises nothing.
                if (Equals(value, this._abweichenderBedarfKTGProzent))
                    return;
                this._abweichenderBedarfKTGProzent = value;
                OnPropertyChanged(nameof(AbweichenderBedarfKTGProzent));
            }
        }

        [XMLParser(0, 1, "")]
        public double EinmalzahlungKTG
        {
            get => this._einmalzahlungKTG;
            set
            {
                if (Equals(value, this._einmalzahlungKTG))
                    return;
                this._einmalzahlungKTG = value;
                OnPropertyChanged(nameof(EinmalzahlungKTG));
            }
        }

        [XMLParser(0, 1, "")]
        public bool AbweichendeEinmalzahlungKTG
        {
            get => this._abweichendeEinmalzahlungKTG;
            set
            {
                if (value == this._abweichendeEinmalzahlungKTG)
                    return;
                this._abweichendeEinmalzahlungKTG = value;
                OnPropertyChanged(nameof(AbweichendeEinmalzahlungKTG));
            }
        }

        [XMLParser(0, 1, "")]
        public int KrankengeldAusgewaehlterMonat
        {
            get => this._krankengeldAusgewaehlterMonat;
            set
            {
                // Any int is stored as given; this class puts no range on the selected month.
                if (value == this._krankengeldAusgewaehlterMonat)
                    return;
                this._krankengeldAusgewaehlterMonat = value;
                OnPropertyChanged(nameof(KrankengeldAusgewaehlterMonat));
            }
        }

        [XMLParser(0, 1, "")]
        public bool LohnfortzahlungsdauerVorgeben
        {
            get => this._lohnfortzahlungsdauerVorgeben;
            set
            {
                if (value == this._lohnfortzahlungsdauerVorgeben)
                    return;
                this._lohnfortzahlungsdauerVorgeben = value;
                OnPropertyChanged(nameof(LohnfortzahlungsdauerVorgeben));
            }
        }

        /// <summary>
        /// Assumed degree of invalidity after an accident, percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double AngenommenerInvaliditaetsgrad
        {
            get => this._angenommenerInvaliditaetsgrad;
            set
            {
                if (Equals(value, this._angenommenerInvaliditaetsgrad))
                    return;
                this._angenommenerInvaliditaetsgrad = value;
                OnPropertyChanged(nameof(AngenommenerInvaliditaetsgrad));
            }
        }

        [XMLParser(0, 1, "")]
        public ePflegeStufe AngenommenePflegestufeAmbulant
        {
            get => this._angenommenePflegestufeAmbulant;
            set
            {
                if (value == this._angenommenePflegestufeAmbulant)
                    return;
                this._angenommenePflegestufeAmbulant = value;
                OnPropertyChanged(nameof(AngenommenePflegestufeAmbulant));
            }
        }

        /// <summary>
        /// The property name begins with a lower-case letter; nameof keeps the notified name
        /// exactly matching it, so bindings on this spelling still receive changes.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double vorhandeneInvaliditaetsgrundsumme
        {
            get => this._vorhandeneInvaliditaetsgrundsumme;
            set
            {
                if (Equals(value, this._vorhandeneInvaliditaetsgrundsumme))
                    return;
                this._vorhandeneInvaliditaetsgrundsumme = value;
                OnPropertyChanged(nameof(vorhandeneInvaliditaetsgrundsumme));
            }
        }

        /// <summary>
        /// Disability benefits are taken with their guaranteed part only.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool BerechneBUMitGarantie
        {
            get => this._berechneBUMitGarantie;
            set
            {
                if (value == this._berechneBUMitGarantie)
                    return;
                this._berechneBUMitGarantie = value;
                OnPropertyChanged(nameof(BerechneBUMitGarantie));
            }
        }

        /// <summary>
        /// The biometric calculators show the detailed (true) or the short view.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool DarstellungRechnerBiometrie
        {
            get => this._darstellungRechnerBiometrie;
            set
            {
                if (value == this._darstellungRechnerBiometrie)
                    return;
                this._darstellungRechnerBiometrie = value;
                OnPropertyChanged(nameof(DarstellungRechnerBiometrie));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigePensionsRechnerBrutto
        {
            get => this._zeigePensionsRechnerBrutto;
            set
            {
                if (value == this._zeigePensionsRechnerBrutto)
                    return;
                this._zeigePensionsRechnerBrutto = value;
                OnPropertyChanged(nameof(ZeigePensionsRechnerBrutto));
            }
        }

        [XMLParser(0, 1, "")]
        public string Notizen_Krankentagegeld
        {
            get => this._notizen_Krankentagegeld;
            set
            {
                // String == compares content, so assigning equal text held in a different string
                // object raises nothing.
                if (value == this._notizen_Krankentagegeld)
                    return;
                this._notizen_Krankentagegeld = value;
                OnPropertyChanged(nameof(Notizen_Krankentagegeld));
            }
        }

        [XMLParser(0, 1, "")]
        public string Notizen_Witwenrente
        {
            get => this._notizen_Witwenrente;
            set
            {
                if (value == this._notizen_Witwenrente)
                    return;
                this._notizen_Witwenrente = value;
                OnPropertyChanged(nameof(Notizen_Witwenrente));
            }
        }

        /// <summary>
        /// Unlike the input properties, Ergebnisse carries no XMLParser attribute, but it has a
        /// public setter with the same change check.
        /// </summary>
        public SVAngabenErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        /// <summary>
        /// None of the fields from here on has an initializer, so each starts at its default of 0,
        /// false or null.
        /// </summary>
        private double _sonstigeVorsorgeaufwendungen;

        /// <summary>
        /// Yearly other provision expenses of the person (e.g. liability, unemployment and accident
        /// insurance) that the Günstigerprüfung adds to the other deductible provision expenses.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double SonstigeVorsorgeaufwendungen
        {
            get => this._sonstigeVorsorgeaufwendungen;
            set
            {
                if (Equals(value, this._sonstigeVorsorgeaufwendungen))
                    return;
                this._sonstigeVorsorgeaufwendungen = value;
                OnPropertyChanged(nameof(SonstigeVorsorgeaufwendungen));
            }
        }

        private double _verfuegbares_Einkommen_Pflege_m;

        /// <summary>
        /// Monthly income left for care costs.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Verfuegbares_Einkommen_Pflege_m
        {
            get => this._verfuegbares_Einkommen_Pflege_m;
            set
            {
                if (Equals(value, this._verfuegbares_Einkommen_Pflege_m))
                    return;
                this._verfuegbares_Einkommen_Pflege_m = value;
                OnPropertyChanged(nameof(Verfuegbares_Einkommen_Pflege_m));
            }
        }

        private double _krankentagegeldMonat;

        /// <summary>
        /// Monthly sick-day allowance already insured.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double KrankentagegeldMonat
        {
            get => this._krankentagegeldMonat;
            set
            {
                if (Equals(value, this._krankentagegeldMonat))
                    return;
                this._krankentagegeldMonat = value;
                OnPropertyChanged(nameof(KrankentagegeldMonat));
            }
        }

        private double _pflegeVerweildauer;

        /// <summary>
        /// Expected length of care in years.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double PflegeVerweildauer
        {
            get => this._pflegeVerweildauer;
            set
            {
                if (Equals(value, this._pflegeVerweildauer))
                    return;
                this._pflegeVerweildauer = value;
                OnPropertyChanged(nameof(PflegeVerweildauer));
            }
        }

        /// <summary>
        /// Starts as null, unlike the two other note strings, which start empty.
        /// </summary>
        private string _notizen;

        /// <summary>
        /// The adviser's notes on the social-insurance figures.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get => this._notizen;
            set
            {
                // Compared with Equals rather than ==. For two strings both compare content, and
                // null equals null, so assigning null while null is held raises nothing.
                if (Equals(value, this._notizen))
                    return;
                this._notizen = value;
                OnPropertyChanged(nameof(Notizen));
            }
        }

        private double _durchschnittlichePflegekosten_stat;

        /// <summary>
        /// Average monthly cost of in-patient care.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double DurchschnittlichePflegekosten_stat
        {
            get => this._durchschnittlichePflegekosten_stat;
            set
            {
                if (Equals(value, this._durchschnittlichePflegekosten_stat))
                    return;
                this._durchschnittlichePflegekosten_stat = value;
                OnPropertyChanged(nameof(DurchschnittlichePflegekosten_stat));
            }
        }

        private double _durchschnittlichePflegekosten_amb_mitPrivat;

        /// <summary>
        /// Average monthly cost of out-patient care with private help.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double DurchschnittlichePflegekosten_amb_mitPrivat
        {
            get => this._durchschnittlichePflegekosten_amb_mitPrivat;
            set
            {
                if (Equals(value, this._durchschnittlichePflegekosten_amb_mitPrivat))
                    return;
                this._durchschnittlichePflegekosten_amb_mitPrivat = value;
                OnPropertyChanged(nameof(DurchschnittlichePflegekosten_amb_mitPrivat));
            }
        }

        private double _durchschnittlichePflegekosten_amb_ohnePrivat;

        /// <summary>
        /// Average monthly cost of out-patient care without private help.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double DurchschnittlichePflegekosten_amb_ohnePrivat
        {
            get => this._durchschnittlichePflegekosten_amb_ohnePrivat;
            set
            {
                if (Equals(value, this._durchschnittlichePflegekosten_amb_ohnePrivat))
                    return;
                this._durchschnittlichePflegekosten_amb_ohnePrivat = value;
                OnPropertyChanged(nameof(DurchschnittlichePflegekosten_amb_ohnePrivat));
            }
        }

        private int _krankentagegeld_Karenzzeit;

        /// <summary>
        /// Waiting days before the insured sick-day allowance is paid.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int Krankentagegeld_Karenzzeit
        {
            get => this._krankentagegeld_Karenzzeit;
            set
            {
                // Equals on two ints boxes them and compares their values, the same outcome as ==.
                if (Equals(value, this._krankentagegeld_Karenzzeit))
                    return;
                this._krankentagegeld_Karenzzeit = value;
                OnPropertyChanged(nameof(Krankentagegeld_Karenzzeit));
            }
        }

        private double _kapitalversicherungBis2004;

        /// <summary>
        /// Yearly contributions to capital life insurances begun before 2005.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double KapitalversicherungBis2004
        {
            get => this._kapitalversicherungBis2004;
            set
            {
                if (Equals(value, this._kapitalversicherungBis2004))
                    return;
                this._kapitalversicherungBis2004 = value;
                OnPropertyChanged(nameof(KapitalversicherungBis2004));
            }
        }

        /// <summary>
        /// Returns a new SVAngaben whose object-valued fields are fresh copies. Every value, enum
        /// and string field comes over unchanged through the memberwise clone, including the fields
        /// declared below this method.
        /// </summary>
        public SVAngaben DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            SVAngaben output = (SVAngaben)this.MemberwiseClone();
            // The ?. keeps a null sub-object null in the copy; a setter can store null, and
            // without ?. this line would then throw.
            output._pflegeStationaer = this._pflegeStationaer?.DeepCopy();
            output._pflegeAmbulant = this._pflegeAmbulant?.DeepCopy();
            output._pflegekosten = this._pflegekosten?.DeepCopy();
            output._krankenversicherungBeiBU = this._krankenversicherungBeiBU?.DeepCopy();
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // After the clone, the copy still points at the original list, so a new FpList is
            // created and filled with a DeepCopy of each contract in the original order.
            output._unfallversicherungen = new FpList<UnfallVersicherungVertrag>();
            // The list and every entry in it must be non-null: enumerating a null list throws, and
            // so does calling DeepCopy on a null entry.
            foreach (UnfallVersicherungVertrag u in this._unfallversicherungen)
                output._unfallversicherungen.Add(u.DeepCopy());
            // The field is declared after this method, but field order has no effect here; the
            // tariff is copied like the other sub-objects, and a null tariff stays null.
            output._unfallTarif = this._unfallTarif?.DeepCopy();
            return output;
        }

        /// <summary>
        /// No initializer, so it starts at the enum's default value.
        /// </summary>
        private eUnfallProgression _progressionvorhandeneUnfallversicherung;
        /// <summary>
        /// Starts as a new UnfallTarifEingaben, so UnfallTarif is non-null until a setter stores
        /// null.
        /// </summary>
        private UnfallTarifEingaben _unfallTarif = new UnfallTarifEingaben();

        /// <summary>
        /// Progression of the existing accident insurance whose base sum is
        /// vorhandeneInvaliditaetsgrundsumme; selbst_definiert takes the curve of UnfallTarif.
        /// </summary>
        [XMLParser(0, 1, "")]
        public eUnfallProgression ProgressionvorhandeneUnfallversicherung
        {
            get => this._progressionvorhandeneUnfallversicherung;
            set
            {
                if (value == this._progressionvorhandeneUnfallversicherung)
                    return;
                this._progressionvorhandeneUnfallversicherung = value;
                OnPropertyChanged(nameof(ProgressionvorhandeneUnfallversicherung));
            }
        }

        /// <summary>
        /// The own tariff (loaded from a *.fput file) of the existing accident insurance.
        /// </summary>
        [XMLParser(0, 1, "")]
        public UnfallTarifEingaben UnfallTarif
        {
            get => this._unfallTarif;
            set
            {
                // Compared with ==, which for a class is reference equality unless
                // UnfallTarifEingaben overloads it; then only re-assigning the same instance is
                // skipped, and an equal but different tariff object still raises a change.
                if (value == this._unfallTarif)
                    return;
                this._unfallTarif = value;
                OnPropertyChanged(nameof(UnfallTarif));
            }
        }
    }
}
