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
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(kundenwunschMitDokument))]
	public class Kundenwunsch {
		
		private int kundenwunsch_idField;
		
		private int produkt_idField;
		
		private int user_idField;
		
		private int user_kunde_idField;
		
		private int personen_idField;
		
		private int gruppe_idField;
		
		private string bezeichnungField;
		
		private int knz_anonymField;
		
		private string bemerkungField;
		
		private System.DateTime datumField;
		
		private bool knz_tempField;
		
		private bool knz_nichtsichtbarField;
		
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
		
		public int user_id {
			get {
				return this.user_idField;
			}
			set {
				this.user_idField = value;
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
		
		public int gruppe_id {
			get {
				return this.gruppe_idField;
			}
			set {
				this.gruppe_idField = value;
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
		
		public int knz_anonym {
			get {
				return this.knz_anonymField;
			}
			set {
				this.knz_anonymField = value;
			}
		}
		
		public string bemerkung {
			get {
				return this.bemerkungField;
			}
			set {
				this.bemerkungField = value;
			}
		}
		
		public System.DateTime datum {
			get {
				return this.datumField;
			}
			set {
				this.datumField = value;
			}
		}
		
		public bool knz_temp {
			get {
				return this.knz_tempField;
			}
			set {
				this.knz_tempField = value;
			}
		}
		
		public bool knz_nichtsichtbar {
			get {
				return this.knz_nichtsichtbarField;
			}
			set {
				this.knz_nichtsichtbarField = value;
			}
		}
	}
}
