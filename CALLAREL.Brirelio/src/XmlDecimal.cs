/*
 * Wraps a decimal so XML serialization writes it as invariant-culture text with two fractional
 * digits and reads it back by parsing the element's text. Implicit conversions let it stand in for
 * a plain decimal in both directions.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace CALLAREL.Brirelio
{
    public class XmlDecimal : IXmlSerializable
    {
        private decimal _value;

        public XmlDecimal() { }
        public XmlDecimal(decimal value)
        {
            _value = value;
        }

        public decimal decValue
        {
            get { return _value; }
            set { _value = value; }
        }

        public static implicit operator XmlDecimal(decimal rhs)
        { return new XmlDecimal(rhs); }

        /// <summary>
        /// A null rhs throws NullReferenceException, since decValue is read without a check.
        /// </summary>
        public static implicit operator decimal(XmlDecimal rhs)
        { return rhs.decValue; }

        #region IXmlSerializable Members

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteString(this.ToString());
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // ReadElementString consumes the whole element, and invariant parsing expects a point
            // separator. Text that isn't a number throws FormatException. Since writing keeps two
            // digits, 2.345 comes back as 2.35.
            _value = Decimal.Parse(reader.ReadElementString(), CultureInfo.InvariantCulture);
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        #endregion

        public override string ToString()
        {
            try
            {
                // The "0.00" format always gives two fractional digits, rounding extra ones: 3
                // becomes "3.00", 2.345 becomes "2.35", with a point in every culture.
                return _value.ToString("0.00", CultureInfo.InvariantCulture);
            }
            catch
            {
                return null;
            }
        }

    }
}
