namespace CALLAREL.Brirelio.XmlSerializatorItems {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class CustomerIdentificationType {

        private AHVAVSCustomerIdentificationType[] aHVAVSField;

        private UVGLAACustomerIdentificationType uVGLAAField;

        private GenericCustomerIdentificationMultiType[] uVGZLAACField;

        private GenericCustomerIdentificationMultiType[] kTGAMCField;

        private GenericCustomerIdentificationMultiType[] bVGLPPField;

        private FAKCAFCustomerIdentificationType[] fAKCAFField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS")]
        public AHVAVSCustomerIdentificationType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA")]
        public UVGLAACustomerIdentificationType UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC")]
        public GenericCustomerIdentificationMultiType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC")]
        public GenericCustomerIdentificationMultiType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP")]
        public GenericCustomerIdentificationMultiType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF")]
        public FAKCAFCustomerIdentificationType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class StatisticSalaryType {

        private TimePeriodType periodField;

        private XmlDecimal totalHoursOfWorkField;

        private bool totalHoursOfWorkFieldSpecified;

        private int totalLessonsOfWorkField;

        private XmlDecimal grossEarningsField;

        private bool grossEarningsFieldSpecified;

        private XmlDecimal socialContributionsField;

        private bool socialContributionsFieldSpecified;

        private XmlDecimal allowancesField;

        private bool allowancesFieldSpecified;

        private XmlDecimal overtimeField;

        private bool overtimeFieldSpecified;

        private XmlDecimal earnings13thField;

        private bool earnings13thFieldSpecified;

        private XmlDecimal specialPaymentsField;

        private bool specialPaymentsFieldSpecified;

        private XmlDecimal paymentsByThirdField;

        private bool paymentsByThirdFieldSpecified;

        private XmlDecimal laborCostField;

        private bool laborCostFieldSpecified;

        private XmlDecimal extendedBenefitsField;

        private bool extendedBenefitsFieldSpecified;

        private EducationType educationField;

        private SkillType skillField;

        private PositionType positionField;

        private string activityField;

        private WageFormType wageFormField;

        /// <remarks/>
        public TimePeriodType Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }

        /// <remarks/>
        public XmlDecimal TotalHoursOfWork {
            get {
                if (((decimal.One <= (decimal)this.totalHoursOfWorkField) &&
                            ((decimal)this.totalHoursOfWorkField <= 8760))) {
                    return this.totalHoursOfWorkField;
                }
                else {
                    if (((decimal)this.totalHoursOfWorkField >= 8760)) {
                        return new XmlDecimal(8760m);
                    }
                    else {
                        return null;
                    }
                }
            }
            set {
                this.totalHoursOfWorkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalHoursOfWorkSpecified {
            get {
                return this.totalHoursOfWorkFieldSpecified;
            }
            set {
                this.totalHoursOfWorkFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string TotalLessonsOfWork {
            get {
                try {
                    if (((1 <= totalLessonsOfWorkField) &&
                                (totalLessonsOfWorkField <= 8760))) {
                        return totalLessonsOfWorkField.ToString();
                    }
                    else {
                        if ((totalLessonsOfWorkField > 8760)) {
                            return "8760";
                        }
                        else {
                            return null;
                        }
                    }
                } catch {
                    return null;
                }
            }
            set {
                try {
                    totalLessonsOfWorkField = int.Parse(value);
                } catch {
                    totalLessonsOfWorkField = 0;
                }
            }
        }

        /// <remarks/>
        public XmlDecimal GrossEarnings {
            get {
                return this.grossEarningsField;
            }
            set {
                this.grossEarningsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossEarningsSpecified {
            get {
                return this.grossEarningsFieldSpecified;
            }
            set {
                this.grossEarningsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal SocialContributions {
            get {
                return this.socialContributionsField;
            }
            set {
                this.socialContributionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SocialContributionsSpecified {
            get {
                return this.socialContributionsFieldSpecified;
            }
            set {
                this.socialContributionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal Allowances {
            get {
                return this.allowancesField;
            }
            set {
                this.allowancesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowancesSpecified {
            get {
                return this.allowancesFieldSpecified;
            }
            set {
                this.allowancesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal Overtime {
            get {
                return this.overtimeField;
            }
            set {
                this.overtimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OvertimeSpecified {
            get {
                return this.overtimeFieldSpecified;
            }
            set {
                this.overtimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal Earnings13th {
            get {
                return this.earnings13thField;
            }
            set {
                this.earnings13thField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Earnings13thSpecified {
            get {
                return this.earnings13thFieldSpecified;
            }
            set {
                this.earnings13thFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal SpecialPayments {
            get {
                return this.specialPaymentsField;
            }
            set {
                this.specialPaymentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialPaymentsSpecified {
            get {
                return this.specialPaymentsFieldSpecified;
            }
            set {
                this.specialPaymentsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal PaymentsByThird {
            get {
                return this.paymentsByThirdField;
            }
            set {
                this.paymentsByThirdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentsByThirdSpecified {
            get {
                return this.paymentsByThirdFieldSpecified;
            }
            set {
                this.paymentsByThirdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal LaborCost {
            get {
                return this.laborCostField;
            }
            set {
                this.laborCostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborCostSpecified {
            get {
                return this.laborCostFieldSpecified;
            }
            set {
                this.laborCostFieldSpecified = value;
            }
        }

        /// <remarks/>
        public XmlDecimal ExtendedBenefits {
            get {
                return this.extendedBenefitsField;
            }
            set {
                this.extendedBenefitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedBenefitsSpecified {
            get {
                return this.extendedBenefitsFieldSpecified;
            }
            set {
                this.extendedBenefitsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public EducationType Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
            }
        }

        /// <remarks/>
        public SkillType Skill {
            get {
                return this.skillField;
            }
            set {
                this.skillField = value;
            }
        }

        /// <remarks/>
        public PositionType Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }

        /// <remarks/>
        public WageFormType WageForm {
            get {
                return this.wageFormField;
            }
            set {
                this.wageFormField = value;
            }
        }
    }
}
