/*
 * Collects the series of a line or area chart together with chart-wide settings, and relays values
 * to listeners. SetDaxValue and SetCostAValue raise the two events, whose subscribers are kept in
 * private delegates. Turning on either extra graph through ZusatzDax or ZusatzUmlauf also turns on
 * HideDayInDate.
 */
using Finanzplaner;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;

namespace Steuerelemente
{
    public sealed class LineAreaChartModel : ChartModel
    {
        private bool   _ZusatzDax  = false;
        private bool   _ZusatzUmlauf = false;
        private string _DaxBindingString = "";
        /// <summary>
        /// Handlers receive two dates with their two values, a visibility flag and an alternate
        /// index, passed through from SetDaxValue.
        /// </summary>
        public delegate void DaxValueChanged(DateTime dt1, DateTime dt2, double value1, double value2, bool IsVisible, int alternateIndex);
        public delegate void CostAValueChanged(double m1, double m2, double m3, double m4, double m5);
        public List<DaxToolTip> DaxToolTips { get; set; } 
        private DaxValueChanged      onDaxValueChanged;
        private CostAValueChanged    onCostAValueChanged;

        /// <summary>
        /// The custom accessors forward subscriptions to the private delegate, so only this class
        /// can raise it, through SetDaxValue.
        /// </summary>
        public event DaxValueChanged onDaxChangeValue
        {
            add
            {
                onDaxValueChanged += value;
            }
            remove
            {
                onDaxValueChanged -= value;
            }
        }

        public event CostAValueChanged onCastAChangeValue
        {
            add
            {
                onCostAValueChanged += value;
            }
            remove
            {
                onCostAValueChanged -= value;
            }
        }

        /// <summary>
        /// Both constructors start SelectedJahr at -1 and Minimum at 0. The given list is stored by
        /// reference and is not copied.
        /// </summary>
        public LineAreaChartModel(List<LineAreaChartItem> list)
        {
            Minimum = 0;
            LineList = list;
            SelectedJahr = -1;
        }
        public LineAreaChartModel()
        {
            Minimum = 0;
            LineList = new List<LineAreaChartItem>();
            SelectedJahr = -1;
        }
        public void Add(LineAreaChartItem item)
        {
            LineList.Add(item);
        }



        public List<LineAreaChartItem> LineList { get; set; }
        public string TooltipFormat { get; set; }
        public double Minimum { get; set; }

        public List<string> ToolTipListe { get; set; } 

        public string DaxBindingString
        {
            get
            {
                return _DaxBindingString;
            }
            set
            {
                // Any non-empty string switches ZusatzDax on. Assigning an empty string later does
                // not switch it off again.
                _DaxBindingString = value;
                if (value != "")
                    ZusatzDax = true;
            }
        }
        public bool HideDayInDate { get; set; }
        public bool LinesEndByZero { get; set; }

        /// <summary>
        /// Zusätzliche Graphen  Aufrufen
        /// </summary>
        public bool ZusatzDax
        {
            get
            {
                return _ZusatzDax;
            }
            set
            {
                // HideDayInDate is set to true on every assignment, even when the assigned value
                // is false, and it is not reset here.
                HideDayInDate = true;
                _ZusatzDax = value;
            }
        }
        public bool ZusatzUmlauf
        {
            get
            {
                return _ZusatzUmlauf;
            }
            set
            {
                HideDayInDate = true;
                _ZusatzUmlauf = value;
            }
        }
        public bool ZusatzKaufkraft { get; set; }
        public bool VerwendeToolTipListe { get; set; }
        public bool RightXAchse { get; set; }

        public int StartJahr { get; set; }
        

        public int SelectedJahr { get; set; }
        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise each handler receives the
        /// arguments unchanged.
        /// </summary>
        public void SetDaxValue(DateTime dt1,DateTime dt2, double value1, double value2,bool isVisible,int alternateIndex)
        {
            onDaxValueChanged?.Invoke(dt1, dt2, value1, value2,isVisible, alternateIndex);
        }

        public void SetCostAValue(double m1,double m2,double m3,double m4,double m5)
        {
            onCostAValueChanged?.Invoke(m1,m2,m3,m4,m5);
        }
    }

    public sealed class DaxToolTip
    {
        /// <summary>
        /// Note the parameter order: the Y offset comes before the X offset. So DaxToolTip(t, c, d,
        /// 5) sets Ydiff to 5 and leaves Xdiff at 0.
        /// </summary>
        public DaxToolTip(string t, string c,DateTime x_Date, double _Ydiff = 0,  double _Xdiff = 0)
        {
            Titel = t;
            Content = c;
            xDate = x_Date;
            Xdiff = _Xdiff;
            Ydiff = _Ydiff;
        }

        public string Titel { get; set; }
        public string Content { get; set; }
        public double Xdiff { get; set; }
        public double Ydiff { get; set; }
        public DateTime xDate { get; set; }

    }

}
