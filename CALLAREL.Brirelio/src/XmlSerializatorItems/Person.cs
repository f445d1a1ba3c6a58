// The person part of the sd/20051002 declaration (namespace SalaryDeclaration) that the generator
// fills for each employee: particulars, work, the salaries of each insurer, the tax salary (wage
// certificate), and the code lists they use.
namespace CALLAREL.Brirelio.XmlSerializatorItems {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class PersonType {
        /// <summary>
        /// Members are written in this order. Each salary list uses XmlArray with XmlArrayItem, so
        /// a list becomes a wrapper such as AHV-AVS-Salaries holding one AHV-AVS-Salary per entry.
        /// A null array omits the wrapper, and an empty array writes it empty.
        /// </summary>
        public ParticularsType Particulars { get; set; }
        public WorkType Work { get; set; }
        [XmlArray("AHV-AVS-Salaries")]
        [XmlArrayItem("AHV-AVS-Salary", IsNullable = false)]
        public AHVAVSSalaryType[] AHVAVSSalaries { get; set; }
        [XmlArray("UVG-LAA-Salaries")]
        [XmlArrayItem("UVG-LAA-Salary", IsNullable = false)]
        public UVGLAASalaryType[] UVGLAASalaries { get; set; }
        [XmlArray("UVGZ-LAAC-Salaries")]
        [XmlArrayItem("UVGZ-LAAC-Salary", IsNullable = false)]
        public UVGZLAACSalaryType[] UVGZLAACSalaries { get; set; }
        [XmlArray("KTG-AMC-Salaries")]
        [XmlArrayItem("KTG-AMC-Salary", IsNullable = false)]
        public KTGAMCSalaryType[] KTGAMCSalaries { get; set; }
        [XmlArray("BVG-LPP-Salaries")]
        [XmlArrayItem("BVG-LPP-Salary", IsNullable = false)]
        public BVGLPPSalaryType[] BVGLPPSalaries { get; set; }
        [XmlArray("FAK-CAF-Salaries")]
        [XmlArrayItem("FAK-CAF-Salary", IsNullable = false)]
        public FAKCAFSalaryType[] FAKCAFSalaries { get; set; }
        /// <summary>
        /// TaxSalaries is a class, not an array, so its element is written whenever it is non-null.
        /// StatisticSalaries has no XmlArray name and uses its own name for the wrapper.
        /// </summary>
        public TaxSalariesType TaxSalaries { get; set; }
        [XmlArrayItem("StatisticSalary", IsNullable = false)]
        public StatisticSalaryType[] StatisticSalaries { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class ParticularsType {
        public SocialInsuranceIdentificationType SocialInsuranceIdentification { get; set; }
        public string EmployeeNumber { get; set; }
        public string Lastname { get; set; }
        public string Firstname { get; set; }
        /// <summary>
        /// An enum without a Specified flag, so it is always written; if unset it is F, the member
        /// at 0.
        /// </summary>
        public SexType Sex { get; set; }
        /// <summary>
        /// Written as a date only; the time of day is dropped.
        /// </summary>
        [XmlElement(DataType = "date")]
        public System.DateTime DateOfBirth { get; set; }
        public string Nationality { get; set; }
        public CivilStatusType CivilStatus { get; set; }
        /// <summary>
        /// The Specified flag controls even this string: it is written only when
        /// DegreeOfRelationshipSpecified is true, whatever its value.
        /// </summary>
        public string DegreeOfRelationship { get; set; }
        [XmlIgnore]
        public bool DegreeOfRelationshipSpecified { get; set; }
        /// <summary>
        /// Written only when SingleParentSpecified is true, so a false value and an absent one can
        /// be told apart.
        /// </summary>
        public bool SingleParent { get; set; }
        [XmlIgnore]
        public bool SingleParentSpecified { get; set; }
        /// <summary>
        /// Has no Specified flag, so the canton is always written; if unset it is AG.
        /// </summary>
        public CantonType ResidenceCanton { get; set; }
        /// <summary>
        /// Written only when ResidenceCategorySpecified is true.
        /// </summary>
        public ResidenceCategoryType ResidenceCategory { get; set; }
        [XmlIgnore]
        public bool ResidenceCategorySpecified { get; set; }
        public AddressType Address { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SocialInsuranceIdentificationType {
        /// <summary>
        /// Two of the four element names carry a string, so the runtime type of Item cannot pick
        /// the element; XmlChoiceIdentifier makes the serializer take the name from ItemElementName
        /// instead. For example, Item set to a number string with ItemElementName = SVASNumber
        /// writes an SV-AS-Number element. The type of Item has to be the one listed for the chosen
        /// name.
        /// </summary>
        [XmlElement("AHV-AVS-Number", typeof(string))]
        [XmlElement("SV-AS-Number", typeof(string))]
        [XmlElement("SV-AS-AHV-AVS-Number", typeof(SVASAHVAVSNumberType))]
        [XmlElement("unknown", typeof(EmptyType1))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }
        /// <summary>
        /// This member is not written itself. On reading it is set to the name of the element
        /// found, and if unset it is AHVAVSNumber, the member at 0.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    /// <summary>
    /// The XmlEnum names match the XmlElement names on SocialInsuranceIdentificationType.Item
    /// exactly, which is how the serializer pairs a member with an element. IncludeInSchema false
    /// keeps this enum out of a generated schema.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration", IncludeInSchema = false)]
    public enum ItemChoiceType {
        [XmlEnum("AHV-AVS-Number")]
        AHVAVSNumber,
        [XmlEnum("SV-AS-Number")]
        SVASNumber,
        [XmlEnum("SV-AS-AHV-AVS-Number")]
        SVASAHVAVSNumber,
        unknown,
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "SV-AS-AHV-AVS-NumberType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SVASAHVAVSNumberType {
        /// <summary>
        /// Carries both numbers together, with SV-AS-Number written first.
        /// </summary>
        [XmlElement("SV-AS-Number")]
        public string SVASNumber { get; set; }
        [XmlElement("AHV-AVS-Number")]
        public string AHVAVSNumber { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class WorkType {
        public CantonType WorkplaceCanton { get; set; }
        /// <summary>
        /// A plain int without a Specified flag, so ActivityRate is always written, as 0 when
        /// unset.
        /// </summary>
        public int ActivityRate { get; set; }
        public WorkingTimeType WorkingTime { get; set; }
        /// <summary>
        /// Works as a flag: a non-null value writes an Apprentice element, and null writes none.
        /// </summary>
        public EmptyType1 Apprentice { get; set; }
        /// <summary>
        /// Written as a date only, and only when WithdrawalDateSpecified is true.
        /// </summary>
        [XmlElement(DataType = "date")]
        public System.DateTime WithdrawalDate { get; set; }
        [XmlIgnore]
        public bool WithdrawalDateSpecified { get; set; }
        /// <summary>
        /// A string typed as nonNegativeInteger, so it is written exactly as given.
        /// </summary>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string YearsOfService { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class WorkingTimeType {
        /// <summary>
        /// Both values can be written together, unlike the one-of-three choice in
        /// CompanyWorkingTimeType.
        /// </summary>
        public XmlDecimal WeeklyHours { get; set; }
        [XmlElement(DataType = "integer")]
        public string WeeklyLessons { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "AHV-AVS-SalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class AHVAVSSalaryType {
        public TimePeriodType AccountingTime { get; set; }
        [XmlElement("AHV-AVS-Income")]
        public XmlDecimal AHVAVSIncome { get; set; }
        /// <summary>
        /// AHVAVSOpen, ALVACOpen and ALVZACSIncome are optional through their Specified flags. The
        /// two incomes before them have no flag, so no flag gates them.
        /// </summary>
        [XmlElement("AHV-AVS-Open")]
        public XmlDecimal AHVAVSOpen { get; set; }
        [XmlIgnore]
        public bool AHVAVSOpenSpecified { get; set; }
        [XmlElement("ALV-AC-Income")]
        public XmlDecimal ALVACIncome { get; set; }
        [XmlElement("ALV-AC-Open")]
        public XmlDecimal ALVACOpen { get; set; }
        [XmlIgnore]
        public bool ALVACOpenSpecified { get; set; }
        [XmlElement("ALVZ-ACS-Income")]
        public XmlDecimal ALVZACSIncome { get; set; }
        [XmlIgnore]
        public bool ALVZACSIncomeSpecified { get; set; }
        /// <summary>
        /// institutionIDRef is an attribute here and in the other salary types below; a null value
        /// leaves it out.
        /// </summary>
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "UVG-LAA-SalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class UVGLAASalaryType {
        public TimePeriodType AccountingTime { get; set; }
        /// <summary>
        /// The code is held as a plain string; NMTOKEN only types it in the schema.
        /// </summary>
        [XmlElement("UVG-LAA-Code", DataType = "NMTOKEN")]
        public string UVGLAACode { get; set; }
        [XmlElement("UVG-LAA-BaseSalary")]
        public XmlDecimal UVGLAABaseSalary { get; set; }
        [XmlElement("UVG-LAA-ContributorySalary")]
        public XmlDecimal UVGLAAContributorySalary { get; set; }
        [XmlElement("UVG-LAA-GrossSalary")]
        public XmlDecimal UVGLAAGrossSalary { get; set; }
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "UVGZ-LAAC-SalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class UVGZLAACSalaryType {
        public TimePeriodType AccountingTime { get; set; }
        [XmlElement("UVGZ-LAAC-Code", DataType = "NMTOKEN")]
        public string UVGZLAACCode { get; set; }
        [XmlElement("UVGZ-LAAC-BaseSalary")]
        public XmlDecimal UVGZLAACBaseSalary { get; set; }
        [XmlElement("UVGZ-LAAC-ContributorySalary")]
        public XmlDecimal UVGZLAACContributorySalary { get; set; }
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "KTG-AMC-SalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class KTGAMCSalaryType {
        public TimePeriodType AccountingTime { get; set; }
        [XmlElement("KTG-AMC-Code", DataType = "NMTOKEN")]
        public string KTGAMCCode { get; set; }
        [XmlElement("KTG-AMC-ContributorySalary")]
        public XmlDecimal KTGAMCContributorySalary { get; set; }
        [XmlElement("Reference-AHV-AVS-Salary")]
        public XmlDecimal ReferenceAHVAVSSalary { get; set; }
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "BVG-LPP-SalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class BVGLPPSalaryType {
        public TimePeriodType AccountingTime { get; set; }
        [XmlElement("BVG-LPP-Code", DataType = "NMTOKEN")]
        public string BVGLPPCode { get; set; }
        [XmlElement("BVG-LPP-AHV-AVS-Salary")]
        public XmlDecimal BVGLPPAHVAVSSalary { get; set; }
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "FAK-CAF-SalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class FAKCAFSalaryType {
        /// <summary>
        /// This salary type has no institutionIDRef attribute, and it names its period
        /// FAK-CAF-Period instead of AccountingTime.
        /// </summary>
        [XmlElement("FAK-CAF-Period")]
        public TimePeriodType FAKCAFPeriod { get; set; }
        /// <summary>
        /// Always written, since it is an enum without a Specified flag.
        /// </summary>
        [XmlElement("FAK-CAF-WorkplaceCanton")]
        public CantonType FAKCAFWorkplaceCanton { get; set; }
        [XmlElement("FAK-CAF-ContributorySalary")]
        public XmlDecimal FAKCAFContributorySalary { get; set; }
        /// <summary>
        /// Only the supplement is optional here, gated by FAKCAFFamilyIncomeSupplementSpecified.
        /// </summary>
        [XmlElement("FAK-CAF-FamilyIncomeSupplement")]
        public XmlDecimal FAKCAFFamilyIncomeSupplement { get; set; }
        [XmlIgnore]
        public bool FAKCAFFamilyIncomeSupplementSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class TaxSalariesType {
        /// <summary>
        /// XmlElement on the array writes one TaxSalary element per entry directly inside
        /// TaxSalaries.
        /// </summary>
        [XmlElement("TaxSalary")]
        public TaxSalaryType[] TaxSalary { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class TaxSalaryType {
        /// <summary>
        /// Elements are written in this member order. Amounts that have a Specified flag are
        /// written only when the flag is true, while GrossIncome and NetIncome have no flag.
        /// </summary>
        public TimePeriodType Period { get; set; }
        /// <summary>
        /// FreeTransport and CanteenLunchCheck work as flags: a non-null value writes the element,
        /// and null leaves it out.
        /// </summary>
        public EmptyType1 FreeTransport { get; set; }
        public EmptyType1 CanteenLunchCheck { get; set; }
        public XmlDecimal Income { get; set; }
        [XmlIgnore]
        public bool IncomeSpecified { get; set; }
        public FringeBenefitsType FringeBenefits { get; set; }
        public SortSumType SporadicBenefits { get; set; }
        public SortSumType CapitalPayment { get; set; }
        public XmlDecimal OwnershipRight { get; set; }
        [XmlIgnore]
        public bool OwnershipRightSpecified { get; set; }
        public XmlDecimal BoardOfDirectorsRemuneration { get; set; }
        [XmlIgnore]
        public bool BoardOfDirectorsRemunerationSpecified { get; set; }
        public SortSumType OtherBenefits { get; set; }
        public XmlDecimal GrossIncome { get; set; }
        [XmlElement("AHV-ALV-NBUV-AVS-AC-AANP-Contribution")]
        public XmlDecimal AHVALVNBUVAVSACAANPContribution { get; set; }
        [XmlIgnore]
        public bool AHVALVNBUVAVSACAANPContributionSpecified { get; set; }
        [XmlElement("BVG-LPP-Contribution")]
        public BVGLPPContributionType BVGLPPContribution { get; set; }
        public XmlDecimal NetIncome { get; set; }
        public XmlDecimal DeductionAtSource { get; set; }
        [XmlIgnore]
        public bool DeductionAtSourceSpecified { get; set; }
        public ChargesType Charges { get; set; }
        public string OtherFringeBenefits { get; set; }
        public StandardRemarkType StandardRemark { get; set; }
        public string Remark { get; set; }
        public ChargesRuleType ChargesRule { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class FringeBenefitsType {
        /// <summary>
        /// FoodLodging and CompanyCar each depend on their Specified flag; Other is left out when
        /// null.
        /// </summary>
        public XmlDecimal FoodLodging { get; set; }
        [XmlIgnore]
        public bool FoodLodgingSpecified { get; set; }
        public XmlDecimal CompanyCar { get; set; }
        [XmlIgnore]
        public bool CompanyCarSpecified { get; set; }
        public SortSumType Other { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum CantonType {
        /// <summary>
        /// The member order is the same as the CantonType of Viewgen's binding, so AG is 0 and EX
        /// is 26 in both.
        /// </summary>
        AG, AI, AR, BE, BL, BS, FR, GE, GL, GR, JU, LU, NE, NW, OW, SG, SH, SO, SZ, TG, TI, UR, VD, VS, ZG, ZH, EX,
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum SexType {
        F,
        M,
    }

    /// <remarks>The employee's civil state code (1 single, 2 married, ...) parses to the member of that value.</remarks>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum CivilStatusType {
        /// <summary>
        /// Following the member values, code 0 is unknown, 1 single, 2 married, 5 separated and 9
        /// partnershipDissolvedByDeclarationOfLost.
        /// </summary>
        unknown,
        single,
        married,
        widowed,
        divorced,
        separated,
        registeredPartnership,
        partnershipDissolvedByLaw,
        partnershipDissolvedByDeath,
        partnershipDissolvedByDeclarationOfLost,
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum ResidenceCategoryType {
        /// <summary>
        /// XmlEnum sets the name that is written, e.g. settledC is written as settled-C.
        /// othersNotSwiss has no XmlEnum and is written under its own name.
        /// </summary>
        [XmlEnum("shortTerm-L")]
        shortTermL,
        [XmlEnum("annual-B")]
        annualB,
        [XmlEnum("settled-C")]
        settledC,
        [XmlEnum("asylumSeeker-N")]
        asylumSeekerN,
        [XmlEnum("provisionallyAdmittedForeigners-F")]
        provisionallyAdmittedForeignersF,
        [XmlEnum("crossBorder-G")]
        crossBorderG,
        othersNotSwiss,
    }

    /// <remarks>The statistic code lists parse from the employee's codes (1, 2, ...) to the member of that value.</remarks>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum EducationType {
        /// <summary>
        /// Numbering starts at 1, so code 6 gives vocationEducationCompleted; 0, the value of an
        /// unset field, has no member.
        /// </summary>
        universityDegree = 1,
        higherVocationalEducation = 2,
        higherEducationCertificate = 3,
        teacherCertificate = 4,
        universityEntranceCertificate = 5,
        vocationEducationCompleted = 6,
        enterpriseEducation = 7,
        mandatorySchoolOnly = 8,
        otherEducation = 9,
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum SkillType {
        /// <summary>
        /// Numbered 1 to 4, so code 2 is qualified; 0 has no member.
        /// </summary>
        mostDemanding = 1,
        qualified = 2,
        specialised = 3,
        simple = 4,
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum PositionType {
        /// <summary>
        /// Numbered 1 to 5, so code 3 is lowerCadre; 0 has no member.
        /// </summary>
        highestCadre = 1,
        middleCadre = 2,
        lowerCadre = 3,
        lowestCadre = 4,
        withoutCadreFunction = 5,
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum WageFormType {
        /// <summary>
        /// Here wagesCommission is 2 and pieceWorkWage is 3, the reverse of the WageFormType in
        /// Viewgen's binding. XML uses the names, so only numeric casts differ.
        /// </summary>
        timeWages,
        premiumWage,
        wagesCommission,
        pieceWorkWage,
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum PayAgreementType {
        /// <summary>
        /// noCLA is 0, the value of an unset PayAgreement.
        /// </summary>
        noCLA,
        CLA,
        individualContract,
        publicLawContract,
    }
}
