using System;
using System.Xml.Serialization;

namespace Brirelio.Elm.Viewgen.Shared.Schema.sd20051002.Binding.SalaryDeclarationServiceTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class WorkingStateMultiType : WorkingStateType {
        
        private string institutionIDRefField;
        
        [XmlAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class JobStateType {
        
        private WorkingStateMultiType[] aHVAVSField;
        
        private WorkingStateMultiType[] uVGLAAField;
        
        private WorkingStateMultiType[] uVGZLAACField;
        
        private WorkingStateMultiType[] kTGAMCField;
        
        private WorkingStateMultiType[] bVGLPPField;
        
        private WorkingStateMultiType[] fAKCAFField;
        
        private WorkingStateType cantonalTaxAdministrationField;
        
        private WorkingStateType swissFederalStatisticalOfficeField;
        
        [XmlElement("AHV-AVS")]
        public WorkingStateMultiType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }
        
        [XmlElement("UVG-LAA")]
        public WorkingStateMultiType[] UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
            }
        }
        
        [XmlElement("UVGZ-LAAC")]
        public WorkingStateMultiType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
            }
        }
        
        [XmlElement("KTG-AMC")]
        public WorkingStateMultiType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
            }
        }
        
        [XmlElement("BVG-LPP")]
        public WorkingStateMultiType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
            }
        }
        
        [XmlElement("FAK-CAF")]
        public WorkingStateMultiType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
            }
        }
        
        public WorkingStateType CantonalTaxAdministration {
            get {
                return this.cantonalTaxAdministrationField;
            }
            set {
                this.cantonalTaxAdministrationField = value;
            }
        }
        
        public WorkingStateType SwissFederalStatisticalOffice {
            get {
                return this.swissFederalStatisticalOfficeField;
            }
            set {
                this.swissFederalStatisticalOfficeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class PlausibleNotificationsType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private JobStateType jobStateField;
        
        [XmlArrayItem("Notification", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [XmlArrayItem("Notification", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        public JobStateType JobState {
            get {
                return this.jobStateField;
            }
            set {
                this.jobStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class PlausibilityStateType {
        
        private object itemField;
        
        [XmlElement("Plausible", typeof(PlausibleNotificationsType))]
        [XmlElement("ValidityPlausibilityChecking", typeof(EmptyType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class ResponseContextType {
        
        private UserAgentType userAgentField;
        
        private string institutionNameField;
        
        private System.DateTime transmissionDateField;
        
        private string responseIDField;
        
        private string requestIDField;
        
        private AccessInformationType informationField;
        
        private EmptyType testCaseField;
        
        public UserAgentType UserAgent {
            get {
                return this.userAgentField;
            }
            set {
                this.userAgentField = value;
            }
        }
        
        public string InstitutionName {
            get {
                return this.institutionNameField;
            }
            set {
                this.institutionNameField = value;
            }
        }
        
        public System.DateTime TransmissionDate {
            get {
                return this.transmissionDateField;
            }
            set {
                this.transmissionDateField = value;
            }
        }
        
        public string ResponseID {
            get {
                return this.responseIDField;
            }
            set {
                this.responseIDField = value;
            }
        }
        
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        public AccessInformationType Information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class ContactPersonType {
        
        private string nameField;
        
        private string emailAddressField;
        
        private string phoneNumberField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class GeneralSalaryDeclarationDescriptionType {
        
        private System.DateTime creationDateField;
        
        private string accountingPeriodField;
        
        private ContactPersonType contactPersonField;
        
        private string commentsField;
        
        public System.DateTime CreationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }
        
        [XmlElement(DataType="gYear")]
        public string AccountingPeriod {
            get {
                return this.accountingPeriodField;
            }
            set {
                this.accountingPeriodField = value;
            }
        }
        
        public ContactPersonType ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class WeeklyHoursAndLessonsType {
        
        private decimal weeklyHoursField;
        
        private string weeklyLessonsField;
        
        public decimal WeeklyHours {
            get {
                return this.weeklyHoursField;
            }
            set {
                this.weeklyHoursField = value;
            }
        }
        
        [XmlElement(DataType="integer")]
        public string WeeklyLessons {
            get {
                return this.weeklyLessonsField;
            }
            set {
                this.weeklyLessonsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class CompanyWorkingTimeType {
        
        private object itemField;
        
        [XmlElement("WeeklyHours", typeof(decimal))]
        [XmlElement("WeeklyHoursAndLessons", typeof(WeeklyHoursAndLessonsType))]
        [XmlElement("WeeklyLessons", typeof(string), DataType="integer")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class StatisticType {
        
        private CompanyWorkingTimeType companyWorkingTimeField;
        
        private PayAgreementType payAgreementField;
        
        public CompanyWorkingTimeType CompanyWorkingTime {
            get {
                return this.companyWorkingTimeField;
            }
            set {
                this.companyWorkingTimeField = value;
            }
        }
        
        public PayAgreementType PayAgreement {
            get {
                return this.payAgreementField;
            }
            set {
                this.payAgreementField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class SalaryCountersType {
        
        private uint numberOfAHVAVSSalaryTagsField;
        
        private bool numberOfAHVAVSSalaryTagsFieldSpecified;
        
        private uint numberOfUVGLAASalaryTagsField;
        
        private bool numberOfUVGLAASalaryTagsFieldSpecified;
        
        private uint numberOfUVGZLAACSalaryTagsField;
        
        private bool numberOfUVGZLAACSalaryTagsFieldSpecified;
        
        private uint numberOfKTGAMCSalaryTagsField;
        
        private bool numberOfKTGAMCSalaryTagsFieldSpecified;
        
        private uint numberOfBVGLPPSalaryTagsField;
        
        private bool numberOfBVGLPPSalaryTagsFieldSpecified;
        
        private uint numberOfFAKCAFSalaryTagsField;
        
        private bool numberOfFAKCAFSalaryTagsFieldSpecified;
        
        private uint numberOfTaxAnnuityTagsField;
        
        private bool numberOfTaxAnnuityTagsFieldSpecified;
        
        private uint numberOfTaxSalaryTagsField;
        
        private bool numberOfTaxSalaryTagsFieldSpecified;
        
        private uint numberOfStatisticSalariesTagsField;
        
        private bool numberOfStatisticSalariesTagsFieldSpecified;
        
        [XmlElement("NumberOf-AHV-AVS-Salary-Tags")]
        public uint NumberOfAHVAVSSalaryTags {
            get {
                return this.numberOfAHVAVSSalaryTagsField;
            }
            set {
                this.numberOfAHVAVSSalaryTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfAHVAVSSalaryTagsSpecified {
            get {
                return this.numberOfAHVAVSSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfAHVAVSSalaryTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-UVG-LAA-Salary-Tags")]
        public uint NumberOfUVGLAASalaryTags {
            get {
                return this.numberOfUVGLAASalaryTagsField;
            }
            set {
                this.numberOfUVGLAASalaryTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfUVGLAASalaryTagsSpecified {
            get {
                return this.numberOfUVGLAASalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGLAASalaryTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-UVGZ-LAAC-Salary-Tags")]
        public uint NumberOfUVGZLAACSalaryTags {
            get {
                return this.numberOfUVGZLAACSalaryTagsField;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfUVGZLAACSalaryTagsSpecified {
            get {
                return this.numberOfUVGZLAACSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-KTG-AMC-Salary-Tags")]
        public uint NumberOfKTGAMCSalaryTags {
            get {
                return this.numberOfKTGAMCSalaryTagsField;
            }
            set {
                this.numberOfKTGAMCSalaryTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfKTGAMCSalaryTagsSpecified {
            get {
                return this.numberOfKTGAMCSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfKTGAMCSalaryTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-BVG-LPP-Salary-Tags")]
        public uint NumberOfBVGLPPSalaryTags {
            get {
                return this.numberOfBVGLPPSalaryTagsField;
            }
            set {
                this.numberOfBVGLPPSalaryTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfBVGLPPSalaryTagsSpecified {
            get {
                return this.numberOfBVGLPPSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfBVGLPPSalaryTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-FAK-CAF-Salary-Tags")]
        public uint NumberOfFAKCAFSalaryTags {
            get {
                return this.numberOfFAKCAFSalaryTagsField;
            }
            set {
                this.numberOfFAKCAFSalaryTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfFAKCAFSalaryTagsSpecified {
            get {
                return this.numberOfFAKCAFSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfFAKCAFSalaryTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-TaxAnnuity-Tags")]
        public uint NumberOfTaxAnnuityTags {
            get {
                return this.numberOfTaxAnnuityTagsField;
            }
            set {
                this.numberOfTaxAnnuityTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfTaxAnnuityTagsSpecified {
            get {
                return this.numberOfTaxAnnuityTagsFieldSpecified;
            }
            set {
                this.numberOfTaxAnnuityTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-TaxSalary-Tags")]
        public uint NumberOfTaxSalaryTags {
            get {
                return this.numberOfTaxSalaryTagsField;
            }
            set {
                this.numberOfTaxSalaryTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfTaxSalaryTagsSpecified {
            get {
                return this.numberOfTaxSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxSalaryTagsFieldSpecified = value;
            }
        }
        
        [XmlElement("NumberOf-StatisticSalaries-Tags")]
        public uint NumberOfStatisticSalariesTags {
            get {
                return this.numberOfStatisticSalariesTagsField;
            }
            set {
                this.numberOfStatisticSalariesTagsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool NumberOfStatisticSalariesTagsSpecified {
            get {
                return this.numberOfStatisticSalariesTagsFieldSpecified;
            }
            set {
                this.numberOfStatisticSalariesTagsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="Total-FAK-CAF-IncomesPerCantonType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class TotalFAKCAFIncomesPerCantonType {
        
        private decimal totalFAKCAFIncomesField;
        
        private CantonType cantonField;
        
        [XmlElement("Total-FAK-CAF-Incomes")]
        public decimal TotalFAKCAFIncomes {
            get {
                return this.totalFAKCAFIncomesField;
            }
            set {
                this.totalFAKCAFIncomesField = value;
            }
        }
        
        public CantonType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="FAK-CAF-FLG-LFA-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class FAKCAFFLGLFATotalsType {
        
        private TotalFAKCAFIncomesPerCantonType[] totalFAKCAFIncomesPerCantonField;
        
        private decimal totalFLGLFAIncomesField;
        
        private bool totalFLGLFAIncomesFieldSpecified;
        
        [XmlElement("Total-FAK-CAF-IncomesPerCanton")]
        public TotalFAKCAFIncomesPerCantonType[] TotalFAKCAFIncomesPerCanton {
            get {
                return this.totalFAKCAFIncomesPerCantonField;
            }
            set {
                this.totalFAKCAFIncomesPerCantonField = value;
            }
        }
        
        [XmlElement("Total-FLG-LFA-Incomes")]
        public decimal TotalFLGLFAIncomes {
            get {
                return this.totalFLGLFAIncomesField;
            }
            set {
                this.totalFLGLFAIncomesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool TotalFLGLFAIncomesSpecified {
            get {
                return this.totalFLGLFAIncomesFieldSpecified;
            }
            set {
                this.totalFLGLFAIncomesFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="KTG-AMC-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class KTGAMCTotalsType {
        
        private GenericCategoryTotalType[] kTGAMCCategoryTotalsField;
        
        private decimal kTGAMCMasterTotalField;
        
        private string institutionIDRefField;
        
        [XmlArrayItem("KTG-AMC-CategoryTotal", IsNullable=false)]
        [XmlArray("KTG-AMC-CategoryTotals")]
        public GenericCategoryTotalType[] KTGAMCCategoryTotals {
            get {
                return this.kTGAMCCategoryTotalsField;
            }
            set {
                this.kTGAMCCategoryTotalsField = value;
            }
        }
        
        [XmlElement("KTG-AMC-MasterTotal")]
        public decimal KTGAMCMasterTotal {
            get {
                return this.kTGAMCMasterTotalField;
            }
            set {
                this.kTGAMCMasterTotalField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class GenericCategoryTotalType {
        
        private string categoryCodeField;
        
        private decimal femaleTotalField;
        
        private decimal maleTotalField;
        
        [XmlElement(DataType="NMTOKEN")]
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
        
        [XmlElement("Female-Total")]
        public decimal FemaleTotal {
            get {
                return this.femaleTotalField;
            }
            set {
                this.femaleTotalField = value;
            }
        }
        
        [XmlElement("Male-Total")]
        public decimal MaleTotal {
            get {
                return this.maleTotalField;
            }
            set {
                this.maleTotalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="UVGZ-LAAC-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class UVGZLAACTotalsType {
        
        private GenericCategoryTotalType[] uVGZLAACCategoryTotalsField;

        private decimal uVGZLAACMasterTotalField;
        
        private string institutionIDRefField;
        
        [XmlArrayItem("UVGZ-LAAC-CategoryTotal", IsNullable=false)]
        [XmlArray("UVGZ-LAAC-CategoryTotals")]
        public GenericCategoryTotalType[] UVGZLAACCategoryTotals {
            get {
                return this.uVGZLAACCategoryTotalsField;
            }
            set {
                this.uVGZLAACCategoryTotalsField = value;
            }
        }
        
        [XmlElement("UVGZ-LAAC-MasterTotal")]
        public decimal UVGZLAACMasterTotal {
            get {
                return this.uVGZLAACMasterTotalField;
            }
            set {
                this.uVGZLAACMasterTotalField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="UVG-LAA-BranchTotalType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class UVGLAABranchTotalType {
        
        private string branchIdentifierField;
        
        private decimal nBUBUANPAPTotalField;
        
        private decimal bUAPTotalField;
        
        [XmlElement(DataType="NMTOKEN")]
        public string BranchIdentifier {
            get {
                return this.branchIdentifierField;
            }
            set {
                this.branchIdentifierField = value;
            }
        }
        
        [XmlElement("NBU-BU-ANP-AP-Total")]
        public decimal NBUBUANPAPTotal {
            get {
                return this.nBUBUANPAPTotalField;
            }
            set {
                this.nBUBUANPAPTotalField = value;
            }
        }
        
        [XmlElement("BU-AP-Total")]
        public decimal BUAPTotal {
            get {
                return this.bUAPTotalField;
            }
            set {
                this.bUAPTotalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="UVG-LAA-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class UVGLAATotalsType {
        
        private UVGLAABranchTotalType[] uVGLAABranchTotalsField;
        
        private decimal uVGLAAMasterTotalField;
        
        private string numberOfFemalePersonsField;
        
        private string numberOfMalePersonsField;
        
        private string institutionIDRefField;
        
        [XmlArray("UVG-LAA-BranchTotals")]
        [XmlArrayItem("UVG-LAA-BranchTotal", IsNullable=false)]
        public UVGLAABranchTotalType[] UVGLAABranchTotals {
            get {
                return this.uVGLAABranchTotalsField;
            }
            set {
                this.uVGLAABranchTotalsField = value;
            }
        }
        
        [XmlElement("UVG-LAA-MasterTotal")]
        public decimal UVGLAAMasterTotal {
            get {
                return this.uVGLAAMasterTotalField;
            }
            set {
                this.uVGLAAMasterTotalField = value;
            }
        }
        
        [XmlElement(DataType="nonNegativeInteger")]
        public string NumberOfFemalePersons {
            get {
                return this.numberOfFemalePersonsField;
            }
            set {
                this.numberOfFemalePersonsField = value;
            }
        }
        
        [XmlElement(DataType="nonNegativeInteger")]
        public string NumberOfMalePersons {
            get {
                return this.numberOfMalePersonsField;
            }
            set {
                this.numberOfMalePersonsField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="AHV-AVS-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class AHVAVSTotalsType {
        
        private decimal totalAHVAVSIncomesField;
        
        private decimal totalAHVAVSOpenField;
        
        private decimal totalALVACIncomesField;
        
        private decimal totalALVZACSIncomesField;
        
        private decimal totalALVACOpenField;
        
        private string institutionIDRefField;
        
        [XmlElement("Total-AHV-AVS-Incomes")]
        public decimal TotalAHVAVSIncomes {
            get {
                return this.totalAHVAVSIncomesField;
            }
            set {
                this.totalAHVAVSIncomesField = value;
            }
        }
        
        [XmlElement("Total-AHV-AVS-Open")]
        public decimal TotalAHVAVSOpen {
            get {
                return this.totalAHVAVSOpenField;
            }
            set {
                this.totalAHVAVSOpenField = value;
            }
        }
        
        [XmlElement("Total-ALV-AC-Incomes")]
        public decimal TotalALVACIncomes {
            get {
                return this.totalALVACIncomesField;
            }
            set {
                this.totalALVACIncomesField = value;
            }
        }
        
        [XmlElement("Total-ALVZ-ACS-Incomes")]
        public decimal TotalALVZACSIncomes {
            get {
                return this.totalALVZACSIncomesField;
            }
            set {
                this.totalALVZACSIncomesField = value;
            }
        }
        
        [XmlElement("Total-ALV-AC-Open")]
        public decimal TotalALVACOpen {
            get {
                return this.totalALVACOpenField;
            }
            set {
                this.totalALVACOpenField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class SalaryTotalsType {
        
        private AHVAVSTotalsType[] aHVAVSTotalsField;
        
        private UVGLAATotalsType[] uVGLAATotalsField;
        
        private UVGZLAACTotalsType[] uVGZLAACTotalsField;
        
        private KTGAMCTotalsType[] kTGAMCTotalsField;
        
        private FAKCAFFLGLFATotalsType fAKCAFFLGLFATotalsField;
        
        [XmlElement("AHV-AVS-Totals")]
        public AHVAVSTotalsType[] AHVAVSTotals {
            get {
                return this.aHVAVSTotalsField;
            }
            set {
                this.aHVAVSTotalsField = value;
            }
        }
        
        [XmlElement("UVG-LAA-Totals")]
        public UVGLAATotalsType[] UVGLAATotals {
            get {
                return this.uVGLAATotalsField;
            }
            set {
                this.uVGLAATotalsField = value;
            }
        }
        
        [XmlElement("UVGZ-LAAC-Totals")]
        public UVGZLAACTotalsType[] UVGZLAACTotals {
            get {
                return this.uVGZLAACTotalsField;
            }
            set {
                this.uVGZLAACTotalsField = value;
            }
        }
        
        [XmlElement("KTG-AMC-Totals")]
        public KTGAMCTotalsType[] KTGAMCTotals {
            get {
                return this.kTGAMCTotalsField;
            }
            set {
                this.kTGAMCTotalsField = value;
            }
        }
        
        [XmlElement("FAK-CAF-FLG-LFA-Totals")]
        public FAKCAFFLGLFATotalsType FAKCAFFLGLFATotals {
            get {
                return this.fAKCAFFLGLFATotalsField;
            }
            set {
                this.fAKCAFFLGLFATotalsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="FAK-CAF-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class FAKCAFCustomerIdentificationType {
        
        private string fAKCAFBranchNumberField;
        
        private string fAKCAFCustomerNumberField;
        
        private string fAKCAFSubNumberField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        [XmlElement("FAK-CAF-BranchNumber")]
        public string FAKCAFBranchNumber {
            get {
                return this.fAKCAFBranchNumberField;
            }
            set {
                this.fAKCAFBranchNumberField = value;
            }
        }
        
        [XmlElement("FAK-CAF-CustomerNumber")]
        public string FAKCAFCustomerNumber {
            get {
                return this.fAKCAFCustomerNumberField;
            }
            set {
                this.fAKCAFCustomerNumberField = value;
            }
        }
        
        [XmlElement("FAK-CAF-SubNumber", DataType="NMTOKEN")]
        public string FAKCAFSubNumber {
            get {
                return this.fAKCAFSubNumberField;
            }
            set {
                this.fAKCAFSubNumberField = value;
            }
        }
        
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class NoteType {
        
        private EmptyType1 incompleteSalaryDeclarationField;
        
        private string commentsField;
        
        public EmptyType1 IncompleteSalaryDeclaration {
            get {
                return this.incompleteSalaryDeclarationField;
            }
            set {
                this.incompleteSalaryDeclarationField = value;
            }
        }
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="EmptyType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class EmptyType1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class GenericCustomerIdentificationMultiType {
        
        private string insuranceIDField;
        
        private string insuranceCompanyNameField;
        
        private string customerIdentityField;
        
        private string contractIdentityField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        public string InsuranceID {
            get {
                return this.insuranceIDField;
            }
            set {
                this.insuranceIDField = value;
            }
        }
        
        public string InsuranceCompanyName {
            get {
                return this.insuranceCompanyNameField;
            }
            set {
                this.insuranceCompanyNameField = value;
            }
        }
        
        public string CustomerIdentity {
            get {
                return this.customerIdentityField;
            }
            set {
                this.customerIdentityField = value;
            }
        }
        
        public string ContractIdentity {
            get {
                return this.contractIdentityField;
            }
            set {
                this.contractIdentityField = value;
            }
        }
        
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class SuvaCustomerIdentityType {
        
        private string suvaCustomerNumberField;
        
        private string suvaSubNumberField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        [XmlElement(DataType="NMTOKEN")]
        public string SuvaCustomerNumber {
            get {
                return this.suvaCustomerNumberField;
            }
            set {
                this.suvaCustomerNumberField = value;
            }
        }
        
        [XmlElement(DataType="NMTOKEN")]
        public string SuvaSubNumber {
            get {
                return this.suvaSubNumberField;
            }
            set {
                this.suvaSubNumberField = value;
            }
        }
        
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="UVG-LAA-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class UVGLAACustomerIdentificationType {
        
        private SuvaCustomerIdentityType suvaField;
        
        private GenericCustomerIdentificationMultiType[] otherField;
        
        public SuvaCustomerIdentityType Suva {
            get {
                return this.suvaField;
            }
            set {
                this.suvaField = value;
            }
        }
        
        [XmlElement("Other")]
        public GenericCustomerIdentificationMultiType[] Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(TypeName="AHV-AVS-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class AHVAVSCustomerIdentificationType {
        
        private string aKCCBranchNumberField;
        
        private string aKCCCustomerNumberField;
        
        private string aKCCSubNumberField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        [XmlElement("AK-CC-BranchNumber", DataType="NMTOKEN")]
        public string AKCCBranchNumber {
            get {
                return this.aKCCBranchNumberField;
            }
            set {
                this.aKCCBranchNumberField = value;
            }
        }
        
        [XmlElement("AK-CC-CustomerNumber")]
        public string AKCCCustomerNumber {
            get {
                return this.aKCCCustomerNumberField;
            }
            set {
                this.aKCCCustomerNumberField = value;
            }
        }
        
        [XmlElement("AK-CC-SubNumber", DataType="NMTOKEN")]
        public string AKCCSubNumber {
            get {
                return this.aKCCSubNumberField;
            }
            set {
                this.aKCCSubNumberField = value;
            }
        }
        
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [XmlAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class CustomerIdentificationType {
        
        private AHVAVSCustomerIdentificationType[] aHVAVSField;
        
        private UVGLAACustomerIdentificationType uVGLAAField;
        
        private GenericCustomerIdentificationMultiType[] uVGZLAACField;
        
        private GenericCustomerIdentificationMultiType[] kTGAMCField;
        
        private GenericCustomerIdentificationMultiType[] bVGLPPField;
        
        private FAKCAFCustomerIdentificationType[] fAKCAFField;
        
        [XmlElement("AHV-AVS")]
        public AHVAVSCustomerIdentificationType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }
        
        [XmlElement("UVG-LAA")]
        public UVGLAACustomerIdentificationType UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
            }
        }
        
        [XmlElement("UVGZ-LAAC")]
        public GenericCustomerIdentificationMultiType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
            }
        }
        
        [XmlElement("KTG-AMC")]
        public GenericCustomerIdentificationMultiType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
            }
        }
        
        [XmlElement("BVG-LPP")]
        public GenericCustomerIdentificationMultiType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
            }
        }
        
        [XmlElement("FAK-CAF")]
        public FAKCAFCustomerIdentificationType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class StatisticSalaryType {
        
        private TimePeriodType periodField;
        
        private decimal totalHoursOfWorkField;
        
        private bool totalHoursOfWorkFieldSpecified;
        
        private string totalLessonsOfWorkField;
        
        private decimal grossEarningsField;
        
        private bool grossEarningsFieldSpecified;
        
        private decimal socialContributionsField;
        
        private bool socialContributionsFieldSpecified;
        
        private decimal allowancesField;
        
        private bool allowancesFieldSpecified;
        
        private decimal overtimeField;
        
        private bool overtimeFieldSpecified;
        
        private decimal earnings13thField;
        
        private bool earnings13thFieldSpecified;
        
        private decimal specialPaymentsField;
        
        private bool specialPaymentsFieldSpecified;
        
        private decimal paymentsByThirdField;
        
        private bool paymentsByThirdFieldSpecified;
        
        private decimal laborCostField;
        
        private bool laborCostFieldSpecified;
        
        private decimal extendedBenefitsField;
        
        private bool extendedBenefitsFieldSpecified;
        
        private EducationType educationField;
        
        private SkillType skillField;
        
        private PositionType positionField;
        
        private string activityField;
        
        private WageFormType wageFormField;
        
        public TimePeriodType Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        public decimal TotalHoursOfWork {
            get {
                return this.totalHoursOfWorkField;
            }
            set {
                this.totalHoursOfWorkField = value;
            }
        }
        
        [XmlIgnore()]
        public bool TotalHoursOfWorkSpecified {
            get {
                return this.totalHoursOfWorkFieldSpecified;
            }
            set {
                this.totalHoursOfWorkFieldSpecified = value;
            }
        }
        
        [XmlElement(DataType="integer")]
        public string TotalLessonsOfWork {
            get {
                return this.totalLessonsOfWorkField;
            }
            set {
                this.totalLessonsOfWorkField = value;
            }
        }
        
        public decimal GrossEarnings {
            get {
                return this.grossEarningsField;
            }
            set {
                this.grossEarningsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool GrossEarningsSpecified {
            get {
                return this.grossEarningsFieldSpecified;
            }
            set {
                this.grossEarningsFieldSpecified = value;
            }
        }
        
        public decimal SocialContributions {
            get {
                return this.socialContributionsField;
            }
            set {
                this.socialContributionsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool SocialContributionsSpecified {
            get {
                return this.socialContributionsFieldSpecified;
            }
            set {
                this.socialContributionsFieldSpecified = value;
            }
        }
        
        public decimal Allowances {
            get {
                return this.allowancesField;
            }
            set {
                this.allowancesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool AllowancesSpecified {
            get {
                return this.allowancesFieldSpecified;
            }
            set {
                this.allowancesFieldSpecified = value;
            }
        }
        
        public decimal Overtime {
            get {
                return this.overtimeField;
            }
            set {
                this.overtimeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool OvertimeSpecified {
            get {
                return this.overtimeFieldSpecified;
            }
            set {
                this.overtimeFieldSpecified = value;
            }
        }
        
        public decimal Earnings13th {
            get {
                return this.earnings13thField;
            }
            set {
                this.earnings13thField = value;
            }
        }
        
        [XmlIgnore()]
        public bool Earnings13thSpecified {
            get {
                return this.earnings13thFieldSpecified;
            }
            set {
                this.earnings13thFieldSpecified = value;
            }
        }
        
        public decimal SpecialPayments {
            get {
                return this.specialPaymentsField;
            }
            set {
                this.specialPaymentsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool SpecialPaymentsSpecified {
            get {
                return this.specialPaymentsFieldSpecified;
            }
            set {
                this.specialPaymentsFieldSpecified = value;
            }
        }
        
        public decimal PaymentsByThird {
            get {
                return this.paymentsByThirdField;
            }
            set {
                this.paymentsByThirdField = value;
            }
        }
        
        [XmlIgnore()]
        public bool PaymentsByThirdSpecified {
            get {
                return this.paymentsByThirdFieldSpecified;
            }
            set {
                this.paymentsByThirdFieldSpecified = value;
            }
        }
        
        public decimal LaborCost {
            get {
                return this.laborCostField;
            }
            set {
                this.laborCostField = value;
            }
        }
        
        [XmlIgnore()]
        public bool LaborCostSpecified {
            get {
                return this.laborCostFieldSpecified;
            }
            set {
                this.laborCostFieldSpecified = value;
            }
        }
        
        public decimal ExtendedBenefits {
            get {
                return this.extendedBenefitsField;
            }
            set {
                this.extendedBenefitsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ExtendedBenefitsSpecified {
            get {
                return this.extendedBenefitsFieldSpecified;
            }
            set {
                this.extendedBenefitsFieldSpecified = value;
            }
        }
        
        public EducationType Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
            }
        }
        
        public SkillType Skill {
            get {
                return this.skillField;
            }
            set {
                this.skillField = value;
            }
        }
        
        public PositionType Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [XmlElement(DataType="integer")]
        public string Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
        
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
