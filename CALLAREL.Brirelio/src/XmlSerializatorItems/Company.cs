// The company part of the sd/20051002 declaration (namespace SalaryDeclaration) that the generator
// fills: description, counters, the insurers' totals and the statistic. The totals and the statistic
// have the same XML names as Viewgen's binding (part 013), with XmlDecimal amounts.
namespace CALLAREL.Brirelio.XmlSerializatorItems {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SalaryDeclarationType {
        /// <summary>
        /// XmlSerializer writes elements in member declaration order, so Company comes before
        /// GeneralSalaryDeclarationDescription and moving these lines changes the XML. A null
        /// member is left out.
        /// </summary>
        public CompanyType Company { get; set; }
        public GeneralSalaryDeclarationDescriptionType GeneralSalaryDeclarationDescription { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class CompanyType {
        /// <summary>
        /// The same order rule applies here: CompanyDescription, Insurances, Staff, SalaryTotals,
        /// SalaryCounters, then Statistic.
        /// </summary>
        public CompanyDescriptionType CompanyDescription { get; set; }
        public CustomerIdentificationType Insurances { get; set; }
        /// <summary>
        /// Staff is written as a Staff wrapper holding one Person element per entry; with
        /// IsNullable false, null entries get no element. A null array leaves Staff out, while an
        /// empty array writes an empty Staff element.
        /// </summary>
        [XmlArrayItem("Person", IsNullable = false)]
        public PersonType[] Staff { get; set; }
        public SalaryTotalsType SalaryTotals { get; set; }
        public SalaryCountersType SalaryCounters { get; set; }
        public StatisticType Statistic { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class CompanyDescriptionType {
        public CompanyNameType Name { get; set; }
        public AddressType Address { get; set; }
        /// <summary>
        /// A property name cannot hold these hyphens, so the element names come from the
        /// attributes, here and on UIDEHRA.
        /// </summary>
        [XmlElement("BUR-REE-Number", DataType = "NMTOKEN")]
        public string BURREENumber { get; set; }
        [XmlElement("UID-EHRA")]
        public string UIDEHRA { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class AddressType {
        public string ComplementaryLine { get; set; }
        public string Street { get; set; }
        [XmlElement("ZIP-Code")]
        public string ZIPCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class GeneralSalaryDeclarationDescriptionType {
        /// <summary>
        /// Without a DataType this is written as xs:dateTime, with the time and, as far as the
        /// DateTime's Kind allows, a time-zone offset.
        /// </summary>
        public System.DateTime CreationDate { get; set; }
        /// <summary>
        /// The year is kept as a string and written exactly as given, so the caller supplies the
        /// year text itself, e.g. four digits.
        /// </summary>
        [XmlElement(DataType = "gYear")]
        public string AccountingPeriod { get; set; }
        public ContactPersonType ContactPerson { get; set; }
        public string Comments { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class ContactPersonType {
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SalaryCountersType {
        /// <summary>
        /// Each counter is paired with a Specified flag: XmlSerializer writes the element only when
        /// the flag is true, and sets the flag when it reads the element. For example,
        /// NumberOfTaxSalaryTags = 3 with NumberOfTaxSalaryTagsSpecified false writes no
        /// NumberOf-TaxSalary-Tags element at all.
        /// </summary>
        [XmlElement("NumberOf-AHV-AVS-Salary-Tags")]
        public uint NumberOfAHVAVSSalaryTags { get; set; }
        [XmlIgnore]
        public bool NumberOfAHVAVSSalaryTagsSpecified { get; set; }
        [XmlElement("NumberOf-UVG-LAA-Salary-Tags")]
        public uint NumberOfUVGLAASalaryTags { get; set; }
        [XmlIgnore]
        public bool NumberOfUVGLAASalaryTagsSpecified { get; set; }
        [XmlElement("NumberOf-UVGZ-LAAC-Salary-Tags")]
        public uint NumberOfUVGZLAACSalaryTags { get; set; }
        [XmlIgnore]
        public bool NumberOfUVGZLAACSalaryTagsSpecified { get; set; }
        [XmlElement("NumberOf-KTG-AMC-Salary-Tags")]
        public uint NumberOfKTGAMCSalaryTags { get; set; }
        [XmlIgnore]
        public bool NumberOfKTGAMCSalaryTagsSpecified { get; set; }
        [XmlElement("NumberOf-BVG-LPP-Salary-Tags")]
        public uint NumberOfBVGLPPSalaryTags { get; set; }
        [XmlIgnore]
        public bool NumberOfBVGLPPSalaryTagsSpecified { get; set; }
        [XmlElement("NumberOf-FAK-CAF-Salary-Tags")]
        public uint NumberOfFAKCAFSalaryTags { get; set; }
        [XmlIgnore]
        public bool NumberOfFAKCAFSalaryTagsSpecified { get; set; }
        [XmlElement("NumberOf-TaxAnnuity-Tags")]
        public uint NumberOfTaxAnnuityTags { get; set; }
        [XmlIgnore]
        public bool NumberOfTaxAnnuityTagsSpecified { get; set; }
        [XmlElement("NumberOf-TaxSalary-Tags")]
        public uint NumberOfTaxSalaryTags { get; set; }
        [XmlIgnore]
        public bool NumberOfTaxSalaryTagsSpecified { get; set; }
        [XmlElement("NumberOf-StatisticSalaries-Tags")]
        public uint NumberOfStatisticSalariesTags { get; set; }
        [XmlIgnore]
        public bool NumberOfStatisticSalariesTagsSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "AHV-AVS-TotalsType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class AHVAVSTotalsType {
        /// <summary>
        /// TypeName gives the schema type the hyphenated name that a C# class name cannot hold, as
        /// on the other totals types below. The total elements are written in this member order.
        /// </summary>
        [XmlElement("Total-AHV-AVS-Incomes")]
        public XmlDecimal TotalAHVAVSIncomes { get; set; }
        [XmlElement("Total-AHV-AVS-Open")]
        public XmlDecimal TotalAHVAVSOpen { get; set; }
        [XmlElement("Total-ALV-AC-Incomes")]
        public XmlDecimal TotalALVACIncomes { get; set; }
        [XmlElement("Total-ALVZ-ACS-Incomes")]
        public XmlDecimal TotalALVZACSIncomes { get; set; }
        [XmlElement("Total-ALV-AC-Open")]
        public XmlDecimal TotalALVACOpen { get; set; }
        /// <summary>
        /// Written as an attribute of the totals element; a null string leaves the attribute out.
        /// </summary>
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "FAK-CAF-FLG-LFA-TotalsType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class FAKCAFFLGLFATotalsType {
        /// <summary>
        /// XmlElement on an array writes one Total-FAK-CAF-IncomesPerCanton element per entry
        /// directly under the parent, with no wrapper. This differs from the XmlArray members of
        /// the category totals below.
        /// </summary>
        [XmlElement("Total-FAK-CAF-IncomesPerCanton")]
        public TotalFAKCAFIncomesPerCantonType[] TotalFAKCAFIncomesPerCanton { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "Total-FAK-CAF-IncomesPerCantonType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class TotalFAKCAFIncomesPerCantonType {
        [XmlElement("Total-FAK-CAF-Incomes")]
        public XmlDecimal TotalFAKCAFIncomes { get; set; }
        /// <summary>
        /// An enum is a value type and has no Specified flag here, so Canton is always written; if
        /// left unset it is 0, the first member.
        /// </summary>
        public CantonType Canton { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "KTG-AMC-TotalsType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class KTGAMCTotalsType {
        /// <summary>
        /// XmlArray with XmlArrayItem gives a KTG-AMC-CategoryTotals wrapper holding one
        /// KTG-AMC-CategoryTotal per entry. A null array leaves the wrapper out.
        /// </summary>
        [XmlArray("KTG-AMC-CategoryTotals")]
        [XmlArrayItem("KTG-AMC-CategoryTotal", IsNullable = false)]
        public GenericCategoryTotalType[] KTGAMCCategoryTotals { get; set; }
        [XmlElement("KTG-AMC-MasterTotal")]
        public XmlDecimal KTGAMCMasterTotal { get; set; }
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class GenericCategoryTotalType {
        /// <summary>
        /// NMTOKEN types the code as an XML name token in the schema; here the value stays a plain
        /// string.
        /// </summary>
        [XmlElement(DataType = "NMTOKEN")]
        public string CategoryCode { get; set; }
        [XmlElement("Female-Total")]
        public XmlDecimal FemaleTotal { get; set; }
        [XmlElement("Male-Total")]
        public XmlDecimal MaleTotal { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "UVGZ-LAAC-TotalsType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class UVGZLAACTotalsType {
        /// <summary>
        /// Uses the same wrapper layout as the KTG-AMC totals above, with the master total element
        /// after the wrapper.
        /// </summary>
        [XmlArray("UVGZ-LAAC-CategoryTotals")]
        [XmlArrayItem("UVGZ-LAAC-CategoryTotal", IsNullable = false)]
        public GenericCategoryTotalType[] UVGZLAACCategoryTotals { get; set; }
        [XmlElement("UVGZ-LAAC-MasterTotal")]
        public XmlDecimal UVGZLAACMasterTotal { get; set; }
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "UVG-LAA-BranchTotalType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class UVGLAABranchTotalType {
        [XmlElement(DataType = "NMTOKEN")]
        public string BranchIdentifier { get; set; }
        [XmlElement("NBU-BU-ANP-AP-Total")]
        public XmlDecimal NBUBUANPAPTotal { get; set; }
        [XmlElement("BU-AP-Total")]
        public XmlDecimal BUAPTotal { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(TypeName = "UVG-LAA-TotalsType", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class UVGLAATotalsType {
        /// <summary>
        /// Branch totals go inside a UVG-LAA-BranchTotals wrapper. The master total and the two
        /// person counts follow it, in this order.
        /// </summary>
        [XmlArray("UVG-LAA-BranchTotals")]
        [XmlArrayItem("UVG-LAA-BranchTotal", IsNullable = false)]
        public UVGLAABranchTotalType[] UVGLAABranchTotals { get; set; }
        [XmlElement("UVG-LAA-MasterTotal")]
        public XmlDecimal UVGLAAMasterTotal { get; set; }
        /// <summary>
        /// XmlSerializer maps nonNegativeInteger to string, so the count is written exactly as set;
        /// nothing here checks that it is a non-negative number.
        /// </summary>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string NumberOfFemalePersons { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string NumberOfMalePersons { get; set; }
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class StatisticType {
        public CompanyWorkingTimeType CompanyWorkingTime { get; set; }
        /// <summary>
        /// PayAgreement is a value-type enum without a Specified flag, so it is always written; if
        /// unset it is noCLA, the member at 0.
        /// </summary>
        public PayAgreementType PayAgreement { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class CompanyWorkingTimeType {
        /// <summary>
        /// Only one of the three elements is written, and the serializer picks its name from the
        /// runtime type of Item: an XmlDecimal becomes WeeklyHours, a WeeklyHoursAndLessonsType
        /// becomes WeeklyHoursAndLessons, and a string becomes WeeklyLessons. Because the three
        /// types differ, no choice identifier is needed. A value of any other type cannot be
        /// written, and null writes none of them.
        /// </summary>
        [XmlElement("WeeklyHours", typeof(XmlDecimal))]
        [XmlElement("WeeklyHoursAndLessons", typeof(WeeklyHoursAndLessonsType))]
        [XmlElement("WeeklyLessons", typeof(string), DataType = "integer")]
        public object Item { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class WeeklyHoursAndLessonsType {
        /// <summary>
        /// Here both values can be present together, with WeeklyHours written before WeeklyLessons.
        /// </summary>
        public XmlDecimal WeeklyHours { get; set; }
        [XmlElement(DataType = "integer")]
        public string WeeklyLessons { get; set; }
    }
}
