using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Finanzplaner.evtatia_demo
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.de/PersistenzService")]
	public class Wiedervorlage {
		
		private int wiedervorlage_idField;
		
		private string bezeichnungField;
		
		private int aenderungs_user_idField;
		
		private int knz_verfuegbarField;
		
		private int wiedervorlage_status_idField;
		
		private int wiedervorlage_kategorie_idField;
		
		private int user_idField;
		
		private int zustaendig_idField;
		
		private int user_kunde_idField;

		private int personen_idField;

		private int kundenwunsch_idField;
		
		private int produkt_idField;
		
		private System.DateTime faelligkeitField;
		
		private System.DateTime faelligkeit_bisField;
		
		private string zeitField;

	    private string zeit_bisField;
		
		private string prioritaetField;
		
		private string infoField;
		
		private string sparteField;
		
		public int wiedervorlage_id {
			get {
				return this.wiedervorlage_idField;
			}
			set {
				this.wiedervorlage_idField = value;
			}
		}
		
		public string bezeichnung {
			get {
				return this.bezeichnungField;
			}
			set {
				this.bezeichnungField = value;
			}
		}
		
		public int aenderungs_user_id {
			get {
				return this.aenderungs_user_idField;
			}
			set {
				this.aenderungs_user_idField = value;
			}
		}
		
		public int knz_verfuegbar {
			get {
				return this.knz_verfuegbarField;
			}
			set {
				this.knz_verfuegbarField = value;
			}
		}
		
		public int wiedervorlage_status_id {
			get {
				return this.wiedervorlage_status_idField;
			}
			set {
				this.wiedervorlage_status_idField = value;
			}
		}
		
		public int wiedervorlage_kategorie_id {
			get {
				return this.wiedervorlage_kategorie_idField;
			}
			set {
				this.wiedervorlage_kategorie_idField = value;
			}
		}
		
		public int user_id {
			get {
				return this.user_idField;
			}
			set {
				this.user_idField = value;
			}
		}
		
		public int zustaendig_id {
			get {
				return this.zustaendig_idField;
			}
			set {
				this.zustaendig_idField = value;
			}
		}
		
		public int user_kunde_id {
			get {
				return this.user_kunde_idField;
			}
			set {
				this.user_kunde_idField = value;
			}
		}

		public int personen_id {
			get {
				return this.personen_idField;
			}
			set {
				this.personen_idField = value;
			}
		}
		
		public int kundenwunsch_id {
			get {
				return this.kundenwunsch_idField;
			}
			set {
				this.kundenwunsch_idField = value;
			}
		}
		
		public int produkt_id {
			get {
				return this.produkt_idField;
			}
			set {
				this.produkt_idField = value;
			}
		}
		
		public System.DateTime faelligkeit {
			get {
				return this.faelligkeitField;
			}
			set {
				this.faelligkeitField = value;
			}
		}
		
		public System.DateTime faelligkeit_bis {
			get {
				return this.faelligkeit_bisField;
			}
			set {
				this.faelligkeit_bisField = value;
			}
		}
		
		public string zeit {
			get {
				return this.zeitField;
			}
			set {
				this.zeitField = value;
			}
		}
		
		public string zeit_bis {
			get {
				return this.zeit_bisField;
			}
			set {
				this.zeit_bisField = value;
			}
		}
		
		public string prioritaet {
			get {
				return this.prioritaetField;
			}
			set {
				this.prioritaetField = value;
			}
		}
		
		public string info {
			get {
				return this.infoField;
			}
			set {
				this.infoField = value;
			}
		}
		
		public string sparte {
			get {
				return this.sparteField;
			}
			set {
				this.sparteField = value;
			}
		}
	}
}
