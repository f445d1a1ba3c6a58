namespace CALLAREL.Brirelio.XmlSerializatorItems {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class AHVAVSCustomerIdentificationType {
        
        private string aKCCBranchNumberField;
        
        private string aKCCCustomerNumberField;
        
        private string aKCCSubNumberField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-BranchNumber", DataType="NMTOKEN")]
        public string AKCCBranchNumber {
            get {
                return this.aKCCBranchNumberField;
            }
            set {
                this.aKCCBranchNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-CustomerNumber")]
        public string AKCCCustomerNumber {
            get {
                return this.aKCCCustomerNumberField;
            }
            set {
                this.aKCCCustomerNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-SubNumber", DataType="NMTOKEN")]
        public string AKCCSubNumber {
            get {
                return this.aKCCSubNumberField;
            }
            set {
                this.aKCCSubNumberField = value;
            }
        }
        
        /// <remarks/>
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }
}
