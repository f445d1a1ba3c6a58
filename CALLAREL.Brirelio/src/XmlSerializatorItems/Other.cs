namespace CALLAREL.Brirelio.XmlSerializatorItems {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class NoteType {

        private EmptyType1 incompleteSalaryDeclarationField;

        private string commentsField;

        /// <remarks/>
        public EmptyType1 IncompleteSalaryDeclaration {
            get {
                return this.incompleteSalaryDeclarationField;
            }
            set {
                this.incompleteSalaryDeclarationField = value;
            }
        }

        /// <remarks/>
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "EmptyType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class EmptyType1 {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class GenericCustomerIdentificationMultiType {

        private string insuranceIDField;

        private string insuranceCompanyNameField;

        private string customerIdentityField;

        private string contractIdentityField;

        private NoteType noteField;

        private string institutionIDField;

        /// <remarks/>
        public string InsuranceID {
            get {
                return this.insuranceIDField;
            }
            set {
                this.insuranceIDField = value;
            }
        }

        /// <remarks/>
        public string InsuranceCompanyName {
            get {
                return this.insuranceCompanyNameField;
            }
            set {
                this.insuranceCompanyNameField = value;
            }
        }

        /// <remarks/>
        public string CustomerIdentity {
            get {
                return this.customerIdentityField;
            }
            set {
                this.customerIdentityField = value;
            }
        }

        /// <remarks/>
        public string ContractIdentity {
            get {
                return this.contractIdentityField;
            }
            set {
                this.contractIdentityField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SuvaCustomerIdentityType {

        private string suvaCustomerNumberField;

        private string suvaSubNumberField;

        private NoteType noteField;

        private string institutionIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "NMTOKEN")]
        public string SuvaCustomerNumber {
            get {
                return this.suvaCustomerNumberField;
            }
            set {
                this.suvaCustomerNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "NMTOKEN")]
        public string SuvaSubNumber {
            get {
                return this.suvaSubNumberField;
            }
            set {
                this.suvaSubNumberField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-CustomerIdentificationType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class UVGLAACustomerIdentificationType {

        private SuvaCustomerIdentityType suvaField;

        private GenericCustomerIdentificationMultiType[] otherField;

        /// <remarks/>
        public SuvaCustomerIdentityType Suva {
            get {
                return this.suvaField;
            }
            set {
                this.suvaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Other")]
        public GenericCustomerIdentificationMultiType[] Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class TimePeriodType {

        private System.DateTime fromField;

        private System.DateTime untilField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime from {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime until {
            get {
                return this.untilField;
            }
            set {
                this.untilField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class StandardRemarkType {

        private string staffShareThirdCompanyField;

        private EmptyType1 childAllowancePerAHVAVSField;

        private XmlDecimal relocationCostsField;

        private bool relocationCostsFieldSpecified;

        private GrantType staffShareMarketValueField;

        private string staffShareWithoutTaxableIncomeField;

        private GrantType privatePartCompanyCarField;

        private EmptyType1 companyCarClarifyField;

        /// <remarks/>
        public string StaffShareThirdCompany {
            get {
                return this.staffShareThirdCompanyField;
            }
            set {
                this.staffShareThirdCompanyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChildAllowancePerAHV-AVS")]
        public EmptyType1 ChildAllowancePerAHVAVS {
            get {
                return this.childAllowancePerAHVAVSField;
            }
            set {
                this.childAllowancePerAHVAVSField = value;
            }
        }

        /// <remarks/>
        public XmlDecimal RelocationCosts {
            get {
                return this.relocationCostsField;
            }
            set {
                this.relocationCostsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelocationCostsSpecified {
            get {
                return this.relocationCostsFieldSpecified;
            }
            set {
                this.relocationCostsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GrantType StaffShareMarketValue {
            get {
                return this.staffShareMarketValueField;
            }
            set {
                this.staffShareMarketValueField = value;
            }
        }

        /// <remarks/>
        public string StaffShareWithoutTaxableIncome {
            get {
                return this.staffShareWithoutTaxableIncomeField;
            }
            set {
                this.staffShareWithoutTaxableIncomeField = value;
            }
        }

        /// <remarks/>
        public GrantType PrivatePartCompanyCar {
            get {
                return this.privatePartCompanyCarField;
            }
            set {
                this.privatePartCompanyCarField = value;
            }
        }

        /// <remarks/>
        public EmptyType1 CompanyCarClarify {
            get {
                return this.companyCarClarifyField;
            }
            set {
                this.companyCarClarifyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class GrantType {

        private System.DateTime allowedField;

        private CantonType cantonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Allowed {
            get {
                return this.allowedField;
            }
            set {
                this.allowedField = value;
            }
        }

        /// <remarks/>
        public CantonType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class LumpSumType {

        private XmlDecimal representationField;

        private bool representationFieldSpecified;

        private XmlDecimal carField;

        private bool carFieldSpecified;

        private SortSumType otherField;

        /// <remarks/>
        public XmlDecimal Representation {
            get {
                return this.representationField;
            }
            set {
                this.representationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepresentationSpecified {
            get {
                return this.representationFieldSpecified;
            }
            set {
                this.representationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal Car {
            get {
                return this.carField;
            }
            set {
                this.carField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CarSpecified {
            get {
                return this.carFieldSpecified;
            }
            set {
                this.carFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SortSumType Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SortSumType {

        private string textField;

        private XmlDecimal sumField;

        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        /// <remarks/>
        public XmlDecimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SortSumOptionalType {

        private string textField;

        private XmlDecimal sumField;

        private bool sumFieldSpecified;

        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        /// <remarks/>
        public XmlDecimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified {
            get {
                return this.sumFieldSpecified;
            }
            set {
                this.sumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class EffectiveType {

        private XmlDecimal travelFoodAccommodationField;

        private bool travelFoodAccommodationFieldSpecified;

        private SortSumOptionalType otherField;

        /// <remarks/>
        public XmlDecimal TravelFoodAccommodation {
            get {
                return this.travelFoodAccommodationField;
            }
            set {
                this.travelFoodAccommodationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TravelFoodAccommodationSpecified {
            get {
                return this.travelFoodAccommodationFieldSpecified;
            }
            set {
                this.travelFoodAccommodationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SortSumOptionalType Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class ChargesType {

        private EffectiveType effectiveField;

        private LumpSumType lumpSumField;

        private XmlDecimal educationField;

        private bool educationFieldSpecified;

        /// <remarks/>
        public EffectiveType Effective {
            get {
                return this.effectiveField;
            }
            set {
                this.effectiveField = value;
            }
        }

        /// <remarks/>
        public LumpSumType LumpSum {
            get {
                return this.lumpSumField;
            }
            set {
                this.lumpSumField = value;
            }
        }

        /// <remarks/>
        public XmlDecimal Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EducationSpecified {
            get {
                return this.educationFieldSpecified;
            }
            set {
                this.educationFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class ChargesRuleType {

        private EmptyType1 oGuidance;

        private GrantType oWithRegulation;

        /// <remarks/>
        public EmptyType1 Guidance {
            get {
                return this.oGuidance;
            }
            set {
                this.oGuidance = value;
            }
        }

        /// <remarks/>
        public GrantType WithRegulation {
            get {
                return this.oWithRegulation;
            }
            set {
                this.oWithRegulation = value;
            }
        }
    }
}
