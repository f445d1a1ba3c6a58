// The client of the salary-declaration web service (sd/20051002, generated from the test service's
// description, hence the namespace): the four operations the module calls and their types. The
// request parts that the generator also writes (job, substitution, declaration, company name) are
// its XmlSerializatorItems types, taken over under the names of this client; the service's answers
// (response context, plausibility state, job state per domain, faults) are declared here.
namespace CALLAREL.Brirelio.ch.itserve.tst {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name = "SalaryDeclarationServiceBinding", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationService")]
    public partial class SalaryDeclarationServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {

        /// <summary>
        /// The SOAPAction of every operation is this base with the operation name appended after
        /// the trailing slash. For example, ActionBase + "Ping" yields the action sent for Ping, so
        /// the base must keep its final slash.
        /// </summary>
        private const string ActionBase = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationService/";
        /// <summary>
        /// Namespace of the wrapper elements of all four operations' requests and answers, and of
        /// the request and answer types below. The fault types further down use the separate
        /// SalaryDeclarationServiceTypes namespace instead.
        /// </summary>
        private const string Container = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer";

        /// <summary>
        /// The constructor only fixes the endpoint. Code that must reach a different address sets
        /// Url on the instance after constructing it and before the first call.
        /// </summary>
        public SalaryDeclarationServiceWse() {
            this.Url = "https://tst.itserve.ch/itserve/lohnstandard/showcase/distributor/20051002-0.0/SalaryDeclarationService";
        }

