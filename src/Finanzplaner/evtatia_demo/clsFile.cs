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
	public class clsFile {
		
		private byte[] oFiledataField;
		
		private string sFilenameField;
		
		private int iBerechnungsIDField;
		
		private int kundenwunsch_idField;
		
		private int produkt_idField;
		
		private int nDkmntTypIDField;
		
		private int antragsnummer_idField;
		
		private int nKnzTmpField;
		
		private System.DateTime dCreatedField;
		
		private string sSessionIDField;
		
		private int nDokumentIDField;
		
		private int nUserKundeIDField;
		
		private int nPersonenIDField;
		
		private int nSubProduktIDField;

        private bool isEAntragField;

        private bool isAntragEingereichtField;


        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[] oFiledata {
			get {
				return this.oFiledataField;
			}
			set {
				this.oFiledataField = value;
			}
		}
		
		public string sFilename {
			get {
				return this.sFilenameField;
			}
			set {
				this.sFilenameField = value;
			}
		}
		
		public int iBerechnungsID {
			get {
				return this.iBerechnungsIDField;
			}
			set {
				this.iBerechnungsIDField = value;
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
		
		public int nDkmntTypID {
			get {
				return this.nDkmntTypIDField;
			}
			set {
				this.nDkmntTypIDField = value;
			}
		}
		
		public int antragsnummer_id {
			get {
				return this.antragsnummer_idField;
			}
			set {
				this.antragsnummer_idField = value;
			}
		}
		
		public int nKnzTmp {
			get {
				return this.nKnzTmpField;
			}
			set {
				this.nKnzTmpField = value;
			}
		}
		
		public System.DateTime dCreated {
			get {
				return this.dCreatedField;
			}
			set {
				this.dCreatedField = value;
			}
		}
		
		public string sSessionID {
			get {
				return this.sSessionIDField;
			}
			set {
				this.sSessionIDField = value;
			}
		}
		
		public int nDokumentID {
			get {
				return this.nDokumentIDField;
			}
			set {
				this.nDokumentIDField = value;
			}
		}
		
		public int nUserKundeID {
			get {
				return this.nUserKundeIDField;
			}
			set {
				this.nUserKundeIDField = value;
			}
		}
		
		public int nPersonenID {
			get {
				return this.nPersonenIDField;
			}
			set {
				this.nPersonenIDField = value;
			}
		}
		
		public int nSubProduktID {
			get {
				return this.nSubProduktIDField;
			}
			set {
				this.nSubProduktIDField = value;
			}
		}

        public bool IsEAntrag
        {
            get
            {
                return this.isEAntragField;
            }
            set
            {
                this.isEAntragField = value;
            }
        }

        public bool IsAntragEingereicht
        {
            get
            {
                return this.isAntragEingereichtField;
            }
            set
            {
                this.isAntragEingereichtField = value;
            }
        }
    }
}
