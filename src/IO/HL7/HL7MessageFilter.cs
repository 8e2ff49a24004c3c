/*
 * Keeps a set of HL7 message-type codes, each switched on or off, and converts it to and from
 * text. All state sits in one dictionary keyed by three-letter code. SetFilterDictionary fills
 * that dictionary with a fixed list of codes, all set to one value, and both constructors, Clear,
 * ParseFilter and the All setter go through it, so the per-code properties always find their key.
 * ParseFilter and LoadXml read a comma- or semicolon-separated list and switch on the codes it
 * names, while FilterText and FilterList read back the codes that are on. FilterText uses commas,
 * so its output can be passed back to ParseFilter to give the same selection.
 */
using ACL;
using ACL.Data;
using BRARETIA.IO.Log;
using System;
using System.Collections.Generic;
using System.Xml;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// A code is either selected or not, and no code path adds a key outside the fixed list, so
    /// unknown codes can never be stored.
    /// </summary>
    public class HL7MessageFilter
    {
        /// <summary>
        /// Builds a comma-separated list of the codes that are switched on, in the dictionary's
        /// enumeration order. For example, with only ADT and ORU on it returns "ADT,ORU"; with none
        /// on it returns an empty string, never null.
        /// </summary>
        public string FilterText
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (KeyValuePair<string, bool> kvp in _FilterDictionary)
                {
                    if (kvp.Value)
                    {
                        // The first code found is appended bare and later ones get a leading
                        // comma, so the result never starts or ends with a separator.
                        if (sb.Length == 0)
                        {
                            sb.Append(kvp.Key);
                        }
                        else
                        {
                            sb.Append(",");
                            sb.Append(kvp.Key);
                        }
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Gives the same selection as FilterText, but as a new list on each call, so changing the
        /// returned list does not change the filter. With no code on, the list is empty.
        /// </summary>
        public System.Collections.Generic.List<string> FilterList
        {
            get
            {
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
                foreach (System.Collections.Generic.KeyValuePair<string, bool> kvp in _FilterDictionary)
                {
                    if (kvp.Value)
                    {
                        result.Add(kvp.Key);
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// The getter is true only when every code is on, and a single code that is off makes it
        /// false. The setter rebuilds the dictionary with every code set to the given value, so All
        /// = false clears the selection and All = true selects every code.
        /// </summary>
        public bool All
        {
            get
            {
                // Returns at the first code found off, so the loop only runs to the end when all
                // codes are on.
                foreach (KeyValuePair<string, bool> kvp in _FilterDictionary)
                {
                    if (kvp.Value == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            set
            {
                // Replaces the whole dictionary, discarding any earlier per-code settings.
                SetFilterDictionary(value);
            }
        }
        /// <summary>
        /// Each of these properties reads or writes the entry for its own code. The keys are
        /// already added by SetFilterDictionary, so setting one only changes a value and never adds
        /// an entry.
        /// </summary>
        public bool ADT { get { return _FilterDictionary["ADT"]; } set { _FilterDictionary["ADT"] = value; } }
        public bool BAR { get { return _FilterDictionary["BAR"]; } set { _FilterDictionary["BAR"] = value; } }
        public bool BPS { get { return _FilterDictionary["BPS"]; } set { _FilterDictionary["BPS"] = value; } }
        public bool BRP { get { return _FilterDictionary["BRP"]; } set { _FilterDictionary["BRP"] = value; } }
        public bool BRT { get { return _FilterDictionary["BRT"]; } set { _FilterDictionary["BRT"] = value; } }
        public bool BTS { get { return _FilterDictionary["BTS"]; } set { _FilterDictionary["BTS"] = value; } }
        public bool CRM { get { return _FilterDictionary["CRM"]; } set { _FilterDictionary["CRM"] = value; } }
        public bool CSU { get { return _FilterDictionary["CSU"]; } set { _FilterDictionary["CSU"] = value; } }
        public bool DFT { get { return _FilterDictionary["DFT"]; } set { _FilterDictionary["DFT"] = value; } }
        public bool DSR { get { return _FilterDictionary["DSR"]; } set { _FilterDictionary["DSR"] = value; } }
        public bool EDR { get { return _FilterDictionary["EDR"]; } set { _FilterDictionary["EDR"] = value; } }
        public bool EQQ { get { return _FilterDictionary["EQQ"]; } set { _FilterDictionary["EQQ"] = value; } }
        public bool ERP { get { return _FilterDictionary["ERP"]; } set { _FilterDictionary["ERP"] = value; } }
        public bool MFD { get { return _FilterDictionary["MFD"]; } set { _FilterDictionary["MFD"] = value; } }
        public bool MFN { get { return _FilterDictionary["MFN"]; } set { _FilterDictionary["MFN"] = value; } }
        public bool MFQ { get { return _FilterDictionary["MFQ"]; } set { _FilterDictionary["MFQ"] = value; } }
        public bool NMD { get { return _FilterDictionary["NMD"]; } set { _FilterDictionary["NMD"] = value; } }
        public bool NMQ { get { return _FilterDictionary["NMQ"]; } set { _FilterDictionary["NMQ"] = value; } }
        public bool NUL { get { return _FilterDictionary["NUL"]; } set { _FilterDictionary["NUL"] = value; } }
        public bool OMB { get { return _FilterDictionary["OMB"]; } set { _FilterDictionary["OMB"] = value; } }
        public bool OMD { get { return _FilterDictionary["OMD"]; } set { _FilterDictionary["OMD"] = value; } }
        public bool OMG { get { return _FilterDictionary["OMG"]; } set { _FilterDictionary["OMG"] = value; } }
        public bool OMI { get { return _FilterDictionary["OMI"]; } set { _FilterDictionary["OMI"] = value; } }
        public bool OML { get { return _FilterDictionary["OML"]; } set { _FilterDictionary["OML"] = value; } }
        public bool OMN { get { return _FilterDictionary["OMN"]; } set { _FilterDictionary["OMN"] = value; } }
        public bool OMP { get { return _FilterDictionary["OMP"]; } set { _FilterDictionary["OMP"] = value; } }
        public bool OMS { get { return _FilterDictionary["OMS"]; } set { _FilterDictionary["OMS"] = value; } }
        public bool ORB { get { return _FilterDictionary["ORB"]; } set { _FilterDictionary["ORB"] = value; } }
        public bool ORD { get { return _FilterDictionary["ORD"]; } set { _FilterDictionary["ORD"] = value; } }
        public bool ORF { get { return _FilterDictionary["ORF"]; } set { _FilterDictionary["ORF"] = value; } }
        public bool ORG { get { return _FilterDictionary["ORG"]; } set { _FilterDictionary["ORG"] = value; } }
        public bool ORI { get { return _FilterDictionary["ORI"]; } set { _FilterDictionary["ORI"] = value; } }
        public bool ORL { get { return _FilterDictionary["ORL"]; } set { _FilterDictionary["ORL"] = value; } }
        public bool ORM { get { return _FilterDictionary["ORM"]; } set { _FilterDictionary["ORM"] = value; } }
        public bool ORN { get { return _FilterDictionary["ORN"]; } set { _FilterDictionary["ORN"] = value; } }
        public bool ORP { get { return _FilterDictionary["ORP"]; } set { _FilterDictionary["ORP"] = value; } }
        public bool ORR { get { return _FilterDictionary["ORR"]; } set { _FilterDictionary["ORR"] = value; } }
        public bool ORS { get { return _FilterDictionary["ORS"]; } set { _FilterDictionary["ORS"] = value; } }
        public bool ORU { get { return _FilterDictionary["ORU"]; } set { _FilterDictionary["ORU"] = value; } }
        public bool OSQ { get { return _FilterDictionary["OSQ"]; } set { _FilterDictionary["OSQ"] = value; } }
        public bool OUL { get { return _FilterDictionary["OUL"]; } set { _FilterDictionary["OUL"] = value; } }
        public bool PEX { get { return _FilterDictionary["PEX"]; } set { _FilterDictionary["PEX"] = value; } }
        public bool PGL { get { return _FilterDictionary["PGL"]; } set { _FilterDictionary["PGL"] = value; } }
        public bool PIN { get { return _FilterDictionary["PIN"]; } set { _FilterDictionary["PIN"] = value; } }
        public bool PMU { get { return _FilterDictionary["PMU"]; } set { _FilterDictionary["PMU"] = value; } }
        public bool PPG { get { return _FilterDictionary["PPG"]; } set { _FilterDictionary["PPG"] = value; } }
        public bool PPP { get { return _FilterDictionary["PPP"]; } set { _FilterDictionary["PPP"] = value; } }
        public bool PPR { get { return _FilterDictionary["PPR"]; } set { _FilterDictionary["PPR"] = value; } }
        public bool PPT { get { return _FilterDictionary["PPT"]; } set { _FilterDictionary["PPT"] = value; } }
        public bool PPV { get { return _FilterDictionary["PPV"]; } set { _FilterDictionary["PPV"] = value; } }
        public bool PRR { get { return _FilterDictionary["PRR"]; } set { _FilterDictionary["PRR"] = value; } }
        public bool PTR { get { return _FilterDictionary["PTR"]; } set { _FilterDictionary["PTR"] = value; } }
        public bool QBP { get { return _FilterDictionary["QBP"]; } set { _FilterDictionary["QBP"] = value; } }
        public bool QCK { get { return _FilterDictionary["QCK"]; } set { _FilterDictionary["QCK"] = value; } }
        public bool QRY { get { return _FilterDictionary["QRY"]; } set { _FilterDictionary["QRY"] = value; } }
        public bool QSB { get { return _FilterDictionary["QSB"]; } set { _FilterDictionary["QSB"] = value; } }
        public bool QSX { get { return _FilterDictionary["QSX"]; } set { _FilterDictionary["QSX"] = value; } }
        public bool QVR { get { return _FilterDictionary["QVR"]; } set { _FilterDictionary["QVR"] = value; } }
        public bool RAR { get { return _FilterDictionary["RAR"]; } set { _FilterDictionary["RAR"] = value; } }
        public bool RAS { get { return _FilterDictionary["RAS"]; } set { _FilterDictionary["RAS"] = value; } }
        public bool RDE { get { return _FilterDictionary["RDE"]; } set { _FilterDictionary["RDE"] = value; } }
        public bool RDR { get { return _FilterDictionary["RDR"]; } set { _FilterDictionary["RDR"] = value; } }
        public bool RDS { get { return _FilterDictionary["RDS"]; } set { _FilterDictionary["RDS"] = value; } }
        public bool RDY { get { return _FilterDictionary["RDY"]; } set { _FilterDictionary["RDY"] = value; } }
        public bool REF { get { return _FilterDictionary["REF"]; } set { _FilterDictionary["REF"] = value; } }
        public bool RER { get { return _FilterDictionary["RER"]; } set { _FilterDictionary["RER"] = value; } }
        public bool RGR { get { return _FilterDictionary["RGR"]; } set { _FilterDictionary["RGR"] = value; } }
        public bool RGV { get { return _FilterDictionary["RGV"]; } set { _FilterDictionary["RGV"] = value; } }
        public bool ROR { get { return _FilterDictionary["ROR"]; } set { _FilterDictionary["ROR"] = value; } }
        public bool RQA { get { return _FilterDictionary["RQA"]; } set { _FilterDictionary["RQA"] = value; } }
        public bool RQC { get { return _FilterDictionary["RQC"]; } set { _FilterDictionary["RQC"] = value; } }
        public bool RQI { get { return _FilterDictionary["RQI"]; } set { _FilterDictionary["RQI"] = value; } }
        public bool RQP { get { return _FilterDictionary["RQP"]; } set { _FilterDictionary["RQP"] = value; } }
        public bool RQQ { get { return _FilterDictionary["RQQ"]; } set { _FilterDictionary["RQQ"] = value; } }
        public bool RRA { get { return _FilterDictionary["RRA"]; } set { _FilterDictionary["RRA"] = value; } }
        public bool RRD { get { return _FilterDictionary["RRD"]; } set { _FilterDictionary["RRD"] = value; } }
        public bool RRE { get { return _FilterDictionary["RRE"]; } set { _FilterDictionary["RRE"] = value; } }
        public bool RRG { get { return _FilterDictionary["RRG"]; } set { _FilterDictionary["RRG"] = value; } }
        public bool RSP { get { return _FilterDictionary["RSP"]; } set { _FilterDictionary["RSP"] = value; } }
        public bool RTB { get { return _FilterDictionary["RTB"]; } set { _FilterDictionary["RTB"] = value; } }
        public bool SPQ { get { return _FilterDictionary["SPQ"]; } set { _FilterDictionary["SPQ"] = value; } }
        public bool SUR { get { return _FilterDictionary["SUR"]; } set { _FilterDictionary["SUR"] = value; } }
        public bool TBR { get { return _FilterDictionary["TBR"]; } set { _FilterDictionary["TBR"] = value; } }
        public bool UDM { get { return _FilterDictionary["UDM"]; } set { _FilterDictionary["UDM"] = value; } }
        public bool VQQ { get { return _FilterDictionary["VQQ"]; } set { _FilterDictionary["VQQ"] = value; } }

        /// <summary>
        /// Maps each known code to whether it is selected. The empty instance created here is
        /// replaced in each constructor before any property can read it.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, bool> _FilterDictionary = new System.Collections.Generic.Dictionary<string, bool>();




        /// <summary>
        /// Starts with every code switched off. HL7QueryRequest uses this and then calls
        /// ParseFilter or LoadXml.
        /// </summary>
        internal HL7MessageFilter()
        {
            SetFilterDictionary(false);
        }

        /// <summary>
        /// Builds the filter straight from a list such as "ADT,ORU". ParseFilter clears first, so
        /// codes not named end up off, and a null or empty string gives an empty selection.
        /// </summary>
        public HL7MessageFilter(string filter)
        {
            ParseFilter(filter);
        }

        /// <summary>
        /// Creates a new dictionary and adds every known code with the same value. Add throws on a
        /// duplicate key, so each code may appear only once here. The per-code properties and
        /// ParseFilter rely on these exact upper-case keys, so a new code needs both an entry here
        /// and a matching property.
        /// </summary>
        private void SetFilterDictionary(bool value)
        {
            _FilterDictionary = new System.Collections.Generic.Dictionary<string, bool>();
            _FilterDictionary.Add("ADT", value);
            _FilterDictionary.Add("BAR", value);
            _FilterDictionary.Add("BPS", value);
            _FilterDictionary.Add("BRP", value);
            _FilterDictionary.Add("BRT", value);
            _FilterDictionary.Add("BTS", value);
            _FilterDictionary.Add("CRM", value);
            _FilterDictionary.Add("CSU", value);
            _FilterDictionary.Add("DFT", value);
            _FilterDictionary.Add("DSR", value);
            _FilterDictionary.Add("EDR", value);
            _FilterDictionary.Add("EQQ", value);
            _FilterDictionary.Add("ERP", value);
            _FilterDictionary.Add("MFD", value);
            _FilterDictionary.Add("MFN", value);
            _FilterDictionary.Add("MFQ", value);
            _FilterDictionary.Add("NMD", value);
            _FilterDictionary.Add("NMQ", value);
            _FilterDictionary.Add("NUL", value);
            _FilterDictionary.Add("OMB", value);
            _FilterDictionary.Add("OMD", value);
            _FilterDictionary.Add("OMG", value);
            _FilterDictionary.Add("OMI", value);
            _FilterDictionary.Add("OML", value);
            _FilterDictionary.Add("OMN", value);
            _FilterDictionary.Add("OMP", value);
            _FilterDictionary.Add("OMS", value);
            _FilterDictionary.Add("ORB", value);
            _FilterDictionary.Add("ORD", value);
            _FilterDictionary.Add("ORF", value);
            _FilterDictionary.Add("ORG", value);
            _FilterDictionary.Add("ORI", value);
            _FilterDictionary.Add("ORL", value);
            _FilterDictionary.Add("ORM", value);
            _FilterDictionary.Add("ORN", value);
            _FilterDictionary.Add("ORP", value);
            _FilterDictionary.Add("ORR", value);
            _FilterDictionary.Add("ORS", value);
            _FilterDictionary.Add("ORU", value);
            _FilterDictionary.Add("OSQ", value);
            _FilterDictionary.Add("OUL", value);
            _FilterDictionary.Add("PEX", value);
            _FilterDictionary.Add("PGL", value);
            _FilterDictionary.Add("PIN", value);
            _FilterDictionary.Add("PMU", value);
            _FilterDictionary.Add("PPG", value);
            _FilterDictionary.Add("PPP", value);
            _FilterDictionary.Add("PPR", value);
            _FilterDictionary.Add("PPT", value);
            _FilterDictionary.Add("PPV", value);
            _FilterDictionary.Add("PRR", value);
            _FilterDictionary.Add("PTR", value);
            _FilterDictionary.Add("QBP", value);
            _FilterDictionary.Add("QCK", value);
            _FilterDictionary.Add("QRY", value);
            _FilterDictionary.Add("QSB", value);
            _FilterDictionary.Add("QSX", value);
            _FilterDictionary.Add("QVR", value);
            _FilterDictionary.Add("RAR", value);
            _FilterDictionary.Add("RAS", value);
            _FilterDictionary.Add("RDE", value);
            _FilterDictionary.Add("RDR", value);
            _FilterDictionary.Add("RDS", value);
            _FilterDictionary.Add("RDY", value);
            _FilterDictionary.Add("REF", value);
            _FilterDictionary.Add("RER", value);
            _FilterDictionary.Add("RGR", value);
            _FilterDictionary.Add("RGV", value);
            _FilterDictionary.Add("ROR", value);
            _FilterDictionary.Add("RQA", value);
            _FilterDictionary.Add("RQC", value);
            _FilterDictionary.Add("RQI", value);
            _FilterDictionary.Add("RQP", value);
            _FilterDictionary.Add("RQQ", value);
            _FilterDictionary.Add("RRA", value);
            _FilterDictionary.Add("RRD", value);
            _FilterDictionary.Add("RRE", value);
            _FilterDictionary.Add("RRG", value);
            _FilterDictionary.Add("RSP", value);
            _FilterDictionary.Add("RTB", value);
            _FilterDictionary.Add("SPQ", value);
            _FilterDictionary.Add("SUR", value);
            _FilterDictionary.Add("TBR", value);
            _FilterDictionary.Add("UDM", value);
            _FilterDictionary.Add("VQQ", value);
        }

        /// <summary>
        /// Switches every code off by rebuilding the dictionary. ParseFilter calls this first, so
        /// each parse starts from an empty selection.
        /// </summary>
        public void Clear()
        {
            SetFilterDictionary(false);
        }

        /// <summary>
        /// Reads a filter from an XML node, attributes first and then child nodes. A null node
        /// leaves the current selection as it is. Anything the helpers reject is logged as a
        /// warning and skipped, so an unknown name does not stop the load.
        /// </summary>
        public void LoadXml(System.Xml.XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null) { return; }

            foreach (System.Xml.XmlAttribute a in node.Attributes)
            {
                // LoadXmlAttributes accepts no attribute name, so each attribute on the node is
                // reported with this warning.
                if (LoadXmlAttributes(a.Name, a.Value, validation) == false)
                {
                    Log.Log.Warning(".loadxml() unknown attribute '" + a.Name + "'");
                }
            }
            // A text child is parsed as the filter list and comments are skipped. ParseFilter
            // clears first, so when the node holds several text children (for example text on both
            // sides of a comment), only the last one's codes stay selected.
            foreach (System.Xml.XmlNode n in node.ChildNodes)
            {
                if (LoadXmlElements(n.Name, n, validation) == false)
                {
                    Log.Log.Warning(".loadxml() unknown element '" + n.Name + "'");
                }
            }
        }

        /// <summary>
        /// Has no recognised attribute names: the switch has only a default branch, so it returns
        /// false for every name. Any exception is logged as critical and also ends in false.
        /// </summary>
        private bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {

                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }

        /// <summary>
        /// Names are lower-cased before matching, and "#text" and "#comment" are the names XmlNode
        /// gives to text and comment nodes. It returns true for those two and false for anything
        /// else, including child elements, CDATA sections and whitespace nodes.
        /// </summary>
        private bool LoadXmlElements(string name, System.Xml.XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) { return false; }

            switch (name?.ToLower())
            {
                case "#text":
                    // The InnerText of a text node is its own text, so the list is parsed exactly
                    // as written, spaces included.
                    ParseFilter(element.InnerText);
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Replaces the whole selection with the codes named in value. It clears first and leaves
        /// nothing selected for null or empty input. It then upper-cases with the invariant culture
        /// so case does not matter, splits on commas and semicolons, and switches on each token
        /// that is a known code. Unknown tokens are ignored without a warning.
        /// </summary>
        public void ParseFilter(string value)
        {
            Clear();
            if (string.IsNullOrEmpty(value)) { return; }

            value = value.ToUpperInvariant();
            // Tokens are not trimmed. So "adt;oru" selects ADT and ORU, but "ADT, ORU" selects
            // only ADT, because " ORU" with its leading space is not a key. Empty tokens from ",,"
            // or a trailing separator are simply not found.
            foreach (string s in value.Split(new char[] { ',', ';' }))
            {
                if (_FilterDictionary.ContainsKey(s))
                {
                    _FilterDictionary[s] = true;
                }
            }
        }
    }
}