        /// <summary>Connectivity check: the service gives the text back.</summary>
        [SoapDocumentMethod(ActionBase + "Ping", RequestNamespace = Container, ResponseNamespace = Container, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Ping(ref string Text) {
            // Invoke serializes the array's values in order as children of the wrapper element.
            // Ping returns void, so the first value in the answer, the echoed Text, sits at
            // results[0] and is written back through the ref parameter.
            object[] results = this.Invoke("Ping", new object[] { Text });
            Text = (string)results[0];
        }

        /// <summary>Interoperability check: the service gives back the text and the date, tells whether the first operand arrived as the test value, and computes the sum and the difference of the operands.</summary>
        [SoapDocumentMethod(ActionBase + "CheckInteroperability", RequestNamespace = Container, ResponseNamespace = Container, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("Result")]
        public bool CheckInteroperability(ref string Text, decimal Operand1, decimal Operand2, ref DateTime Date, string MonitoringID, out bool Operand1Valid, out decimal Sum, out decimal Difference) {
            // Only the in and ref parameters are sent, in signature order: Text, Operand1,
            // Operand2, Date, MonitoringID. The out parameters have no slot in the request, and
            // reordering this array would put values under the wrong element names.
            object[] results = this.Invoke("CheckInteroperability", new object[] { Text, Operand1, Operand2, Date, MonitoringID });
            // With a return value, results[0] holds it, and the ref and out values follow in
            // declaration order: Text at 1, Date at 2, Operand1Valid at 3, Sum at 4, Difference at
            // 5.
            Text = (string)results[1];
            Date = (DateTime)results[2];
            Operand1Valid = (bool)results[3];
            Sum = (decimal)results[4];
            Difference = (decimal)results[5];
            return (bool)results[0];
        }

        /// <summary>
        /// Sends the declaration and gets back the response context plus a JobID, the same string
        /// that GetStatusFromDeferredDeclaration takes. Because of IsNullable = false, a null
        /// Substitution leaves the element out of the message instead of writing an xsi:nil
        /// element.
        /// </summary>
        [SoapDocumentMethod(ActionBase + "DeclareSalaryDeferred", RequestNamespace = Container, ResponseNamespace = Container, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ResponseContext")]
        public ResponseContextType DeclareSalaryDeferred(RequestContextType RequestContext, JobType Job, [XmlElement(IsNullable = false)] SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration, out string JobID) {
            // Four request parts. JobID comes back as the second answer value (results[1]) behind
            // the ResponseContext return value at results[0].
            object[] results = this.Invoke("DeclareSalaryDeferred", new object[] { RequestContext, Job, Substitution, SalaryDeclaration });
            JobID = (string)results[1];
            return (ResponseContextType)results[0];
        }

        /// <summary>
        /// Asks for the state of an earlier deferred declaration by its JobID. The answer carries
        /// the response context, the plausibility state and whether the declaration was accepted.
        /// </summary>
        [SoapDocumentMethod(ActionBase + "GetStatusFromDeferredDeclaration", RequestNamespace = Container, ResponseNamespace = Container, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ResponseContext")]
        public ResponseContextType GetStatusFromDeferredDeclaration(RequestContextType RequestContext, string JobID, out PlausibilityStateType PlausibilityState, out bool Accepted) {
            object[] results = this.Invoke("GetStatusFromDeferredDeclaration", new object[] { RequestContext, JobID });
            // Index 1 is PlausibilityState and index 2 is Accepted, matching the out parameters'
            // order. The casts throw if the answer holds other types at those positions.
            PlausibilityState = (PlausibilityStateType)results[1];
            Accepted = (bool)results[2];
            return (ResponseContextType)results[0];
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    [XmlRoot("RequestContext", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class RequestContextType {
        public UserAgentType UserAgent { get; set; }
        public CompanyNameType CompanyName { get; set; }
        /// <summary>
        /// DateTime is a value type with no matching Specified property, so TransmissionDate is
        /// always written. If it is never set, DateTime.MinValue goes out.
        /// </summary>
        public DateTime TransmissionDate { get; set; }
        public string RequestID { get; set; }
        /// <summary>
        /// An enum property is always serialized as well; left unset, it sends de, the enum's first
        /// member with value 0.
        /// </summary>
        public LanguageCodeType LanguageCode { get; set; }
        public string MonitoringID { get; set; }
        /// <summary>
        /// EmptyType has no members, so only the element's presence carries information. A non-null
        /// instance writes an empty TestCase element, and null leaves the element out.
        /// </summary>
        public EmptyType TestCase { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class CompanyNameType : XmlSerializatorItems.CompanyNameType {
    }

    /// <summary>
    /// The member names are written verbatim as the XML text, so renaming or reordering members
    /// changes what goes on the wire, or which value is the default.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public enum LanguageCodeType {
        de,
        fr,
        it,
        en,
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class UserAgentType {
        /// <summary>
        /// All four are strings, and a null property is left out of the UserAgent element.
        /// </summary>
        public string Producer { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Certificate { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class EmptyType {
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Job", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class JobType : XmlSerializatorItems.JobType {
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Substitution", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class SubstitutionType : XmlSerializatorItems.SubstitutionType {
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("SalaryDeclaration", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class SalaryDeclarationType : XmlSerializatorItems.SalaryDeclarationType {
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class ResponseContextType {
        public UserAgentType UserAgent { get; set; }
        public string InstitutionName { get; set; }
        public DateTime TransmissionDate { get; set; }
        public string ResponseID { get; set; }
        public string RequestID { get; set; }
        /// <summary>
        /// As in the request context, a non-null TestCase only means the element was present in the
        /// answer.
        /// </summary>
        public EmptyType TestCase { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    [XmlRoot("PlausibilityState", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class PlausibilityStateType {
        /// <summary>
        /// The element name picks the runtime type of Item: Plausible yields
        /// PlausibleNotificationsType, and ValidityPlausibilityChecking yields EmptyType. Because
        /// the two types differ, a type test on Item is enough to tell the cases apart, and no
        /// choice identifier is needed.
        /// </summary>
        [XmlElement("Plausible", typeof(PlausibleNotificationsType))]
        [XmlElement("ValidityPlausibilityChecking", typeof(EmptyType))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class PlausibleNotificationsType {
        /// <summary>
        /// The Notification items are wrapped in a Warning (or Info) element. When the wrapper is
        /// absent from the answer, the array stays null, so callers test for null before looping.
        /// </summary>
        [XmlArrayItem("Notification", IsNullable = false)]
        public NotificationType[] Warning { get; set; }
        [XmlArrayItem("Notification", IsNullable = false)]
        public NotificationType[] Info { get; set; }
        public JobStateType JobState { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class NotificationType {
        public string DescriptionCode { get; set; }
        public string Description { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class JobStateType {
        /// <summary>
        /// XmlElement on an array without XmlArray flattens it into repeated AHV-AVS elements, one
        /// per entry, each told apart by its institutionIDRef. The hyphenated element names are not
        /// valid C# identifiers, hence the shortened property names.
        /// </summary>
        [XmlElement("AHV-AVS")]
        public WorkingStateMultiType[] AHVAVS { get; set; }
        [XmlElement("UVG-LAA")]
        public WorkingStateMultiType[] UVGLAA { get; set; }
        [XmlElement("UVGZ-LAAC")]
        public WorkingStateMultiType[] UVGZLAAC { get; set; }
        [XmlElement("KTG-AMC")]
        public WorkingStateMultiType[] KTGAMC { get; set; }
        [XmlElement("BVG-LPP")]
        public WorkingStateMultiType[] BVGLPP { get; set; }
        [XmlElement("FAK-CAF")]
        public WorkingStateMultiType[] FAKCAF { get; set; }
        /// <summary>
        /// The cantonal tax administration and the statistical office each have one plain state
        /// without an institution reference, unlike the repeated domains above.
        /// </summary>
        public WorkingStateType CantonalTaxAdministration { get; set; }
        public WorkingStateType SwissFederalStatisticalOffice { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class WorkingStateType {
        /// <summary>
        /// Ignored and Processing both map to EmptyType, so Item's type alone cannot tell them
        /// apart. XmlChoiceIdentifier links Item to ItemElementName, which is filled from the
        /// element name when reading. For example, &lt;Processing/&gt; yields an EmptyType Item
        /// with ItemElementName = Processing. When writing, the two must match, or the serializer
        /// throws.
        /// </summary>
        [XmlElement("Delayed", typeof(DelayedResponseType))]
        [XmlElement("Error", typeof(ErrorResponseType))]
        [XmlElement("Ignored", typeof(EmptyType))]
        [XmlElement("Processing", typeof(EmptyType))]
        [XmlElement("Success", typeof(SuccessResponseType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }
        /// <summary>
        /// XmlIgnore keeps the selector from being written as an element of its own; it only names
        /// which choice Item holds.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class WorkingStateMultiType : WorkingStateType {
        /// <summary>
        /// Written as an attribute of each repeated domain element, so entries of the same domain
        /// keep their institution apart.
        /// </summary>
        [XmlAttribute()]
        public string institutionIDRef { get; set; }
    }

    /// <summary>
    /// IncludeInSchema = false keeps this selector out of the generated schema. Its member names
    /// must equal the element names in WorkingStateType's XmlElement attributes exactly, since the
    /// serializer matches them by name.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", IncludeInSchema = false)]
    public enum ItemChoiceType1 {
        Delayed,
        Error,
        Ignored,
        Processing,
        Success,
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class DelayedResponseType {
        /// <summary>
        /// Non-nullable DateTime, present whenever the Delayed choice is present.
        /// </summary>
        public DateTime ExpectedAvailability { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class ErrorResponseType {
        public string EndUserInformation { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class SuccessResponseType {
        /// <summary>
        /// Warning and Info have the same wrapped-array shape as in PlausibleNotificationsType and
        /// can likewise be null when absent.
        /// </summary>
        public ResponseStateType ResponseState { get; set; }
        public AddresseeContextType AddresseeContext { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class ResponseStateType {
        [XmlArrayItem("Notification", IsNullable = false)]
        public NotificationType[] Warning { get; set; }
        [XmlArrayItem("Notification", IsNullable = false)]
        public NotificationType[] Info { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class AddresseeContextType {
        public string InstitutionName { get; set; }
        public EmptyType TestCase { get; set; }
        /// <summary>
        /// Null when the answer has no Completion element.
        /// </summary>
        public CompletionType Completion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public partial class CompletionType {
        /// <summary>
        /// DataType anyURI makes the serializer type the element as xs:anyURI while the value stays
        /// a plain string, unchecked against the Uri syntax.
        /// </summary>
        [XmlElement(DataType = "anyURI")]
        public string Url { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string Key { get; set; }
        public string Password { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes")]
    [XmlRoot("SalaryDeclarationFault", Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes")]
    public partial class SalaryDeclarationFaultType {
        /// <summary>
        /// A SOAP fault makes Invoke throw a SoapException. Because this type's XmlRoot names the
        /// SalaryDeclarationFault element in the ServiceTypes namespace, the exception's Detail
        /// content can be deserialized into it.
        /// </summary>
        public FaultStateType FaultState { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes")]
    public partial class FaultStateType {
        public string Code { get; set; }
        /// <summary>
        /// The Error elements are repeated directly inside FaultState without a wrapper, and the
        /// array is null when none occur.
        /// </summary>
        [XmlElement("Error")]
        public ErrorType[] Error { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes")]
    public partial class ErrorType {
        public string Description { get; set; }
    }
}
