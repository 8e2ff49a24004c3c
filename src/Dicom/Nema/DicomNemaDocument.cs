/*
 * Plain data classes hold DICOM context groups (CID) and tag definitions as public fields, with no
 * logic beyond ToString. A CID owns lists of its entries and of includes, and an include names
 * another CID only by a string.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata.Ecma335;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Dicom.Nema {
    #region DTO
    public class CID {
        public Datasource Datasource;

        public string ID;
        public string Name;
        public string Info;
        public string Note;
        public string Type;
        public string Version;
        public string Published;

        public string UID;

        public bool Retired;

        public string HrefHtml;
        public string HrefFhirJson;
        public string HrefFhirXml;
        public string HrefIheSvsXml;

        public override string ToString() {
            // Joins ID, Name and a bracketed entry count with "|", dropping null or blank parts;
            // e.g. ID "X", empty Name and 3 entries give "X|[3]", and with no entries the count
            // part is null and left out.
            return string.Join("|", new List<string> { ID, Name, this.Entries.Any() ? $"[{this.Entries.Count()}]" : null }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        /// <summary>
        /// Both lists start empty, so ToString and callers can enumerate a freshly created CID
        /// without a null check.
        /// </summary>
        public List<CIDEntry> Entries = new();
        public List<CIDInclude> Includes = new();
    }
    public class CIDEntry {
        public string DefinedInCid;

        public string CodingSchemeDesignator;
        public string CodingSchemeVersion;
        public string CodeValue;
        public string CodeMeaning;

        // EXTENSION
        public string ReferenceSnomedName;
        public string ReferenceSnomedLink;
        public string ReferenceUmlsName;
        public string ReferenceUmlsLink;
        public string ReferenceNcdrName;
        public string ReferenceNcdrLink;
        public string ReferenceTradename;

        public override string ToString() {
            // Joins the four coding fields with "|", skipping null or blank ones, so an entry
            // without a scheme version prints as "designator|value|meaning".
            return string.Join("|", new List<string> { CodingSchemeDesignator, CodingSchemeVersion, CodeValue, CodeMeaning }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }
    }
    public class CIDInclude {
        /// <summary>
        /// Only the referenced CID's identifier is stored, with no link to a CID object.
        /// </summary>
        public string ReferenceCID;
    }
    public class Tag {
        public Datasource Datasource;

        public string ID;
        public string Name;
        public string Keyword;
        public string VR;
        public string VM;
        public int VMMin;
        public int VMMax;

        public bool Retired;
    }
    #endregion
}
