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
	public class Dokument {
		
		private int user_idField;
		
		private int dokument_idField;
		
		private int kundenwunsch_idField;
		
		private int produkt_idField;
		
		private string dokumenttypField;
		
		private string dateitypField;
		
		private string content_base64Field;
		
		private System.DateTime createdField;
		
		public int user_id {
			get {
				return this.user_idField;
			}
			set {
				this.user_idField = value;
			}
		}
		
		public int dokument_id {
			get {
				return this.dokument_idField;
			}
			set {
				this.dokument_idField = value;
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
		
		public string dokumenttyp {
			get {
				return this.dokumenttypField;
			}
			set {
				this.dokumenttypField = value;
			}
		}
		
		public string dateityp {
			get {
				return this.dateitypField;
			}
			set {
				this.dateitypField = value;
			}
		}
		
		public string content_base64 {
			get {
				return this.content_base64Field;
			}
			set {
				this.content_base64Field = value;
			}
		}
		
		public System.DateTime created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}
	}
}
