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
	public class person {
		
		private int user_kunde_idField;
		
		private int personen_idField;
		
		private int knz_haushaltsoberhauptField;
		
		private string login_nameField;
		
		private int user_idField;
		
		private string session_idField;
		
		private int knz_tempField;
		
		private int knz_leadField;
		
		private int anrede_idField;
		
		private string titelField;
		
		private string vornameField;
		
		private string nachnameField;
		
		private string tel2Field;
		
		private string emailField;
		
		private string faxField;
		
		private string strasseField;
		
		private string ortField;
		
		private string plzField;
		
		private string tel1Field;
		
		private string bemerkungField;
		
		private int berufsstatus_idField;
		
		private string berufField;
		
		private string firmaField;
		
		private decimal jahresbruttoeinkommenField;
		
		private decimal jahresnettoeinkommenField;
		
		private decimal gehaelteranzahlField;
		
		private int kinderanzahlField;
		
		private System.DateTime geburtstagField;
		
		private int knz_mannField;
		
		private int knz_verheiratetField;
		
		private System.DateTime angelegt_amField;
		
		private System.DateTime geaendert_amField;
		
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
		
		public int knz_haushaltsoberhaupt {
			get {
				return this.knz_haushaltsoberhauptField;
			}
			set {
				this.knz_haushaltsoberhauptField = value;
			}
		}
		
		public string login_name {
			get {
				return this.login_nameField;
			}
			set {
				this.login_nameField = value;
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
		
		public string session_id {
			get {
				return this.session_idField;
			}
			set {
				this.session_idField = value;
			}
		}
		
		public int knz_temp {
			get {
				return this.knz_tempField;
			}
			set {
				this.knz_tempField = value;
			}
		}
		
		public int knz_lead {
			get {
				return this.knz_leadField;
			}
			set {
				this.knz_leadField = value;
			}
		}
		
		public int anrede_id {
			get {
				return this.anrede_idField;
			}
			set {
				this.anrede_idField = value;
			}
		}
		
		public string titel {
			get {
				return this.titelField;
			}
			set {
				this.titelField = value;
			}
		}
		
		public string vorname {
			get {
				return this.vornameField;
			}
			set {
				this.vornameField = value;
			}
		}
		
		public string nachname {
			get {
				return this.nachnameField;
			}
			set {
				this.nachnameField = value;
			}
		}
		
		public string tel2 {
			get {
				return this.tel2Field;
			}
			set {
				this.tel2Field = value;
			}
		}
		
		public string email {
			get {
				return this.emailField;
			}
			set {
				this.emailField = value;
			}
		}
		
		public string fax {
			get {
				return this.faxField;
			}
			set {
				this.faxField = value;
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
		
		public string ort {
			get {
				return this.ortField;
			}
			set {
				this.ortField = value;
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
		
		public string tel1 {
			get {
				return this.tel1Field;
			}
			set {
				this.tel1Field = value;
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
		
		public int berufsstatus_id {
			get {
				return this.berufsstatus_idField;
			}
			set {
				this.berufsstatus_idField = value;
			}
		}
		
		public string beruf {
			get {
				return this.berufField;
			}
			set {
				this.berufField = value;
			}
		}
		
		public string firma {
			get {
				return this.firmaField;
			}
			set {
				this.firmaField = value;
			}
		}
		
		public decimal jahresbruttoeinkommen {
			get {
				return this.jahresbruttoeinkommenField;
			}
			set {
				this.jahresbruttoeinkommenField = value;
			}
		}
		
		public decimal jahresnettoeinkommen {
			get {
				return this.jahresnettoeinkommenField;
			}
			set {
				this.jahresnettoeinkommenField = value;
			}
		}
		
		public decimal gehaelteranzahl {
			get {
				return this.gehaelteranzahlField;
			}
			set {
				this.gehaelteranzahlField = value;
			}
		}
		
		public int kinderanzahl {
			get {
				return this.kinderanzahlField;
			}
			set {
				this.kinderanzahlField = value;
			}
		}
		
		public System.DateTime geburtstag {
			get {
				return this.geburtstagField;
			}
			set {
				this.geburtstagField = value;
			}
		}
		
		public int knz_mann {
			get {
				return this.knz_mannField;
			}
			set {
				this.knz_mannField = value;
			}
		}
		
		public int knz_verheiratet {
			get {
				return this.knz_verheiratetField;
			}
			set {
				this.knz_verheiratetField = value;
			}
		}
		
		public System.DateTime angelegt_am {
			get {
				return this.angelegt_amField;
			}
			set {
				this.angelegt_amField = value;
			}
		}
		
		public System.DateTime geaendert_am {
			get {
				return this.geaendert_amField;
			}
			set {
				this.geaendert_amField = value;
			}
		}
	}
}
