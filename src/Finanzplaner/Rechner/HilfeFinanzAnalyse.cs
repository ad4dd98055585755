/*
 * Supplies German HTML help texts for the input fields of a financial analysis, as one read-only
 * string property per field, plus a settable glossary object created in the constructor. Most
 * getters return fixed markup built from literals. Their texts describe rules such as rate
 * classes, maintenance reserves or investor types, but no code here computes any of them.
 * SonstigeNettoeinkommen is the exception: it asks Rechengroessen for the child benefit amounts at
 * today's date and renders them into an HTML table, so its result can change with the current
 * date. Nothing is cached, so every property read builds its string again.
 */
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds no state apart from Glossar, so an instance can be created wherever help text is
    /// needed.
    /// </summary>
    public sealed class HilfeFinanzAnalyse
    {
        #region Konstruktor

        /// <summary>
        /// Setting Glossar here means a newly built instance never returns a null glossary. It can
        /// still become null if a caller assigns null through the public setter.
        /// </summary>
        public HilfeFinanzAnalyse()
        {
            Glossar = new FinanzAnalyseNormGlossarTexte();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Glossary texts offered next to the field help. The public setter lets a caller replace
        /// the instance the constructor created.
        /// </summary>
        public FinanzAnalyseNormGlossarTexte Glossar
        {
            get;
            set;
        }

        public string Stichtag
        {
            get
            {
                // This getter and those below return fragments that contain HTML tags such as
                // paragraphs, lists, italics and tables. A consumer that escapes the string would
                // show those tags literally instead of rendering them.
                return "<p>Erfassen Sie den Stichtag der Analyse. Alle ausgewiesen Werte beziehen sich auf diesen Stichtag. Wird die Analyse zu einem späteren Zeitpunkt nachgearbeitet, sollte darauf geachtet werden, dass der Stichtag angeglichen wird. Das ist besonders wichtig, wenn die vorherigen Eingaben vor einem Jahreswechsel erfolgt sind.</p>";
            }
        }

        public string HochrechnungAlternativen
        {
            get
            {
                // The rule stated here, the lower of two projections and the middle of three,
                // exists only as text. Nothing in this class applies it, so if the selection rule
                // changes, this sentence has to be updated by hand.
                return "<p>Sofern weitere Hochrechnungen vorliegen, können Sie diese hier erfassen. Bei der gesetzlichen Rentenversicherung sind diese Werte der Renteninformation zu entnehmen.</p><p>Sofern zwei Hochrechnungen vorliegen, verwendet die DIN Analyse den niedrigeren Wert, bei drei Hochrechnungen den mittleren Wert.</p>";
            }
        }

        public string ImmobilieBaujahr
        {
            get
            {
                // The string is built by joining literals so that each list item sits on its own
                // line. The percentages for the age bands are display text only and are not read
                // from any calculation.
                return "<p>"
                       + "Tragen Sie hier das Baujahr und das Jahr der letzten Sanierung ein. Diese Angaben werden für das Thema <i>Instandhaltung Immobilien</i> benötigt."
                       + "<br /> Dabei gelten die folgenden Werte:"
                       + "<ul>"
                       + "<li>5 % des Gebäudewertes (Alter bis 10 Jahre)</li>"
                       + "<li>7,5 % des Gebäudewertes (Alter zwischen 10 und 20 Jahren)</li>"
                       + "<li>10 % des Gebäudes (Alter größer 20 Jahre)</li>"
                       + "</ul>"
                       + "</p>";
            }
        }

        public string Renditeklasse
        {
            get
            {
                // The two rate-class percentages are written into the text instead of being looked
                // up. If the rates change, this text has to be kept in step manually.
                return "<p>Die Renditeklasse wird zur Hochrechnung von Renten- oder Kapitalzahlungen herangezogen. Sofern sich der Zeitpunkt der Auszahlung vor dem Ruhestandsbeginn befindet wird der ausgezahlte Wert bzw. die Rente bis zum Zeitpunkt der Auszahlung mit der entsprechenden Rendite hochgerechnet. Es wird unterschieden zwischen"
                       + "<ul>"
                       + "<li>Renditeklasse 1 Verträgen mit Beitragsgarantie = 1,0 %</li>"
                       + "<li>Renditeklasse 2 Verträgen mit niedriger oder keiner Beitragsgarantie = 4,5 %</li>"
                       + "</ul>"
                       + "Achtung: Die Renditeklasse wird nur im Rahmen der Finanzanalyse nach DIN-Norm 77230 berücksichtigt. In anderen Rechentools zählt die erfasste Rendite."
                       + "</p>";
            }
        }

        public string ImmobilieVerkehrswert
        {
            get
            {
                return "<p>Erfassen hier den Verkehrswert der Immobilie. Dieser Wert wird im Rahmen der Privatbilanz ausgewiesen.</p>";
            }
        }

        public string ImmobilieGebaeudewert
        {
            get
            {
                return "<p>Erfassen Sie den Gebäudewert ohne den Wert des Grundstücks. Den Grundstückswert können Sie über die Grundstücksgröße und den Bodenrichtwert abschätzen. Der Gebäudewert wird für das Finanzthema <i>Instandhaltung Immobilien</i> benötigt.</p>";
            }
        }

        public string PartnerBeruecksichtigen
        {
            get
            {
                return "<p>Geben Sie hier an, ob im Rahmen der Finanzanalyse der Partner, die Partnerin mitberücksichtigt werden soll.</p>";
            }
        }

        public string Wohnsituation
        {
            get
            {
                return "<p>Erfassen Sie hier die aktuelle Wohnsituation. Ist ein Eigenheim vorhanden ist, hinterlegen Sie weitere Angaben zum Objekt.</p>";
            }
        }

        public string Wohnflaeche
        {
            get
            {
                // The per-square-metre figure for household contents also appears as a literal in
                // WertHausart. A change to it must be made in both places.
                return "<p>"
                       + "Tragen Sie die die Wohnfläche in qm ein."
                       + " Die Wohnfläche wird u.a. für die Bestimmung der Höhe der benötigten Hausratsversichung (Empfehlung 650 € je qm) verwendet."
                       + "</p>"
                       + "<p>"
                       + " Zudem wird die Wohnfläche beim Eigenheim zur Bestimmung der Instandhaltungsrücklage in Verbindung mit dem Baujahr oder dem Jahr der letzten Sanierung benötigt. Die Empfehlung lautet:"
                       + "<ul>"
                       + "<li> Alter < 22 Jahre: 7,10 € je qm</li>"
                       + "<li> 22 Jahre < Alter < 32 Jahre: 9,00 € je qm</li>"
                       + "<li> Alter > 32 Jahre: 11,50 je qm</li>"
                       + "</ul>"
                       + "</p>";
            }
        }

        public string WertHausart
        {
            get
            {
                return "<p>Tragen Sie hier den Neuwert des Hausrats ein.<br />Hilfsweise können Sie die Faustformel der Versicherer von 650,- €/qm Absicherung vornehmen.</p>";
            }
        }

        public string Neubauwert
        {
            get
            {
                return "<p>Erfassen Sie hier den Neubauwert der Immobilie. Der Neubauwert wird für die Wohngebäudeversicherung benötigt.</p>";
            }
        }

        public string Vergleichsmiete
        {
            get
            {
                return "<p>Beziffern Sie hier die kalkulatorische Vergleichsmiete. Diese vermindert den Bedarf im Ruhestand, wenn die Immobilie im Ruhestand entschuldet ist.</p>";
            }
        }

        public string Photovoltaikanlage
        {
            get
            {
                return "<p>Erfassen Sie hier ob eine Photovoltaikanlage vorhanden ist. Für diesen Fall sollte eine Betreiberhaftpflichtversicherung mit einer Deckungssumme von mindestens 3.000.000 € vorhanden sein.</p>";
            }
        }

        public string Öltank
        {
            get
            {
                return "<p>Erfassen Sie hier ob ein Öltank vorhanden ist. Für diesen Fall sollte eine Gewässerschadenshaftpflicht mit einer Deckungssumme von mindestens 3.000.000 € vorhanden sein.</p>";
            }
        }

        public string Baujahr
        {
            get
            {
                return "<p>Tragen Sie hier das Baujahr bzw. das Jahr der letzten Sanierung ein."
                       + " Diese Angabe wird im Zusammenhang mit der Wohnfläche benötigt um die"
                       + " jährliche Instandhaltungsrücklage zu ermitteln."
                       + "</p>";
            }
        }

        public string Anlegertyp
        {
            get
            {
                // The five investor types, their safe-asset shares and the net-worth threshold are
                // all part of one literal. None of them is derived or checked by code here.
                return "<p>Legen Sie hier den Anlegertyp fest. Dabei stehen folgenden Typen zur Auswahl:<ul><li>vorsichtiger Anleger(Sichere Anlagen = 100 %)</li><li>substanzorientierter Anleger(Sicherer Anlagen mindestens 75 %)</li><li>ausgewogener Anleger(Sichere Anlagen mindestens 50 %)</li><li>ertragsorientierter Anleger(Sichere Anlagen mindestens 25 %)</li><li>spekulativer Anleger(Riskante Anlagen = 100 %)</li></ul></p><p>Wenn das Nettovermögen 50.000 € übersteigt, wird die reale Vermögensverteilung(sichere/ riskante Anlagen) mit dem gewählten Anlegertyp verglichen und bewertet.</p>";
            }
        }

        public string NettoErwerbseinkommen
        {
            get
            {
                return "<p>Das <b>Nettoerwerbseinkommen</b> umfasst die aktuellen Bezüge aus selbstständiger und/oder nichtselbstständiger Arbeit, sowie Lohnersatzleistungen(Arbeitslosengeld I, Elterngeld), die als Monats- oder Jahreswert, die im Durchschnitt eines Jahres absehbar dauerhaft erzielt werden können.Hilfsweise können auch die voraussichtlichen künftigen Bezüge für die nächsten 12 Monate angesetzt werden. Zu diesem Wert sind auch Nettovermögenseinkommen aus eigenem Betrieb(Gewinnausschüttungen aus Unternehmensbeteiligungen bspw. als Gesellschafter - Geschäftsführer einer GmbH) zu berücksichtigen, wenn die Erzielung dieses Nettovermögenseinkommen ebenso wie die Erzielung des Nettoerwerbseinkommens (u.a.das  Gehalt als Geschäftsführer) maßgeblich von der Erwerbstätigkeit der Person abhängig ist, also bspw. bei Eintritt einer Berufsunfähigkeit ebenfalls wegfallen würde. Sollte die Erzielung des Nettovermögenseinkommens nicht von der Erwerbstätigkeit des Unternehmers abhängen, sind diese Einkommen dem Nettovermögenseinkommen zuzuordnen.</p><p>Das Nettoerwerbseinkommen ist bei gesetzlich krankenversicherten Arbeitnehmern der Bruttolohn abzgl. Lohnsteuer und Sozialversicherung. Bei privat krankenversicherten Arbeitnehmern sind, um eine Gleichstellung mit pflichtversicherten Angestellten zu gewährleisten, auch noch die Beiträge zur substitutiven privaten Krankenversicherung und Pflegepflichtversicherung abzuziehen. Bei Selbstständigen/Freiberuflern ergibt sich das Nettoerwerbseinkommen aus den Privatentnahmen abzüglich Steuern und Beiträgen zur gesetzlichen oder privaten Krankenversicherung, sowie der gesetzlichen Pflege- und evtl. Rentenversicherungen. Weiterhin sind Pflichtbeiträge zu berufsständischen Versorgungswerken zu berücksichtigen.</p>";
            }
        }

        public string NettoRenteneinkommen
        {
            get
            {
                return "<p>Das Nettorenteneinkommen umfasst alle aktuellen Zahlungen aus der Altersvorsorge, Witwen- oder Waisenrente und Berufs-, Dienstunfähigkeits- oder Erwerbsminderungsrente sowie weitere dauerhaft zur Verfügung stehende Renten z. B. Pflege-, Unfall- oder Haftpflichtrenten jeweils als Monats- oder Jahreswert nach Steuern und Sozialabgaben, die im Durchschnitt eines Jahres absehbar dauerhaft erzielt werden können.</p><p>Zahlungen aus der Altersvorsorge umfassen gesetzliche (Deutsche Rentenversicherung, Versorgungswerke usw.), private und betriebliche Renten sowie Beamtenpensionen.</p>";
            }
        }

        public string NettoVermoegenseinkommen
        {
            get
            {
                return "<p>Erträge und/oder Entnahmen aus Barvermögen, Kapitalanlagen und sonstigen Vermögenswerten werden aus den Zuflüssen abzüglich der Steuern ermittelt. Für die Steuern kann ersatzweise ein pauschaler Abschlag in Höhe von 25 % der Zuflüsse, soweit diese den Sparerfreibetrag übersteigen, angesetzt werden.</p>";
            }
        }

        public string SonstigeNettovermoegenseinkommen
        {
            get
            {
                return "<p>Beziffern Sie hier das Nettovermögenseinkommen aus sonstigen weiteren Vermögenswerten. Das sind z. B. Einkommen aus passiven unternehmerischen Beteiligungen, gewährten Darlehen an Privatpersonen oder Ähnliches.</p>";
            }
        }

        public string LiquiditaetsergebnisVermietungVerpachtung
        {
            get
            {
                return "<p>Das Liquiditätsergebnis aus Vermietung und Verpachtung wird aus den Mieteinnahmen abzüglich Steuern und Bewirtschaftungskosten sowie Zins- und Tilgungsleistungen ermittelt. Für die Steuern und die Bewirtschaftungskosten kann ersatzweise ein pauschaler Abschlag in Höhe von 25 % angesetzt werden.</p>";
            }
        }

        public string SonstigeNettoeinkommen
        {
            get
            {
                // Today's date is read once, so every Kindergeld lookup below uses the same year
                // and month. The table therefore shows the amounts in force at the moment the
                // property is read.
                DateTime datum = DateTime.Today;

                // Kindergeld is called with a child count as a double. The subtractions below
                // treat its result as the total for that many children, so kg1 is the amount paid
                // for one child.
                double kg1 = Rechengroessen.Kindergeld(datum.Year, datum.Month, 1d);
                // Each kgN is the increase added by the Nth child, found as the total for N minus
                // the total for N-1. For example, with a total of 100 for one child and 220 for
                // two children, kg2 is 120.
                double kg2 = Rechengroessen.Kindergeld(datum.Year, datum.Month, 2d) - Rechengroessen.Kindergeld(datum.Year, datum.Month, 1d);
                double kg3 = Rechengroessen.Kindergeld(datum.Year, datum.Month, 3d) - Rechengroessen.Kindergeld(datum.Year, datum.Month, 2d);
                double kg4 = Rechengroessen.Kindergeld(datum.Year, datum.Month, 4d) - Rechengroessen.Kindergeld(datum.Year, datum.Month, 3d);
                double kg5 = Rechengroessen.Kindergeld(datum.Year, datum.Month, 5d) - Rechengroessen.Kindergeld(datum.Year, datum.Month, 4d);

                string hilfe = string.Empty;

                hilfe = "<p>Das sonstige Nettoeinkommen umfasst Zahlungen aus Ehegatten- oder Kinderunterhalt, Kindergeld, Arbeitslosengeld II, Wohngeld, Sozialhilfe, BAföG sowie regelmäßige private Zuwendungen jeweils nach Steuerabzug.</p>";

                // Each sum cell adds up the increases to that row, which works back to the total
                // Kindergeld returns for that many children. With the example totals, row 2 shows
                // 120 in the middle column and 100 + 120 = 220 in the sum column. Only counts from
                // one to five children are rendered.
                hilfe += "<p>" +
                         "<table>" +
                         "<thead>" +
                         "<tr>" +
                         "<td>Anzahl Kinder</td>" +
                         "<td>Kindergeld</td>" +
                         "<td>Summe Kindergeld</td>" +
                         "</tr>" +
                         "</thead>" +
                         "<tbody>" +
                         "<tr>" +
                         "<td>1 Kind</td>" +
                         "<td style=\"text-align:right\">" + kg1.toEuroStringOhneCents() + "</td>" +
                         "<td style=\"text-align:right\">" + kg1.toEuroStringOhneCents() + "</td>" +
                         "</tr>" +
                         "<tr>" +
                         "<td>2 Kinder</td>" +
                         "<td style=\"text-align:right\">" + kg2.toEuroStringOhneCents() + "</td>" +
                         "<td style=\"text-align:right\">" + (kg1 + kg2).toEuroStringOhneCents() + "</td>" +
                         "</tr>" +
                         "<tr>" +
                         "<td>3 Kinder</td>" +
                         "<td style=\"text-align:right\">" + kg3.toEuroStringOhneCents() + "</td>" +
                         "<td style=\"text-align:right\">" + (kg1 + kg2 + kg3).toEuroStringOhneCents() + "</td>" +
                         "</tr>" +
                         "<tr>" +
                         "<td>4 Kinder</td>" +
                         "<td style=\"text-align:right\">" + kg4.toEuroStringOhneCents() + "</td>" +
                         "<td style=\"text-align:right\">" + (kg1 + kg2 + kg3 + kg4).toEuroStringOhneCents() + "</td>" +
                         "</tr>" +
                         "<tr>" +
                         "<td>5 Kinder</td>" +
                         "<td style=\"text-align:right\">" + kg5.toEuroStringOhneCents() + "</td>" +
                         "<td style=\"text-align:right\">" + (kg1 + kg2 + kg3 + kg4 + kg5).toEuroStringOhneCents() + "</td>" +
                         "</tr>" +
                         "</tbody>" +
                         "</table>" +
                         "</p>";

                return hilfe;
            }
        }

        #endregion
    }
}
