/*
 * Defines the data behind the main window's options and its grouped tool lists.
 * OptionsMainwindow's constructor fills in display defaults and builds five named Block groups of
 * Blockitem entries, all switched on. Because a block's name and list are private, Block.Add is
 * how items reach a block from outside. Tool is a separate entry type: its Aktiv setter reports
 * changes, and its Sort1/Sort2 fields decide ordering through IComparable. Most members carry the
 * XMLParser attribute, and every class has a parameterless constructor.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Data
{
    public sealed class Block : ViewModelBase
    {
        /// <summary>
        /// The items list is always created, so Add never meets a null list.
        /// </summary>
        public Block(string name_)
        {
            items = new List<Blockitem>();
            name = name_;
        }
        /// <summary>
        /// Leaves name null but still creates the items list.
        /// </summary>
        public Block()
        {
            items = new List<Blockitem>();
        }
        /// <summary>
        /// Both properties are private; from outside, items can only be appended through Add.
        /// </summary>
        [XMLParser(0)]
        string name { get; set; }
        [XMLParser(0)]
        List<Blockitem> items { get; set; }
        /// <summary>
        /// Appends a new entry at the end, keeping insertion order; duplicate names are not
        /// checked, and aktiv defaults to true.
        /// </summary>
        public void Add(string name, bool aktiv = true)
        {
            items.Add(new Blockitem(name, aktiv));
        }
    }
    public sealed class Blockitem : ViewModelBase
    {
        /// <summary>
        /// Leaves name null and Aktiv false.
        /// </summary>
        public Blockitem() { }
        public Blockitem(string name_, bool aktiv_)
        {
            name = name_;
            Aktiv = aktiv_;
        }
        [XMLParser(0)]
        public string name { get; set; }
        /// <summary>
        /// Plain auto-property: unlike Tool.Aktiv, changing it raises no change notification.
        /// </summary>
        [XMLParser(0)]
        public bool Aktiv { get; set; }
    }

    public sealed class OptionsMainwindow : ViewModelBase
    {
        /// <summary>
        /// Sets the defaults for a new options object: logo, frame, background image and both
        /// interface switches on, main menu not hidden, tooltips shown. MenuImage is not set and
        /// stays false.
        /// </summary>
        public OptionsMainwindow()
        {
            this.LogoAnzeigen = true;
            this.LogoRahmen = true;
            this.HintergrundbildAnzeigen = true;
            this.Fipo24Logo = true;
            this.HideMainMenu = false;
            this.ToolTipVisibility = eToolTipOption.show;
            this.ZeigeSchnittstelleA = true;
            this.ZeigeSchnittstelleB = true;
            //hier die gruppen der tools bestimmen
            this.Tools = new List<Block>();
            // Builds five groups with 10, 11, 8, 10 and 6 entries, all added as active, then
            // appends them to Tools as A1 to A5, so list order follows these lines.
            Block A1 = new Block("BlockA");
            Block A2 = new Block("BlockB");
            Block A3 = new Block("BlockC");
            Block A4 = new Block("BlockD");
            Block A5 = new Block("BlockE");
            A1.Add("Versorgungsstatus", true);
            A1.Add("Ruhestandsplanung", true);
            A1.Add("Anforderungsprofil", true);
            A1.Add("BedarfUndLiquiditaet", true);
            A1.Add("RiesterRechner", true);
            A1.Add("BasisrenteRechner", true);
            A1.Add("Gehaltsrechner", true);
            A1.Add("AgStKostenFLVvsFonds", true);
            A1.Add("LVRechner", true);
            A1.Add("VermoegensStrukturAnalyse", true);
            A2.Add("NettoRentenRechner", true);
            A2.Add("Einkommensteuerrechner", true);
            A2.Add("Faktorverfahren", true);
            A2.Add("AltersrentenCheck", true);
            A2.Add("AltersrentenPrognose", true);
            A2.Add("PensionsRechner", true);
            A2.Add("Erwerbsminderungsrente", true);
            A2.Add("Hinterbliebendenrente", true);
            A2.Add("Krankentagegeldrechner", true);
            A2.Add("Pflegetagegeldrechner", true);
            A2.Add("UnfallRentenRechner", true);
            A3.Add("CostAverageEffekt", true);
            A3.Add("Inflationsrechner", true);
            A3.Add("MietenOderKaufen", true);
            A3.Add("Sparzielfinanzierung", true);
            A3.Add("LVQuickCheck", true);
            A3.Add("ErbschaftsteuerRechner", true);
            A3.Add("GewerbesteuerRechner", true);
            A3.Add("PKVvsGKV", true);
            A4.Add("Bevoelkerungspyramide", true);
            A4.Add("Rentenbesteuerung", true);
            A4.Add("SVRechengroessen", true);
            A4.Add("Bundesbesoldungstabellen", true);
            A4.Add("Lebenserwartung", true);
            A4.Add("Pfaendungsschutz", true);
            A4.Add("Produktuebersicht", true);
            A4.Add("HistorischeCharts", true);
            A4.Add("DAXGoldREXChart", true);
            A4.Add("Umlaufrendite", true);
            A5.Add("Multitool", true);
            A5.Add("Kapitalkonto", true);
            A5.Add("Finanzierungsrechner", true);
            A5.Add("Zinswaage", true);
            A5.Add("Vorfaelligkeitsrechner", true);
            A5.Add("Renditerechner", true);
            this.Tools.Add(A1);
            this.Tools.Add(A2);
            this.Tools.Add(A3);
            this.Tools.Add(A4);
            this.Tools.Add(A5);
        }
        /// <summary>
        /// The public setter replaces the whole group list, including the defaults built in the
        /// constructor.
        /// </summary>
        [XMLParser(0)]
        public List<Block> Tools { get; set; }
        [XMLParser(0)]
        public bool HideMainMenu { get; set; }
        [XMLParser(0)]
        public bool Fipo24Logo { get; set; }
        [XMLParser(0)]
        public bool LogoAnzeigen { get; set; }
        [XMLParser(0)]
        public bool LogoRahmen { get; set; }
        [XMLParser(0)]
        public bool HintergrundbildAnzeigen { get; set; }
        [XMLParser(0)]
        public bool MenuImage { get; set; }
        public bool ZeigeSchnittstelleA { get; set; }
        [XMLParser(0)]
        public bool ZeigeSchnittstelleB { get; set; }
        [XMLParser(0)]
        public eToolTipOption ToolTipVisibility { get; set; }
    }

    public sealed class Tool : ViewModelBase, IComparable
    {
        /// <summary>
        /// New tools start active; Sort1 and Sort2 stay 0 and both titles null.
        /// </summary>
        public Tool()
        {
            this._Aktiv = true;
        }
        public Tool(string menuTitel, string itemName, int sort1, int sort2)
        {
            this._Aktiv = true;
            this.MenuTitel = menuTitel;
            this.ItemName = itemName;
            this.Sort1 = sort1;
            this.Sort2 = sort2;
        }
        [XMLParser(0)]
        public string MenuTitel { get; set; }
        [XMLParser(0)]
        public string ItemName { get; set; }
        /// <summary>
        /// Public fields without the XMLParser attribute; CompareTo reads them to order tools.
        /// </summary>
        public int Sort1;
        public int Sort2;
        private bool _Aktiv;
        [XMLParser(0)]
        public bool Aktiv
        {
            get { return _Aktiv; }
            // Raises OnPropertyChanged only on an actual change, so assigning the current value
            // triggers no notification.
            set
            {
                if (value != _Aktiv)
                {
                    _Aktiv = value;
                    OnPropertyChanged("Aktiv");
                }
            }
        }
        /// <summary>
        /// Orders by Sort1 descending, then Sort2 ascending. Example: comparing this (1,5) with
        /// (2,0) returns 1, so this sorts after it; comparing (2,3) with (2,7) returns -1, so this
        /// sorts first. As an explicit implementation it is reached through the IComparable
        /// interface, for example by a default List&lt;Tool&gt;.Sort().
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            // A non-Tool argument throws InvalidCastException; null passes the cast and then
            // throws NullReferenceException on the next line.
            Tool a = (Tool)obj;
            if (a.Sort1 > Sort1)
                return 1;
            if (a.Sort1 < Sort1)
                return -1;
            if (a.Sort2 > Sort2)
                return -1;
            if (a.Sort2 < Sort2)
                return 1;
            return 0;
        }
    }
}
