/*
 * Supplies fixed German help texts for retirement and insurance contract inputs, with one
 * read-only property per topic. Each getter returns a string literal, and most of them carry HTML
 * markup such as paragraphs, lists, line breaks and bold text. The class holds no fields, so every
 * instance returns the same text and the getters can be read in any order and any number of times.
 * For the tags to take effect, the consumer has to treat the strings as HTML rather than as
 * escaped text. The last two properties return plain sentences without a paragraph wrapper.
 */
namespace Finanzplaner.Rechner
{
    public sealed class HilfeVorsorge
    {
        /// <summary>
        /// Does nothing, because there is no state to prepare; creating an instance cannot fail.
        /// </summary>
        public HilfeVorsorge() { }

        public string Wertangabe
        {
            get
            {
                // Asks whether the values are estimates or taken from the contract, which covers
                // the same ground as Schaetzwert; keep both texts consistent when editing.
                return "<p>Falls die Leistungen des Vertrags bekannt sind, tragen Sie diese Werte hier ein. Geben Sie an, ob es sich um Schätzwerte oder dem Vertrag real entnommenen Werte handelt. Diese Angaben werden für die Finanzanalyse nach DIN 77230 benötigt.</p>";
            }
        }

        public string Dynamik
        {
            get
            {
                // The warning says the yearly increase is ignored in the DIN analysis, where
                // return classes 1/2 drive the projection instead. This is fixed text, so it does
                // not follow any change in how the calculation behaves.
                return "<p>Hier können Sie die Dynamik p. a. hinterlegen.</p><p>Achtung: Die Dynamik greift nicht im Rahmen der Finanzanalyse, stattdessen wird in diesem Kontext die Hochrechnung über die Renditeklassen 1/2 durchgeführt.</p>";
            }
        }

        public string HochrechnungGesetzlicheRente
        {
            get
            {
                // States that the option only controls the projection up to the start of
                // retirement; afterwards the increase applies regardless of the option.
                return "<p>Mit dieser Option können Sie angeben, ob die erfasste Rente/Pension bis zum Renten-/Ruhestandbeginn mit der vorgegebenen Dynamik hochgerechnet werden soll.</p><p>Ab Renten-/Ruhestandsbeginn wird die Rente/Pension unabhängig von dieser Option bis zum Lebensende mit der vorgegeben Dynamik gesteigert.  </p>";
            }
        }

        public string Schaetzwert
        {
            get
            {
                // Says that values which are not exactly known must be marked as estimates if they
                // are to appear in the DIN 77230 analysis.
                return "<p>Geben Sie hier an, ob es sich bei den hinterlegten Leistungen um Schätzwerte handelt. Wenn Werte nicht exakt bekannt sind, und im Rahmen der Finanzanalyse nach DIN Norm 77230 ausgewiesen werden sollen, müssen diese Werte als solche kenntlich gemacht werden.</p>";
            }
        }

        public string ZuordnungFinanzThema
        {
            get
            {
                // The eight topics are hard-coded in the list. If the set of selectable finance
                // topics changes, this text has to be edited by hand to match.
                return "<p>Hier können Sie festlegen, ob der Vermögenswertwert einem Finanzthema der DIN-Analyse zugeordnet werden soll. Die mögliche Auswahl der Themen sind:<ul><li>Todesfallbedingte finanzielle Einbußen</li><li>Liquiditätsreserve</li><li>Altersvorsorge</li><li>nicht gedeckte Folgekosten von Unfall/Krankheit</li><li>Kapital für Ausbildung der Kinder</li><li>Ersatzinvestition</li><li>Sparziele</li><li>Instandhaltung eigengenutze Immobilie</li></ul>Bei Berechnungen, die in der Zukunft liegen erfolgt die Hochrechnung gem.den Vorgaben der DIN-Norm 77230.</p>";
            }
        }

        public string AuszahlungsartLeibrente
        {
            get
            {
                // Three list items cover the tax treatment of lifelong, immediate fixed-term and
                // deferred fixed-term annuities. The cited statutes and age limits are literal
                // text and are not tied to any calculation.
                return "<p>Wählen Sie hier aus, um welche Art der Rente es sich handelt.<ul><li>Lebenslange Renten werden nach dem Ertragsanteil § 22 Nr. 1 Satz 3 a EStG besteuert</li><li>Zeitlich befristete, sofort beginnenden Leibrenten kommen § 55 Abs. 2 EStDV (Einkommenssteuer-Durchführungsverordnung) zum tragen</li><li>Aufgeschobene, zeitlich befristete Leibrenten werden entweder nach dem Halbeinkünfteverfahren mit dem individuellen Steuersatz oder dem vollen Abgeltungssteuersatz besteuert (§ 20 Abs. 1 Nr. 6 EStG). Dies hängt von der Vertragslaufzeit (mindestens 12 Jahre) und dem Auszahlungsalter (60 Jahre bei Abschluss vor 2012 bzw. 62 Jahre danach) ab.</li></ul></p>";
            }
        }

