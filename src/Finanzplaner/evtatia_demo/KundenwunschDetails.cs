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
	public class KundenwunschDetails {
		
		private int kundenwunsch_idField;
		
		private int merkmal_idField;
		
		private int produkt_idField;

		private string wertField;

		private string bezeichnungField;

		private string pkv_variableField;
		
		private string infoField;
		
		private int datentyp_idField;
		
		private string property_nameField;
		
		public int kundenwunsch_id {
			get {
				return this.kundenwunsch_idField;
			}
			set {
				this.kundenwunsch_idField = value;
			}
		}
		
		public int merkmal_id {
			get {
				return this.merkmal_idField;
			}
			set {
				this.merkmal_idField = value;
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
		
		public string wert {
			get {
				return this.wertField;
			}
			set {
				this.wertField = value;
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
		
		public string pkv_variable {
			get {
				return this.pkv_variableField;
			}
			set {
				this.pkv_variableField = value;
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
		
		public int datentyp_id {
			get {
				return this.datentyp_idField;
			}
			set {
				this.datentyp_idField = value;
			}
		}
		
		public string property_name {
			get {
				return this.property_nameField;
			}
			set {
				this.property_nameField = value;
			}
		}
	}
}
