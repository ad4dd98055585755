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
	public class Adresse {
		
		private int adresse_idField;
		
		private string strasseField;
		
		private string hausnummerField;
		
		private string plzField;
		
		private string ortField;
		
		private int bundesland_idField;
		
		public int adresse_id {
			get {
				return this.adresse_idField;
			}
			set {
				this.adresse_idField = value;
			}
		}
		
		public string strasse {
			get {
				return this.strasseField;
			}
			set {
				this.strasseField = value;
			}
		}
		
		public string hausnummer {
			get {
				return this.hausnummerField;
			}
			set {
				this.hausnummerField = value;
			}
		}
		
		public string plz {
			get {
				return this.plzField;
			}
			set {
				this.plzField = value;
			}
		}
		
		public string ort {
			get {
				return this.ortField;
			}
			set {
				this.ortField = value;
			}
		}
		
		public int bundesland_id {
			get {
				return this.bundesland_idField;
			}
			set {
				this.bundesland_idField = value;
			}
		}
	}
}
