/*
 * Holds an assignment text and a list of sidebar error items for display, with the list created
 * empty when the object is built.
 */
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using System.Collections.Generic;

namespace Finanzplaner;

public sealed class AusgabeErgebnisse : ViewModelBase {
	private System.Collections.Generic.List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler> fehlerListe;
	/// <summary>
	/// Because the list starts empty, readers of FehlerListe get no null unless a caller assigns
	/// one through the setter.
	/// </summary>
	public AusgabeErgebnisse() => this.FehlerListe = new List<SidebarItemFehler>();

	public string ZuordnungText {
		get => this.zuordnungText;
		set {
			if (this.zuordnungText != value) {
				this.zuordnungText = value;
			}
		}
	}
	private string zuordnungText;

	public List<SidebarItemFehler> FehlerListe { 
		get => fehlerListe; 
		set => fehlerListe = value; 
	}
}
