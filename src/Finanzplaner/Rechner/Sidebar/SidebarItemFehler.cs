using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner.Sidebar
{
    /// <summary>
    /// One entry of the sidebar's error and warning list: what is wrong (Text, Typ) and where the
    /// user fixes it (sidebar element, tab, sub tab, frame, view and the object concerned).
    /// </summary>
    public class SidebarItemFehler
    {
        public eSidebarEintrag Typ { get; set; }
        public string SidebarElement { get; set; }
        public string Text { get; set; }
        public int Tab { get; set; }
        public string TabName { get; set; }
        public int SubTab { get; set; }
        public string Rahmen { get; set; }
        public string View { get; set; }
        public int ObjectID { get; set; }

        /// <summary>
        /// FP24ID of the list entry the message is about, so the view can select it.
        /// </summary>
        public string ObjectFP24ID { get; set; }

        public SidebarItemFehler DeepCopy()
        {
            return (SidebarItemFehler)this.MemberwiseClone();
        }
    }
}
