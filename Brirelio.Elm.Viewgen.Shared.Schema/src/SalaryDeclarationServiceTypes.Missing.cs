// The types that the generated binding code refers to but does not hold. Nothing in Viewgen reads
// their members, so the classes carry only what the code around them shows (TimePeriodType's
// from/until), and the enums only the values the salary-declaration module (part 010) uses.
using System;
using System.Xml.Serialization;

namespace Brirelio.Elm.Viewgen.Shared.Schema.sd20051002.Binding.SalaryDeclarationServiceTypes {
    /// <summary>
    /// Has no members, so XmlSerializer reads an element of this type into an empty instance and
    /// skips any child content as unknown; the same holds for the other empty classes below.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class WorkingStateType {
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class NotificationType {
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class EmptyType {
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class UserAgentType {
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    public class AccessInformationType {
    }

    /// <summary>
    /// Unlike the empty classes above, this type is in the SalaryDeclaration namespace, not
    /// SalaryDeclarationContainer.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class TimePeriodType {
        /// <summary>
        /// DataType date makes XmlSerializer read and write only the calendar date: the time part
        /// of the DateTime is dropped on writing and is midnight after reading. The same applies to
        /// until below.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime from;

        [XmlElement(DataType="date")]
        public DateTime until;
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum CantonType {
        /// <summary>
        /// A CantonType field that is never set holds 0, which is AG, and is written as AG.
        /// </summary>
        AG, AI, AR, BE, BL, BS, FR, GE, GL, GR, JU, LU, NE, NW, OW, SG, SH, SO, SZ, TG, TI, UR, VD, VS, ZG, ZH, EX
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum WageFormType {
        /// <summary>
        /// This member order puts pieceWorkWage at 2 and wagesCommission at 3. XML carries the
        /// names, so only a cast through the number depends on this order.
        /// </summary>
        timeWages, premiumWage, pieceWorkWage, wagesCommission
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum PayAgreementType {
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum EducationType {
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum SkillType {
    }

    [Serializable]
    [XmlType(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public enum PositionType {
    }
}
