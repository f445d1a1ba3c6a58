// The container part of the sd/20051002 schema (namespace SalaryDeclarationContainer) that the
// generator fills: the DeclareSalary and DeclareSalaryDeferred documents with their request context,
// job and substitution, and the company name type they share with the declaration.
namespace CALLAREL.Brirelio.XmlSerializatorItems {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    [XmlRoot(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", IsNullable = false)]
    public partial class DeclareSalary {
        /// <summary>
        /// AnonymousType together with XmlRoot makes DeclareSalary the root element itself, with no
        /// named schema type. Its children are written in this order, and null ones are left out.
        /// </summary>
        public RequestContextType RequestContext { get; set; }
        public JobType Job { get; set; }
        public SubstitutionType Substitution { get; set; }
        public SalaryDeclarationType SalaryDeclaration { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    [XmlRoot(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", IsNullable = false)]
    public partial class DeclareSalaryDeferred {
        /// <summary>
        /// Has the same members as DeclareSalary but is its own root element. The two classes share
        /// no base type, so each one has to be filled on its own.
        /// </summary>
        public RequestContextType RequestContext { get; set; }
        public JobType Job { get; set; }
        public SubstitutionType Substitution { get; set; }
        public SalaryDeclarationType SalaryDeclaration { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class RequestContextType {
        public UserAgentType UserAgent { get; set; }
        public CompanyNameType CompanyName { get; set; }
        /// <summary>
        /// Written as xs:dateTime, including its time part.
        /// </summary>
        public System.DateTime TransmissionDate { get; set; }
        public string RequestID { get; set; }
        /// <summary>
        /// A value-type enum without a Specified flag, so LanguageCode is always written; if unset
        /// it is de, the member at 0.
        /// </summary>
        public LanguageCodeType LanguageCode { get; set; }
        public string MonitoringID { get; set; }
        /// <summary>
        /// The element works as a flag: a non-null EmptyType writes an empty TestCase element, and
        /// null writes nothing.
        /// </summary>
        public EmptyType TestCase { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class UserAgentType {
        public string Producer { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Certificate { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public enum LanguageCodeType {
        de,
        fr,
        it,
        en,
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class EmptyType {
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class CompanyNameType {
        /// <summary>
        /// Although this class is declared alongside the container types, it is in the
        /// SalaryDeclaration namespace. Its HR-RC-Name and ComplementaryLine children are therefore
        /// qualified in that namespace, even under RequestContext.
        /// </summary>
        [XmlElement("HR-RC-Name")]
        public string HRRCName { get; set; }
        public string ComplementaryLine { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class JobType {
        public AddresseeType Addressees { get; set; }
        public UserNotificationType EndUserNotification { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class AddresseeType {
        /// <summary>
        /// Each insurer array uses XmlElement, so every entry becomes one repeated element directly
        /// under Addressees, with no wrapper. A null or empty array writes none.
        /// </summary>
        [XmlElement("AHV-AVS")]
        public ControlsMultiType[] AHVAVS { get; set; }
        [XmlElement("UVG-LAA")]
        public ControlsMultiType[] UVGLAA { get; set; }
        [XmlElement("UVGZ-LAAC")]
        public ControlsMultiType[] UVGZLAAC { get; set; }
        [XmlElement("KTG-AMC")]
        public ControlsMultiType[] KTGAMC { get; set; }
        [XmlElement("BVG-LPP")]
        public ControlsMultiType[] BVGLPP { get; set; }
        [XmlElement("FAK-CAF")]
        public ControlsMultiType[] FAKCAF { get; set; }
        /// <summary>
        /// The two authorities each take a single ControlsType, which has no institutionIDRef
        /// attribute.
        /// </summary>
        public ControlsType CantonalTaxAdministration { get; set; }
        public ControlsType SwissFederalStatisticalOffice { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class ControlsType {
        /// <summary>
        /// A plain bool, always written; if left unset it is false.
        /// </summary>
        public bool ProcessByDistributor { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class ControlsMultiType : ControlsType {
        /// <summary>
        /// ControlsMultiType inherits ProcessByDistributor as a child element and adds this
        /// attribute; a null value leaves the attribute out.
        /// </summary>
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class CarbonCopyAddresseeType {
        public string PartnerID { get; set; }
        public string Name { get; set; }
        public string ComplementaryLine { get; set; }
        public string Street { get; set; }
        [XmlElement("ZIP-Code")]
        public string ZIPCode { get; set; }
        public string City { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class UserNotificationType {
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class SubstitutionType {
        /// <summary>
        /// Both IDs are plain strings and PredecessorRequestID is written first; a null value
        /// leaves its element out.
        /// </summary>
        public string PredecessorRequestID { get; set; }
        public string PredecessorResponseIDWithAcceptedState { get; set; }
    }
}
