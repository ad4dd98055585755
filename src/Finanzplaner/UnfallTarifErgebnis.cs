/*
 * Holds a tariff curve made of 100 Stufe/Wert points, plus 25 rows that each hold four
 * Stufe/Wert/Color sets, an optional chart description and fixed help texts for the input fields.
 * UnfallTarifWert is one point of the curve. UnfallTarifWert8 is one row, and its TTTWert
 * properties build an explanatory text for each of its four sets.
 */
using System.Collections.Generic;
using Finanzplaner.Ressourcen;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner
{
    public sealed class UnfallTarifErgebnis
    {
        /// <summary>
        /// Werte gets 100 points with Stufe 1 to 100 and Wert equal to Stufe, so the 40th entry is
        /// Stufe 40, Wert 40, a straight line as the starting curve. Werte8 gets 25 rows, room for
        /// 100 pairs, but their fields keep their default values here.
        /// </summary>
        public UnfallTarifErgebnis()
        {
            Werte = new List<UnfallTarifWert>();
            for (int i = 1; i < 101; i++)
            {
                Werte.Add(new UnfallTarifWert(i,i));
            }

            Werte8 = new List<UnfallTarifWert8>();
            for (int i = 0; i < 25; i++)
            {
                Werte8.Add(new UnfallTarifWert8());
            }
        }


        /// <summary>
        /// Not set by the constructor; it stays unassigned until a caller provides a chart.
        /// </summary>
        Allgemein.Charts.BarChartDescription _Diagramm;
        public Allgemein.Charts.BarChartDescription Diagramm
        {
            get { return _Diagramm; }
            set { _Diagramm = value; }
        }
        /// <summary>
        /// The help texts are constant, and \r\n splits them into separate lines.
        /// </summary>
        public string HinweisJe
        {
            get
            {
                return "Sofern die Leistung nicht bei jeder Erhöhung des Invaliditätsgrades, sondern z. B. nur bei\r\n" +
                    "jedem 3. angepasst wird, können Sie dies hier erfassen. Der Verlauf entspricht dann einer\r\n" +
                    "Treppenform.";
            }
        }
        public string HinweisSchrittweite
        {
            get
            {
                return "Tragen Sie hier die Leistungserhöhung in % ein, die zwischen zwei Werten liegt.";
            }
        }
        public string HinweisBis
        {
            get
            {
                return "Tragen Sie hier ein bis zu welchem Invaliditätsgrad die vorgegebene\r\nSchrittweite angewendet werden soll.";
            }
        }
        public string HinweisMehrleistung
        {
            get
            {
                return "Sofern es sich um einen Tarif mit Mehrleistung handelt kann hier angegeben werden,\r\n" +
                "wie hoch die Mehrleistung auf den letzten Wert (bis) angerechnet werden soll.\r\n\r\nBsp.:\r\n" +
                "Schrittweite 1%, bis 50% Mehrleistung 50% ergibt: 25% + (50 – 25) x 1% + 50% = 100%";
            }
        }
        string _Beschreibung;
        public string Beschreibung 
        {
            get { return _Beschreibung; }
            set { _Beschreibung = value; }
        }

        /// <summary>
        /// Indexed from 0, so after construction Werte[i] holds Stufe i + 1.
        /// </summary>
        public List<UnfallTarifWert> Werte;

        List<UnfallTarifWert8> _Werte8; 
        public List<UnfallTarifWert8> Werte8
        {
            get { return _Werte8; }
            set { _Werte8 = value; }
        }
    }

    /// <summary>
    /// One Stufe/Wert point with a colour. The constructor takes Wert as a double, so fractional
    /// values are allowed even though Werte starts with whole numbers.
    /// </summary>
    public sealed class UnfallTarifWert
    {
        public UnfallTarifWert(int _stufe, double _wert)
        {
            Stufe = _stufe;
            Wert = _wert;
        }
        public int Stufe;
        public double Wert;
        fpColor _Color;
        public fpColor Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
    }
    /// <summary>
    /// One row with four independent Stufe/Wert/Color sets numbered 1 to 4. The empty constructor
    /// leaves every Stufe and Wert at 0.
    /// </summary>
    public sealed class UnfallTarifWert8
    {
        public UnfallTarifWert8()
        {
        }

        int _Stufe1;
        public int Stufe1
        {
            get { return _Stufe1; }
            set { _Stufe1 = value; }
        }
        double _Wert1;
        public double Wert1
        {
            get { return _Wert1; }
            set { _Wert1 = value; }
        }

        /// <summary>
        /// Wert is a percentage of the base sum. For stufe 50 and wert 30, the example payout is
        /// 100000 × 30 × 0.01 = 30000 €. wert.ToString() follows the current culture.
        /// </summary>
        string _TTTWert(int stufe, double wert)
        {
            // With Stufe 20 and Wert 0, the text names a 0% payout and an example amount of zero.
            // The 100000 base is fixed in this text, not taken from any contract.
            return "Bei einer Invalidität von " + stufe.ToString() + "% wird gem. Tarif eine Leistung von " + wert.ToString() + "% gezahlt.\r\n" +
            "Bei einer Invaliditätsgrundsumme von 100.000 € wären dies dann z .B. " + (100000.0 * wert * .01).toEuroStringOhneCents(false, false)+ ".";
        }
        /// <summary>
        /// Each TTTWert is rebuilt from its pair on every read, so it always reflects the current
        /// Stufe and Wert. This class raises no change notification.
        /// </summary>
        public string TTTWert1
        {
            get { return _TTTWert(Stufe1, Wert1); }
        }
        public string TTTWert2
        {
            get { return _TTTWert(Stufe2, Wert2); }
        }
        public string TTTWert3
        {
            get { return _TTTWert(Stufe3, Wert3); }
        }
        public string TTTWert4
        {
            get { return _TTTWert(Stufe4, Wert4); }
        }
        int _Stufe2;
        public int Stufe2
        {
            get { return _Stufe2; }
            set { _Stufe2 = value; }
        }
        double _Wert2;
        public double Wert2
        {
            get { return _Wert2; }
            set { _Wert2 = value; }
        }
        int _Stufe3;
        public int Stufe3
        {
            get { return _Stufe3; }
            set { _Stufe3 = value; }
        }
        double _Wert3;
        public double Wert3
        {
            get { return _Wert3; }
            set { _Wert3 = value; }
        }
        int _Stufe4;
        public int Stufe4
        {
            get { return _Stufe4; }
            set { _Stufe4 = value; }
        }
        double _Wert4;
        public double Wert4
        {
            get { return _Wert4; }
            set { _Wert4 = value; }
        }
        fpColor _Color1;
        public fpColor Color1
        {
            get { return _Color1; }
            set { _Color1 = value; }
        }
        fpColor _Color2;
        public fpColor Color2
        {
            get { return _Color2; }
            set { _Color2 = value; }
        }
        fpColor _Color3;
        public fpColor Color3
        {
            get { return _Color3; }
            set { _Color3 = value; }
        }
        fpColor _Color4;
        public fpColor Color4
        {
            get { return _Color4; }
            set { _Color4 = value; }
        }
    }
}