        public string aktuellerWert
        {
            get
            {
                // Contains the character entity &#10;, a line feed, so the displayed text depends
                // on how the renderer treats that character inside a paragraph.
                return "<p>Der aktuelle Wert wird im Rahmen der Vermögensstrukturanalyse (VSA)&#10; berücksichtigt, um die Aufteilung nach Assetklassen vorzunehmen.</p>";
            }
        }

        public string GirokontoRueckkaufswert
        {
            get
            {
                // Sends negative balances (overdraft) to the loans tab, so this field is described
                // as holding a credit balance only.
                return "<p>Erfassen Sie hier das vorhandene Guthaben auf einem Girokonto. Befindet sich ein Girokonto im Minus (Dispo), tragen Sie diesen Wert unter dem Reiter Darlehen ein. Dort wird zum einen nach der Höhe des verfügbaren Dispositionskredites und zum anderen nach dem in Anspruch genommenen Dispositionskredit gefragt.</p>";
            }
        }
        

        public string RentengarantiezeitVorgabe
        {
            get
            {
                // Describes how long a pension passes to the surviving spouse, for example
                // lifelong for the statutory pension or the guarantee period of an annuity.
                return "<p>Erfassen Sie hier, für wie lange die Rente zum Todeszeitpunkt eines Ehepartners auf den Hinterbliebenen übergeht z .B. lebenslang für die gesetzliche Rente bzw. die jeweilige Garantiezeit bei einer Leibrente.</p>";
            }
        }

        public string Rentengarantiezeit
        {
            get
            {
                // Phrased as a yes/no question about whether the remaining guarantee period passes
                // on at 100 %.
                return "<p>Wird bei Vereinbarung einer Rentengarantiezeit die Rente bei Tod des Versicherten nach Rentenbeginn für die noch verbleibende Garantiezeit zu 100 % auf den Hinterbliebenen vererbt?</p>";
            }
        }

        public string VererbarerAnteil
        {
            get
            {
                // Describes the percentage range, where 0 % passes nothing on and 100 % passes on
                // the whole pension. It then gives the usual statutory rates of 55 % and 60 % and
                // the conditions under which the old rules apply. This is the longest text in the
                // class and mixes paragraphs, a line break, bold text and a list.
                return "<p>Geben Sie hier den prozentualen Anteil der Rente an, der auf den hinterbliebenen Ehegatten übergeht. 0 % = Es wird kein Betrag vererbt. 100 % = es wird die komplette Rente vererbt.</p><p>Gesetzliche Renten gehen üblicherweise mit (55 % bzw. 60 %) lebenslang auf den hinterbliebenen Ehegatten über. Der genaue Anteil ergibt sich aus dem alten Recht (60 %) oder dem neuen Recht (55 %).</p><p><b>Hinweis zum alten Recht</b><br>Zu Anfang des Jahres 2002 wurde das Recht für Hinterbliebenenrenten und die Anrechnung von eigenem Einkommen geändert (§ 46 SGB VI). Unter besonderen Voraussetzungen gilt weiterhin das „alte Recht“. Dies ist der Fall wenn:<ul><li>der Ehepartner vor dem 01.01.2002 verstorben ist</li><li>der Ehepartner nach dem 31.12.2001 verstorben ist, die Hochzeit vor dem 01.01.2002 stattfand und mindestens ein Ehepartner vor dem 02.01.1962 geboren wurde</li></ul></p>";
            }
        }

        public string Versicherungsbeginn
        {
            get
            {
                // Returned without a paragraph element, unlike most texts above, so it appears
                // unwrapped wherever it is inserted.
                return "Tragen Sie hier das Datum ein, an dem der erste und der letzte Beitrag gezahlt wird.";
            }
        }

        public string Versicherungsende
        {
            get
            {
                // Like Versicherungsbeginn, this is plain text with no HTML wrapper.
                return "Tragen Sie hier das Datum ein, an dem der Vertrag zur Auszahlung kommt.";
            }
        }
    }
}
