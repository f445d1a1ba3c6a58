namespace CALLAREL.Brirelio.XmlSerializatorItems {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SalaryTotalsType {

        private AHVAVSTotalsType[] aHVAVSField;

        private UVGLAATotalsType[] uVGLAAField;

        private UVGZLAACTotalsType[] uVGZLAACField;

        private KTGAMCTotalsType[] kTGAMCField;

        private FAKCAFFLGLFATotalsType fAKCAFFLGLFATotalsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Totals")]
        public AHVAVSTotalsType[] AHVAVSTotals {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Totals")]
        public UVGLAATotalsType[] UVGLAATotals {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Totals")]
        public UVGZLAACTotalsType[] UVGZLAACTotals {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-Totals")]
        public KTGAMCTotalsType[] KTGAMCTotals {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-FLG-LFA-Totals")]
        public FAKCAFFLGLFATotalsType FAKCAFFLGLFATotals {
            get {
                return this.fAKCAFFLGLFATotalsField;
            }
            set {
                this.fAKCAFFLGLFATotalsField = value;
            }
        }
    }
}
