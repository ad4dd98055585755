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
	public class kundenwunschMitDokument : Kundenwunsch {
		
		private int[] arrDokumentIdsField;
		
		public int[] arrDokumentIds {
			get {
				return this.arrDokumentIdsField;
			}
			set {
				this.arrDokumentIdsField = value;
			}
		}
	}
}
