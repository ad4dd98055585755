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
	public class KundePerson {
		
		private int user_kunde_idField;
		
		private int knz_haushaltsoberhauptField;
		
		private int personen_idField;
		
		private int anrede_idField;
		
		private int berufsstatus_idField;
		
		private string vornameField;
		
		private string nachnameField;
		
		private string firmaField;
		
		private string bemerkungField;
		
		private string titelField;
		
		private string berufField;
		
		private System.DateTime geburtstagField;
		
		private System.DateTime angelegt_amField;
		
		private System.DateTime geaendert_amField;
		
		private decimal jahresbruttoeinkommenField;
		
		private decimal jahresnettoeinkommenField;
		
		private decimal gehaelteranzahlField;
		
		private int knz_mannField;
		
		private int knz_verheiratetField;
		
		private int has_kundenwunschField;
		
		private Adresse adresseField;
		
		private Kommunikation kommunikationField;
		
		private int satz_idField;
		
		private int anzahl_kinderField;
		
		private string nameInternField;

		private string idsInternField;
		
		public int user_kunde_id {
			get {
				return this.user_kunde_idField;
			}
			set {
				this.user_kunde_idField = value;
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
		
		public int personen_id {
			get {
				return this.personen_idField;
			}
			set {
				this.personen_idField = value;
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
		
		public int berufsstatus_id {
			get {
				return this.berufsstatus_idField;
			}
			set {
				this.berufsstatus_idField = value;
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
		
		public string firma {
			get {
				return this.firmaField;
			}
			set {
				this.firmaField = value;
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
		
		public string titel {
			get {
				return this.titelField;
			}
			set {
				this.titelField = value;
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
		
		public System.DateTime geburtstag {
			get {
				return this.geburtstagField;
			}
			set {
				this.geburtstagField = value;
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
		
		public int has_kundenwunsch {
			get {
				return this.has_kundenwunschField;
			}
			set {
				this.has_kundenwunschField = value;
			}
		}
		
		public Adresse adresse {
			get {
				return this.adresseField;
			}
			set {
				this.adresseField = value;
			}
		}
		
		public Kommunikation kommunikation {
			get {
				return this.kommunikationField;
			}
			set {
				this.kommunikationField = value;
			}
		}
		
		public int satz_id {
			get {
				return this.satz_idField;
			}
			set {
				this.satz_idField = value;
			}
		}
		
		public int anzahl_kinder {
			get {
				return this.anzahl_kinderField;
			}
			set {
				this.anzahl_kinderField = value;
			}
		}
		
		public string NameIntern {
			get {
				return this.nameInternField;
			}
			set {
				this.nameInternField = value;
			}
		}
		
		public string IdsIntern {
			get {
				return this.idsInternField;
			}
			set {
				this.idsInternField = value;
			}
		}
	}
}
