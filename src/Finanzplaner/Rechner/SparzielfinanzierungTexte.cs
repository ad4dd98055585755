/*
 * Supplies the labels of the savings-goal screens, worded for the chosen scenario. updateTexte
 * picks one of three sets of wordings (education financing, a general savings goal, retirement)
 * and writes every label property in one pass. The constructor calls it once for the education
 * scenario, so all labels hold text from the start. The wordings come from private constants or
 * from literals with the same text. Two disclaimer texts are constants that never change with the
 * scenario. A caller switches the scenario by calling updateTexte again with another
 * eSparzielfinanzierung value.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Hilfsmodell, das alle Eingaben bereithält, die die Sparzielfinanzierung und die Detaillierung benötigen. 
    /// </summary>
    public sealed class SparzielfinanzierungTexte : ViewModelBase
    {
        /// <summary>
        /// There is one private backing field per label, and each is written only through its
        /// property. updateTexte writes all of them, so each holds the text of the scenario last
        /// passed in, unless a caller has changed a public one since.
        /// </summary>
        private string _textDauerBisAuzahlungsbeginn;
        private string _textGewuenschteAuszahlungsdauer;
        private string _textGewuenschteRateMtl;
        private string _textEinmalauszahlung;
        private string _textVerbleibendesKapital;
        private string _textRenditeAuszahlungsphase;
        private string _textBesteuerungAuszahlungsphase;
        private string _textRenditeAnsparphase;
        private string _textBesteuerungAnsparphase;
        /// <summary>
        /// The properties paired with these fields keep their spelling as it stands, for example
        /// TextZielKapitale and TextAnsparzeitBisAuszahlugnsbeginne. A binding by name must use the
        /// same spelling.
        /// </summary>
        private string _textZielKapitale;
        private string _textAnsparzeitBisAuszahlugnsbeginne;
        private string _textErforderlicheEinmalanlagee;
        private string _textErforderlicheSparratee;
        private string _textErforderlicheSparrateMitDynamike;
        private string _textInflationsrate;
        /// <summary>
        /// These five fields and the two title fields below back properties with public setters.
        /// The fields above them back properties that only this class can set.
        /// </summary>
        private string _textAuszahlungMtlNachInflation;
        private string _textEinmalauszahlungNachInflation;
        private string _textRestkapitalNachInflation;
        private string _textErforderlichesKapitalNachInflationsausgleich;
        private string _textErforderlichesKapitalNachInflationsausgleichUndSteuern;
        private string _textUeberschrift;
        private string _textDiagramm;

        #region Defaulttexte
        /// <summary>
        /// The constants in this region give each scenario its own wording for each label. Some
        /// groups, such as the one for the savings-phase interest, hold the same text for all three
        /// scenarios.
        /// </summary>
        private const string UeberschriftAusbildung = "Betrachtung der Ausbildungszeit!";
        /// <summary>
        /// The three headings differ only in the noun for the payout phase: education, payout or
        /// pension period. For example, updateTexte(Ruhestand) sets TextUeberschrift to the
        /// retirement heading.
        /// </summary>
        private const string UeberschriftSparziel = "Betrachtung der Auszahlungszeit!";
        private const string UeberschriftRuhestand = "Betrachtung der Verrentungszeit!";
        /// <summary>
        /// Labels for the time until the payout starts, named after the event: the start of
        /// education, the date the capital is needed, or the start of retirement.
        /// </summary>
        private const string DauerBisAuszahlungsbeginnAusbildung = "Zeitpunkt des Ausbildungsbeginns in";
        private const string DauerBisAuszahlungsbeginnSparziel = "Zeitpunkt des Kapitalbedarfs in";
        private const string DauerBisAuszahlungsbeginnRuhestand = "Zeitpunkt des Ruhestandsbeginns in";
        private const string GewuenschteAuszahlungsdauerAusbildung = "gewünschte Dauer der Ausbildungsfinanzierung";
        private const string GewuenschteAuszahlungsdauerSparziel = "gewünschte Dauer der Auszahlung für";
        private const string GewuenschteAuszahlungsdauerRuhestand = "gewünschte Dauer der Rente";
        private const string GewuenschteRateMtlAusbildung = "gewünschte Ausbildungsunterstützung monatlich";
        private const string GewuenschteRateMtlSparziel = "gewünschte Auszahlung monatlich";
        private const string GewuenschteRateMtlRuhestand = "gewünschte Rente monatlich";
        /// <summary>
        /// Labels for the one-off payout. They differ only in when the extra capital is paid: at
        /// the start of education, of the payout, or of retirement.
        /// </summary>
        private const string EinmalauszahlungAusbildung = "zusätzliches Kapital bei Ausbildungsbeginn";
        private const string EinmalauszahlungSparziel = "zusätzliches Kapital bei Auszahlungsbeginn";
        private const string EinmalauszahlungRuhestand = "zusätzliches Kapital bei Ruhestandsbeginn";
        /// <summary>
        /// For education, the capital left at the end is labelled as starting capital for working
        /// life. The input behind it is the same, and only the wording changes.
        /// </summary>
        private const string VerbleibendesKapitalAusbildung = "Startkapital für Beruf nach Ausbildungsende";
        private const string VerbleibendesKapitalSparziel = "verbleibendes Kapital nach Auszahlungsende";
        private const string VerbleibendesKapitalRuhestand = "verbleibendes Kapital nach Rentenablauf";
        /// <summary>
        /// Education and savings goal share the payout-phase wording, and retirement uses the
        /// pension-period wording. The taxation labels below follow the same pattern.
        /// </summary>
        private const string RenditeAuszahlungsphaseAusbildung = "Anlagezins während der Auszahlungsdauer";
        private const string RenditeAuszahlungsphaseSparziel = "Anlagezins während der Auszahlungsdauer";
        private const string RenditeAuszahlungsphaseRuhestand = "Anlagezins während der Verrentungsdauer";
        private const string BesteuerungAuszahlungsphaseAusbildung = "Besteuerung während der Auszahlungsdauer";
        private const string BesteuerungAuszahlungsphaseSparziel = "Besteuerung während der Auszahlungsdauer";
        private const string BesteuerungAuszahlungsphaseRuhestand = "Besteuerung während der Verrentungsdauer";
        private const string RenditeAnsparphaseAusbildung = "Zins während der Ansparphase";
        private const string RenditeAnsparphaseSparziel = "Zins während der Ansparphase";
        private const string RenditeAnsparphaseRuhestand = "Zins während der Ansparphase";
        private const string BesteuerungAnsparphaseAusbildung = "Besteuerung während der Ansparphase";
        private const string BesteuerungAnsparphaseSparziel = "Besteuerung während der Ansparphase";
        private const string BesteuerungAnsparphaseRuhestand = "Besteuerung während der Ansparphase";
        /// <summary>
        /// The target-capital wording names the kind of capital: education capital, total capital
        /// or pension capital.
        /// </summary>
        private const string ZielKapitalAusbildung = "anzusparendes Ausbildungskapital";
        private const string ZielKapitalSparziel = "anzusparendes Gesamtkapital";
        private const string ZielKapitalRuhestand = "anzusparendes Verrentungskapital";
        /// <summary>
        /// Savings-period labels, again named after the event that ends the saving phase.
        /// </summary>
        private const string AnsparzeitBisAuszahlungsbeginnAusbildung = "Ansparzeit bis Ausbildungsbeginn";
        private const string AnsparzeitBisAuszahlungsbeginnSparziel = "Ansparzeit bis Auszahlungsbeginn";
        private const string AnsparzeitBisAuszahlungsbeginnRuhestand = "Ansparzeit bis Rentenbeginn";
        private const string ErforderlicheEinmalanlageAusbildung = "erforderliche Einmalanlage per heute";
        private const string ErforderlicheEinmalanlageSparziel = "erforderliche Einmalanlage per heute";
        private const string ErforderlicheEinmalanlageRuhestand = "erforderliche Einmalanlage per heute";
        private const string ErforderlicheSparrateAusbildung = "erforderliche Sparrate monatlich";
        private const string ErforderlicheSparrateSparziel = "erforderliche Sparrate monatlich";
        private const string ErforderlicheSparrateRuhestand = "erforderliche Sparrate monatlich";
        private const string ErforderlicheSparrateMitDynamikAusbildung = "Anfangssparrate mit Dynamik";
        private const string ErforderlicheSparrateMitDynamikSparziel = "Anfangssparrate mit Dynamik";
        private const string ErforderlicheSparrateMitDynamikRuhestand = "Anfangssparrate mit Dynamik";
        private const string InflationsrateAusbildung = "erwartete Inflationsrate jährlich";
        private const string InflationsrateSparziel = "erwartete Inflationsrate jährlich";
        private const string InflationsrateRuhestand = "erwartete Inflationsrate jährlich";
        /// <summary>
        /// From here on the labels caption results, such as the payout after inflation, rather than
        /// inputs. Each scenario names the monthly payout in its own terms.
        /// </summary>
        private const string AuszahlungMtlNachInflationAusbildung = "erforderliche mtl. Ausbildungsunterstützung nach Inflation";
        private const string AuszahlungMtlNachInflationSparziel = "erforderliche Monatsauszahlung nach Inflation";
        private const string AuszahlungMtlNachInflationRuhestand = "erforderliche Monatsrente nach Inflation";
        private const string EinmalauszahlungNachInflationAusbildung = "erforderliche zusätzliche Auszahlung nach Inflation";
        private const string EinmalauszahlungNachInflationSparziel = "erforderliche zusätzliche Auszahlung nach Inflation";
        private const string EinmalauszahlungNachInflationRuhestand = "erforderliche zusätzliche Auszahlung nach Inflation";
        /// <summary>
        /// Labels for the remaining capital after inflation. Education and retirement speak of
        /// capital after the phase ends, and the savings goal of capital left after the payout.
        /// </summary>
        private const string RestkapitalNachInflationAusbildung = "Kapital nach Ausbildungsende, nach Inflation";
        private const string RestkapitalNachInflationSparziel = "verbleibendes Kapital nach Auszahlungsende nach Inflation";
        private const string RestkapitalNachInflationRuhestand = "Kapital nach Rentenablauf, nach Inflation";
        /// <summary>
        /// Labels for the capital required when inflation is offset during the payout. The
        /// UndSteuern group below adds taxes to the same wording.
        /// </summary>
        private const string ErforderlichesKapitalNachInflationsausgleichAusbildung = "hierfür erforderliches Ausbildungskapital mit Inflationsausgleich während der Ausbildung";
        private const string ErforderlichesKapitalNachInflationsausgleichSparziel = "hierfür anzusparendes Gesamtkapital mit Inflationsausgleich während der Auszahlung";
        private const string ErforderlichesKapitalNachInflationsausgleichRuhestand = "hierfür erforderliches Verrentungskapital mit Inflationsausgleich während der Verrentung";
        private const string ErforderlichesKapitalNachInflationsausgleichUndSteuernAusbildung = "hierfür erforderliches Ausbildungskapital unter Berücksichtigung von Steuern und Inflation";
        private const string ErforderlichesKapitalNachInflationsausgleichUndSteuernSparziel = "hierfür anzusparendes Gesamtkapital unter Berücksichtigung von Steuern und Inflation";
        private const string ErforderlichesKapitalNachInflationsausgleichUndSteuernRuhestand = "hierfür erforderliches Rentenkapital unter Berücksichtigung von Steuern und Inflation";
        /// <summary>
        /// Chart titles, one per scenario, assigned to TextDiagramm.
        /// </summary>
        private const string DiagrammAusbildung = "Kapitalverlauf der Ausbildungsfinanzierung";
        private const string DiagrammSparziel = "Kapitalverlauf der Sparzielfinanzierung";
        private const string DiagrammRuhestand = "Kapitalverlauf der Ruhestandsfinanzierung";
        /// <summary>
        /// Public const strings are copied into any assembly that reads them at compile time. If
        /// this text changes, those assemblies still show the old text until they are rebuilt.
        /// </summary>
        public const string wichtiger_hinweis_1 = "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr.";
        /// <summary>
        /// This notice does not depend on the scenario, and updateTexte never changes it.
        /// </summary>
        public const string wichtiger_hinweis_2 = "Für Ihre Anlageentscheidung sind die Bedingungen des jeweiligen Produktanbieters maßgeblich. Für steuerliche Beratungen wenden Sie sich an Ihren Steuerberater.";
        #endregion

        /// <summary>
        /// Konstruktor: setzt automatisch Texte für Ausbildungsfinanzierung 
        /// </summary>
        public SparzielfinanzierungTexte() => updateTexte(eSparzielfinanzierung.Ausbildungsfinanzierung);

        /// <summary>
        /// setzt alle Textvorlage in Abhängigkeit vom Finanzierungsart
        /// </summary>
        public void updateTexte(eSparzielfinanzierung finanzierungsart)
        {

            // Every case assigns all twenty-two texts. A case that skipped one would leave the
            // previous scenario's text showing, because nothing is cleared before the switch.
            switch (finanzierungsart)
            {
                // Education scenario. Headings, time labels and capital labels speak of the start
                // and end of the education.
                case eSparzielfinanzierung.Ausbildungsfinanzierung:

                    #region Defaulttexte für Ausbildungsfinanzierung
                    // In this case the first five labels and the two titles take their text from
                    // the constants. The rest repeat the constant texts as literals, so a wording
                    // change has to be made both in the constant and in the literal.
                    TextDauerBisAuzahlungsbeginn = DauerBisAuszahlungsbeginnAusbildung;
                    TextGewuenschteAuszahlungsdauer = GewuenschteAuszahlungsdauerAusbildung;
                    TextGewuenschteRateMtl = GewuenschteRateMtlAusbildung;
                    TextEinmalauszahlung = EinmalauszahlungAusbildung;
                    TextVerbleibendesKapital = VerbleibendesKapitalAusbildung;
                    TextRenditeAuszahlungsphase = "Anlagezins während der Auszahlungsdauer";
                    TextBesteuerungAuszahlungsphase = "Besteuerung während der Auszahlungsdauer";
                    TextRenditeAnsparphase = "Zins während der Ansparphase";
                    TextBesteuerungAnsparphase = "Besteuerung während der Ansparphase";
                    TextInflationsrate = "erwartete Inflationsrate jährlich";
                    // Example: with Ausbildungsfinanzierung the target-capital label reads
                    // "anzusparendes Ausbildungskapital", the same text as ZielKapitalAusbildung.
                    TextZielKapitale = "anzusparendes Ausbildungskapital";
                    TextAnsparzeitBisAuszahlugnsbeginne = "Ansparzeit bis Ausbildungsbeginn";
                    TextErforderlicheEinmalanlagee = "erforderliche Einmalanlage per heute";
                    TextErforderlicheSparratee = "erforderliche Sparrate monatlich";
                    TextErforderlicheSparrateMitDynamike = "Anfangssparrate mit Dynamik";
                    // Only in this case is the monthly payout after inflation worded as monthly
                    // education support.
                    TextAuszahlungMtlNachInflation = "erforderliche mtl. Ausbildungsunterstützung nach Inflation";
                    TextEinmalauszahlungNachInflation = "erforderliche zusätzliche Auszahlung nach Inflation";
                    TextRestkapitalNachInflation = "Kapital nach Ausbildungsende, nach Inflation";
                    TextErforderlichesKapitalNachInflationsausgleich = "hierfür erforderliches Ausbildungskapital mit Inflationsausgleich während der Ausbildung";
                    TextErforderlichesKapitalNachInflationsausgleichUndSteuern = "hierfür erforderliches Ausbildungskapital unter Berücksichtigung von Steuern und Inflation";
                    // Heading and chart title are set last. Their position among the other labels
                    // does not matter, because each assignment sets only its own field.
                    TextUeberschrift = UeberschriftAusbildung;
                    TextDiagramm = DiagrammAusbildung;
                    #endregion 
                    // The break is required: C# does not allow control to fall through from one
                    // non-empty case to the next.
                    break;

                // Savings-target scenario. The labels speak in general terms of the payout and the
                // capital needed.
                case eSparzielfinanzierung.Sparziel:

                    #region Defaulttexte für Sparziel
                    // This case sets the same labels in the same order as the education case, with
                    // the general payout wording. Example: calling updateTexte(Sparziel) after
                    // construction replaces all twenty-two education texts, so TextUeberschrift
                    // changes from UeberschriftAusbildung to UeberschriftSparziel.
                    TextDauerBisAuzahlungsbeginn = DauerBisAuszahlungsbeginnSparziel;
                    TextGewuenschteAuszahlungsdauer = GewuenschteAuszahlungsdauerSparziel;
                    TextGewuenschteRateMtl = GewuenschteRateMtlSparziel;
                    TextEinmalauszahlung = EinmalauszahlungSparziel;
                    TextVerbleibendesKapital = VerbleibendesKapitalSparziel;
                    TextRenditeAuszahlungsphase = "Anlagezins während der Auszahlungsdauer";
                    TextBesteuerungAuszahlungsphase = "Besteuerung während der Auszahlungsdauer";
                    TextRenditeAnsparphase = "Zins während der Ansparphase";
                    TextBesteuerungAnsparphase = "Besteuerung während der Ansparphase";
                    TextInflationsrate = "erwartete Inflationsrate jährlich";
                    TextZielKapitale = "anzusparendes Gesamtkapital";
                    TextAnsparzeitBisAuszahlugnsbeginne = "Ansparzeit bis Auszahlungsbeginn";
                    TextErforderlicheEinmalanlagee = "erforderliche Einmalanlage per heute";
                    TextErforderlicheSparratee = "erforderliche Sparrate monatlich";
                    TextErforderlicheSparrateMitDynamike = "Anfangssparrate mit Dynamik";
                    TextAuszahlungMtlNachInflation = "erforderliche Monatsauszahlung nach Inflation";
                    TextEinmalauszahlungNachInflation = "erforderliche zusätzliche Auszahlung nach Inflation";
                    TextRestkapitalNachInflation = "verbleibendes Kapital nach Auszahlungsende nach Inflation";
                    // Unlike the other two cases, this label comes from its constant here rather
                    // than from a literal.
                    TextErforderlichesKapitalNachInflationsausgleich = ErforderlichesKapitalNachInflationsausgleichSparziel;
                    TextErforderlichesKapitalNachInflationsausgleichUndSteuern = "hierfür anzusparendes Gesamtkapital unter Berücksichtigung von Steuern und Inflation";
                    TextUeberschrift = UeberschriftSparziel;
                    TextDiagramm = DiagrammSparziel;
                    #endregion 
                    break;

                // Retirement scenario. The payout phase is called the pension period
                // ("Verrentung"), and the capital labels use pension wording.
                case eSparzielfinanzierung.Ruhestand:

                    #region Defaulttexte für Ruhestand
                    // In the retirement wording the payout duration becomes the duration of the
                    // pension, and the monthly rate becomes the wanted pension.
                    TextDauerBisAuzahlungsbeginn = DauerBisAuszahlungsbeginnRuhestand;
                    TextGewuenschteAuszahlungsdauer = GewuenschteAuszahlungsdauerRuhestand;
                    TextGewuenschteRateMtl = GewuenschteRateMtlRuhestand;
                    TextEinmalauszahlung = EinmalauszahlungRuhestand;
                    TextVerbleibendesKapital = VerbleibendesKapitalRuhestand;
                    // Only this case speaks of the pension period for the payout-phase return and
                    // taxation. The other two cases share the payout-duration texts.
                    TextRenditeAuszahlungsphase = "Anlagezins während der Verrentungsdauer";
                    TextBesteuerungAuszahlungsphase = "Besteuerung während der Verrentungsdauer";
                    TextRenditeAnsparphase = "Zins während der Ansparphase";
                    TextBesteuerungAnsparphase = "Besteuerung während der Ansparphase";
                    TextInflationsrate = "erwartete Inflationsrate jährlich";
                    TextZielKapitale = "anzusparendes Verrentungskapital";
                    TextAnsparzeitBisAuszahlugnsbeginne = "Ansparzeit bis Rentenbeginn";
                    TextErforderlicheEinmalanlagee = "erforderliche Einmalanlage per heute";
                    TextErforderlicheSparratee = "erforderliche Sparrate monatlich";
                    TextErforderlicheSparrateMitDynamike = "Anfangssparrate mit Dynamik";
                    TextAuszahlungMtlNachInflation = "erforderliche Monatsrente nach Inflation";
                    TextEinmalauszahlungNachInflation = "erforderliche zusätzliche Auszahlung nach Inflation";
                    TextRestkapitalNachInflation = "Kapital nach Rentenablauf, nach Inflation";
                    TextErforderlichesKapitalNachInflationsausgleich = "hierfür erforderliches Verrentungskapital mit Inflationsausgleich während der Verrentung";
                    // The label for capital after taxes says Rentenkapital here, while the
                    // inflation-only label above says Verrentungskapital.
                    TextErforderlichesKapitalNachInflationsausgleichUndSteuern = "hierfür erforderliches Rentenkapital unter Berücksichtigung von Steuern und Inflation";
                    TextUeberschrift = UeberschriftRuhestand;
                    TextDiagramm = DiagrammRuhestand;
                    #endregion 
                    // Leaving the switch ends the method, because no code follows it. Nothing is
                    // reset or recomputed after a scenario change.
                    break;
                // An enum variable can hold any integer value through a cast. A value outside the
                // three named scenarios ends here, and the texts keep their previous values
                // because no case assigned anything.
                default:
                    // The parameter name given in the exception is "value", not the method's
                    // parameter name "finanzierungsart".
                    throw new System.ArgumentException($"SparzielfinanzierungTexte.cs: Ungültiger Wert für eSparzielfinanzierung angegeben", "value");
            }
        }

        #region Properties
        /// <summary>
        /// The label properties up to TextInflationsrate have private setters, so only updateTexte
        /// can change them.
        /// </summary>
        public string TextDauerBisAuzahlungsbeginn { get => _textDauerBisAuzahlungsbeginn; private set => _textDauerBisAuzahlungsbeginn = value; }

        /// <summary>
        /// The getters return whatever updateTexte last stored. After construction none of them is
        /// null, since the constructor's call assigns every label.
        /// </summary>
        public string TextGewuenschteAuszahlungsdauer { get => _textGewuenschteAuszahlungsdauer; private set => _textGewuenschteAuszahlungsdauer = value; }

        public string TextGewuenschteRateMtl { get => _textGewuenschteRateMtl; private set => _textGewuenschteRateMtl = value; }

        public string TextEinmalauszahlung { get => _textEinmalauszahlung; private set => _textEinmalauszahlung = value; }

        public string TextVerbleibendesKapital { get => _textVerbleibendesKapital; private set => _textVerbleibendesKapital = value; }

        public string TextRenditeAuszahlungsphase { get => _textRenditeAuszahlungsphase; private set => _textRenditeAuszahlungsphase = value; }

        public string TextBesteuerungAuszahlungsphase { get => _textBesteuerungAuszahlungsphase; private set => _textBesteuerungAuszahlungsphase = value; }

        public string TextRenditeAnsparphase { get => _textRenditeAnsparphase; private set => _textRenditeAnsparphase = value; }

        public string TextBesteuerungAnsparphase { get => _textBesteuerungAnsparphase; private set => _textBesteuerungAnsparphase = value; }

        public string TextZielKapitale { get => _textZielKapitale; private set => _textZielKapitale = value; }

        public string TextAnsparzeitBisAuszahlugnsbeginne { get => _textAnsparzeitBisAuszahlugnsbeginne; private set => _textAnsparzeitBisAuszahlugnsbeginne = value; }

        public string TextErforderlicheEinmalanlagee { get => _textErforderlicheEinmalanlagee; private set => _textErforderlicheEinmalanlagee = value; }

        public string TextErforderlicheSparratee { get => _textErforderlicheSparratee; private set => _textErforderlicheSparratee = value; }

        public string TextErforderlicheSparrateMitDynamike { get => _textErforderlicheSparrateMitDynamike; private set => _textErforderlicheSparrateMitDynamike = value; }

        public string TextInflationsrate { get => _textInflationsrate; private set => _textInflationsrate = value; }

        /// <summary>
        /// From here on the setters are public. A value assigned from outside lasts only until the
        /// next call to updateTexte, which overwrites it with the scenario default.
        /// </summary>
        public string TextAuszahlungMtlNachInflation { get => _textAuszahlungMtlNachInflation; set => _textAuszahlungMtlNachInflation = value; }

        /// <summary>
        /// Like the other public label setters, this one only stores the text and does not check
        /// for null. A caller can therefore set a label to null, and it stays null until
        /// updateTexte runs again.
        /// </summary>
        public string TextEinmalauszahlungNachInflation { get => _textEinmalauszahlungNachInflation; set => _textEinmalauszahlungNachInflation = value; }

        public string TextRestkapitalNachInflation { get => _textRestkapitalNachInflation; set => _textRestkapitalNachInflation = value; }

        public string TextErforderlichesKapitalNachInflationsausgleich { get => _textErforderlichesKapitalNachInflationsausgleich; set => _textErforderlichesKapitalNachInflationsausgleich = value; }

        public string TextErforderlichesKapitalNachInflationsausgleichUndSteuern { get => _textErforderlichesKapitalNachInflationsausgleichUndSteuern; set => _textErforderlichesKapitalNachInflationsausgleichUndSteuern = value; }

        /// <summary>
        /// Default-Überschrift im Grafiksektion
        /// </summary>
        public string TextUeberschrift { get => _textUeberschrift; set => _textUeberschrift = value; }

        /// <summary>
        /// Default-Überschrift für Diagramm
        /// </summary>
        public string TextDiagramm { get => _textDiagramm; set => _textDiagramm = value; }

        /// <summary>
        /// wichtiger Hinweis 1
        /// </summary>
        public string TextWichtigerHinweis1 { get => wichtiger_hinweis_1; }
        /// <summary>
        /// wichtiger Hinweis 2
        /// </summary>
        public string TextWichtigerHinweis2 { get => wichtiger_hinweis_2; }
        #endregion
    }

}
