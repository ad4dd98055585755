/*
 * Describes one sidebar error entry: its type, element and text, plus the tab, sub-tab, frame,
 * view and object id it points to. All of these are copied from the core sidebar item.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SidebarItemFehler
    {
        public Finanzplaner.Allgemein.eSidebarEintrag Typ;
        public String SidebarElement;
        public String Text;
        public Int32 Tab;
        public String TabName;
        public Int32 SubTab;
        public String Rahmen;
        public String View;
        public Int32 ObjectID;

        /// <summary>
        /// Copies all nine fields. SonstigeVersicherungErgebnis calls this once for each entry when
        /// it rebuilds FehlerListe.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Sidebar.SidebarItemFehler f)
        {
            this.Typ = f.Typ;
            this.SidebarElement = f.SidebarElement;
            this.Text = f.Text;
            this.Tab = f.Tab;
            this.TabName = f.TabName;
            this.SubTab = f.SubTab;
            this.Rahmen = f.Rahmen;
            this.View = f.View;
            this.ObjectID = f.ObjectID;
        }
    }
}
