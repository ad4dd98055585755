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
	public class Login {
		
		private string login_nameField;
		
		private string login_passwortField;
		
		private string login_statusField;
		
		private int gruppe_idField;
		
		private int untergruppe_idField;
		
		private int produkt_idField;
		
		private int user_idField;
		
		public string login_name {
			get {
				return this.login_nameField;
			}
			set {
				this.login_nameField = value;
			}
		}
		
		public string login_passwort {
			get {
				return this.login_passwortField;
			}
			set {
				this.login_passwortField = value;
			}
		}
		
		public string login_status {
			get {
				return this.login_statusField;
			}
			set {
				this.login_statusField = value;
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
		
		public int untergruppe_id {
			get {
				return this.untergruppe_idField;
			}
			set {
				this.untergruppe_idField = value;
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
	}
}
