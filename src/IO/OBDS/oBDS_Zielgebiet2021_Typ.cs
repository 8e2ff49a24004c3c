/*
 * Maps the dotted codes used in oBDS XML to enum members for XmlSerializer. The XmlEnum string is
 * what gets read and written, not the member name. Names are built by dropping the dot, so "2.10"
 * becomes Item210. No member has an explicit value, so the integers run from 0 in declaration
 * order. Reordering members therefore changes any stored integer but leaves the XML text
 * unchanged. When XmlSerializer meets a code that has no member, it throws an
 * InvalidOperationException while deserializing.
 */
using System;
using System.Xml.Serialization;

namespace BRARETIA.IO.OBDS
{
    /// <summary>
    /// XmlType puts the enum in the oBDS schema namespace, so elements and attributes typed with it
    /// match the schema's qualified type.
    /// </summary>
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public enum @oBDS_Zielgebiet2021_Typ
    {

        /// <summary>
        /// This is the first member, so its integer value is 0, and it is written to XML as "1.1".
        /// </summary>
        [XmlEnum("1.1")]
        Item11,

        [XmlEnum("1.2")]
        Item12,

        [XmlEnum("1.3")]
        Item13,

        [XmlEnum("1.4")]
        Item14,

        [XmlEnum("1.5")]
        Item15,

        [XmlEnum("2.1")]
        Item21,

        [XmlEnum("2.2")]
        Item22,

        [XmlEnum("2.3")]
        Item23,

        [XmlEnum("2.4")]
        Item24,

        [XmlEnum("2.5")]
        Item25,

        [XmlEnum("2.6")]
        Item26,

        [XmlEnum("2.7")]
        Item27,

        [XmlEnum("2.8")]
        Item28,

        [XmlEnum("2.9")]
        Item29,

        /// <summary>
        /// Item210 is "2.10", not "2.1" followed by "0". Only the XmlEnum string tells apart codes
        /// whose digits would run together, so never derive the code from the member name.
        /// </summary>
        [XmlEnum("2.10")]
        Item210,

        [XmlEnum("2.11")]
        Item211,

        [XmlEnum("2.12")]
        Item212,

        [XmlEnum("3.1")]
        Item31,

        [XmlEnum("3.2")]
        Item32,

        [XmlEnum("3.3")]
        Item33,

        [XmlEnum("3.4")]
        Item34,

        [XmlEnum("3.5")]
        Item35,

        [XmlEnum("3.6")]
        Item36,

        [XmlEnum("3.7")]
        Item37,

        [XmlEnum("3.8")]
        Item38,

        [XmlEnum("4.1")]
        Item41,

        [XmlEnum("4.2")]
        Item42,

        [XmlEnum("4.3")]
        Item43,

        [XmlEnum("4.4")]
        Item44,

        [XmlEnum("4.5")]
        Item45,

        [XmlEnum("4.6")]
        Item46,

        [XmlEnum("4.7")]
        Item47,

        [XmlEnum("4.8")]
        Item48,

        [XmlEnum("4.9")]
        Item49,

        [XmlEnum("4.10")]
        Item410,

        [XmlEnum("4.11")]
        Item411,

        [XmlEnum("4.12")]
        Item412,

        [XmlEnum("4.13")]
        Item413,

        [XmlEnum("5.1")]
        Item51,

        [XmlEnum("5.2")]
        Item52,

        [XmlEnum("5.3")]
        Item53,

        [XmlEnum("5.4")]
        Item54,

        [XmlEnum("5.5")]
        Item55,

        [XmlEnum("5.6")]
        Item56,

        [XmlEnum("5.7")]
        Item57,

        [XmlEnum("5.8")]
        Item58,

        [XmlEnum("5.9")]
        Item59,

        [XmlEnum("5.10")]
        Item510,

        [XmlEnum("5.11")]
        Item511,

        [XmlEnum("5.12")]
        Item512,

        [XmlEnum("6.1")]
        Item61,

        [XmlEnum("6.2")]
        Item62,

        [XmlEnum("6.3")]
        Item63,

        [XmlEnum("6.4")]
        Item64,

        [XmlEnum("6.5")]
        Item65,

        [XmlEnum("6.6")]
        Item66,

        [XmlEnum("6.7")]
        Item67,

        [XmlEnum("6.8")]
        Item68,

        [XmlEnum("6.9")]
        Item69,

        [XmlEnum("6.10")]
        Item610,

        [XmlEnum("6.11")]
        Item611,

        [XmlEnum("6.12")]
        Item612,

        [XmlEnum("6.13")]
        Item613,

        [XmlEnum("6.14")]
        Item614,

        [XmlEnum("6.15")]
        Item615,

        [XmlEnum("6.16")]
        Item616,

        [XmlEnum("6.17")]
        Item617,

        [XmlEnum("6.18")]
        Item618,

        [XmlEnum("6.19")]
        Item619,

        [XmlEnum("7.1")]
        Item71,

        [XmlEnum("7.2")]
        Item72,

        [XmlEnum("7.3")]
        Item73,

        [XmlEnum("7.4")]
        Item74,

        [XmlEnum("7.5")]
        Item75,

        [XmlEnum("7.6")]
        Item76,

        [XmlEnum("7.7")]
        Item77,

        [XmlEnum("7.8")]
        Item78,

        [XmlEnum("7.9")]
        Item79,

        [XmlEnum("8.1")]
        Item81,

        [XmlEnum("8.2")]
        Item82,

        [XmlEnum("9.1")]
        Item91,

        [XmlEnum("9.2")]
        Item92,

        [XmlEnum("9.3")]
        Item93,

        [XmlEnum("9.4")]
        Item94,

        [XmlEnum("9.5")]
        Item95,

        [XmlEnum("9.6")]
        Item96,

        [XmlEnum("9.7")]
        Item97,

        [XmlEnum("9.8")]
        Item98,

        [XmlEnum("9.9")]
        Item99,

        [XmlEnum("9.10")]
        Item910,

        [XmlEnum("9.11")]
        Item911,

        [XmlEnum("9.12")]
        Item912,

        [XmlEnum("9.13")]
        Item913,

        [XmlEnum("9.14")]
        Item914,

        [XmlEnum("9.15")]
        Item915,

        /// <summary>
        /// Group 10 starts here. Item101 is "10.1", so the same concatenated-digit naming applies
        /// to a two-digit group number.
        /// </summary>
        [XmlEnum("10.1")]
        Item101,

        [XmlEnum("10.2")]
        Item102,

        /// <summary>
        /// This is the last of 98 members (5+12+8+13+12+19+9+2+15+3), so Item103 has the integer
        /// value 97.
        /// </summary>
        [XmlEnum("10.3")]
        Item103,
    }
}
