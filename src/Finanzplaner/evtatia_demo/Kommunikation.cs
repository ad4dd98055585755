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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://ws.evtatia-server.de/PersistenzService")]
	public class Kommunikation
	{

		private int kommunikation_idField;

		private string emailField;

		private string tel1Field;

		private string tel2Field;

		private string faxField;

		public int kommunikation_id
		{
			get
			{
				return this.kommunikation_idField;
			}
			set
			{
				this.kommunikation_idField = value;
			}
		}

		public string email
		{
			get
			{
				return this.emailField;
			}
			set
			{
				this.emailField = value;
			}
		}

		public string tel1
		{
			get
			{
				return this.tel1Field;
			}
			set
			{
				this.tel1Field = value;
			}
		}

		public string tel2
		{
			get
			{
				return this.tel2Field;
			}
			set
			{
				this.tel2Field = value;
			}
		}

		public string fax
		{
			get
			{
				return this.faxField;
			}
			set
			{
				this.faxField = value;
			}
		}
	}
}
