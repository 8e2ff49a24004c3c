/*
 * Builds a table of DICOM UIDs from the chapter A tables of part 6 of the standard, read either as
 * DocBook XML or as its XHTML rendering. Each reader walks tables A-1 to A-4 in that order, keyed
 * by UID value: A-1 creates entries, and later tables add missing UIDs or fill in and overwrite
 * fields of existing ones. When a DocBook cell holds only a cross-reference, GetXmlInfo resolves
 * it by loading the referenced part file from URL. Each loaded part is cached in a static
 * dictionary shared by all calls. The XHTML reader stores anchor hrefs and never resolves
 * references.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dicom.Data
{
    public class DicomReader
    {
        /// <summary>
        /// Cache for loaded docbook documents
        /// dictionary key is the document url
        /// </summary>
        private static Dictionary<string, XmlDocument> DOCS = new Dictionary<string, XmlDocument>();
        /// <summary>
        /// Base address of the standard's docbook part files (setting); the default is NEMA's address.
        /// </summary>
        public static string URL { get; set; } = "http://dicom.nema.org/medical/dicom/current/source/docbook/";
        /// <summary>
        /// Holds one UID row merged across tables A-1 to A-4; every field is public and mutable so
        /// later tables can overwrite what earlier ones set, and fields ending in Link hold the raw
        /// cross-reference target rather than resolved text.
        /// </summary>
        public class DicomNemaUIDEntry
        {
            /// <summary>
            /// The UID string, also used by both readers as the dictionary key for the entry.
            /// </summary>
            public string Value;
            public string Name;
            public string NameLink;
            public string Type;
            public string Part;
            public string PartLink;
            public string NormativeReference;
            public string NormativeReferenceLink;
            public string ContextIdentifier;
            public string ContextIdentifierLink;
            public string ContextGroupName;
            public string ContextGroupNameLink;
            /// <summary>
            /// Sets only the four row fields; all Link fields and the normative reference and
            /// context fields stay null until a later table fills them.
            /// </summary>
            public DicomNemaUIDEntry(string value, string name, string type, string part)
            {
                Value = value;
                Name = name;
                Type = type;
                Part = part;
            }
        }

        /// <summary>
        /// Reads targetdoc, targetptr and xrefstyle from a DocBook olink, trimming each; a missing
        /// attribute becomes null, and a null node returns null without loading anything.
        /// </summary>
        public static string GetXmlInfo(XmlNode olink)
        {
            if (olink == null)
                return null;

            string targetdoc = olink?.Attributes?["targetdoc"]?.InnerText?.Trim();
            string targetptr = olink?.Attributes?["targetptr"]?.InnerText?.Trim();
            string xrefstyle = olink?.Attributes?["xrefstyle"]?.InnerText?.Trim();
            return GetXmlInfo(targetdoc, targetptr, xrefstyle);
        }

        /// <summary>
        /// Turns a DocBook cross-reference into display text: it loads the referenced part, finds
        /// the element whose xml:id equals targetptr and returns its label attribute or its first
        /// title, depending on xrefstyle; unrecognised styles yield null.
        /// </summary>
        public static string GetXmlInfo(string targetdoc, string targetptr, string xrefstyle)
        {
            // A label-number reference to a whole part needs no lookup: targetptr "PS3.15" is
            // returned as "PS 3.15".
            if(xrefstyle== "select: labelnumber" && targetptr.StartsWith("PS3."))
            {
                return targetptr.Replace("PS3.", "PS 3.");
            }
            string fileurl = URL;
            // Normalises the part number to two digits: targetdoc "PS3.6" becomes "6", parses to 6
            // and formats as "06", giving URL + "part06/part06.xml"; int.Parse throws if what
            // remains is not a plain integer.
            string docname = int.Parse(targetdoc.Replace("PS3.", "")).ToString("00");
            fileurl = fileurl + $"part{docname}/part{docname}.xml";

            // Each part file is fetched at most once per process; later references to the same
            // part reuse the parsed document held in DOCS, which nothing here clears.
            if(!DOCS.ContainsKey(fileurl))
            {
                XmlDocument document1 = new XmlDocument();
                document1.Load(fileurl);
                DOCS.Add(fileurl, document1);
            }
                
            XmlDocument document = DOCS[fileurl];
            XmlNode root = document.DocumentElement;
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            // Binds the book prefix to the DocBook namespace so the XPath queries can name DocBook
            // elements; the xml prefix used in @xml:id is predefined by XmlNamespaceManager.
            nsmgr.AddNamespace("book", "http://docbook.org/ns/docbook");
            // Targets starting with PS3. name the whole part, so root stays the document element;
            // any other target is searched for among all descendants by xml:id.
            if (!targetptr.StartsWith("PS3.")) // don't query  XmlDocument if targetptr is self referencing
            {
                root = root.SelectSingleNode($".//*[@xml:id='" + targetptr + "']", nsmgr);
            }
            

            // Only styles of the form "select: X" are handled; every other style falls through to
            // the final null.
            if (xrefstyle.StartsWith("select:"))
            {
                // "select: labelnumber" becomes "labelnumber" once the prefix is removed and the
                // rest trimmed.
                string selector = xrefstyle.Replace("select:", "").Trim();

                // Reached only for targets that are not whole parts, since those were answered at
                // the top of the method.
                if (selector == "labelnumber")
                {
                    var xLabels = root.Attributes;
                    if (xLabels == null)
                        return null;
                    var label = xLabels["label"];
                    if (label == null)
                        return null;
                    var labelnr = label.InnerText;
                    if (labelnr == null)
                        return null;
                    return labelnr.Trim();
                }

                // Handled exactly like labelnumber: both return the target element's trimmed label
                // attribute, or null if it has none.
                if(selector == "label")
                {
                    var xLabels = root.Attributes;
                    if (xLabels == null)
                        return null;
                    var label = xLabels["label"];
                    if (label == null)
                        return null;
                    var labelnr = label.InnerText;
                    if (labelnr == null)
                        return null;
                    return labelnr.Trim();
                }

                // Returns the text of the first DocBook title found below the target, in document
                // order.
                if (selector == "title")
                {
                    var xTitle = root.SelectSingleNode($".//book:" + selector, nsmgr);
                    if (xTitle == null)
                        return null;

                    return xTitle.InnerText?.Trim();
                }

               
            }
            // Also the result for a select style other than labelnumber, label or title.
            return null;
        }

        /// <summary>
        /// Loads the docbook XML of part 6 from filepath. In the result, A-1 defines Type and Part,
        /// A-2 the normative reference, A-3 the context fields, and A-4 overwrites Name and Part.
        /// </summary>
        public static Dictionary<string, DicomNemaUIDEntry> ReadXmlUIDs(string filepath)
        {
            // Tables are processed A-1 through A-4 in this order, and the order matters: A-1 uses
            // Add and relies on the dictionary being empty, while later tables create missing
            // entries or overwrite fields of existing ones.
            var uids = new Dictionary<string, DicomNemaUIDEntry>();
            XmlDocument document = new XmlDocument();
            document.Load(filepath);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            nsmgr.AddNamespace("book", "http://docbook.org/ns/docbook");
            // All tables are searched only inside the chapter whose xml:id is chapter_A.
            var tableA1Part = document.DocumentElement.SelectSingleNode("book:chapter[@xml:id='chapter_A']", nsmgr);
            // Collects every table in the chapter once; each section below picks its own table by
            // xml:id and is skipped entirely if it is absent.
            List<XmlNode> tables = tableA1Part.SelectNodes(".//book:table", nsmgr).OfType<XmlNode>().ToList();

            //table A-1
            var tableA1 = tables.FirstOrDefault(n => n.Attributes["xml:id"].InnerText == "table_A-1");
            if (tableA1 != null)
            {
                var theadA1 = tableA1.SelectSingleNode("book:thead", nsmgr);
                var tbodyA1 = tableA1.SelectSingleNode("book:tbody", nsmgr);
                var tbodyRows = tbodyA1.SelectNodes(".//book:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//book:td", nsmgr).OfType<XmlNode>().ToList();
                    // Rows without exactly four td cells are skipped, so rows with spanned or
                    // missing cells contribute nothing.
                    if (cells?.Count != 4)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    string name = cells[1].InnerText?.Trim();
                    string type = cells[2].InnerText?.Trim();

                    string typelink = null;
                    string part = cells[3].InnerText?.Trim();
                    // An empty part cell holds only an olink; its target is kept as PartLink and
                    // also resolved into display text.
                    if (string.IsNullOrEmpty(part))
                    {
                        var olink = cells[3].SelectSingleNode(".//book:olink", nsmgr);
                        // Joins the non-blank attributes with #, e.g. targetdoc "PS3.3" and
                        // targetptr "sect_A.1" give "PS3.3#sect_A.1"; a cell without an olink
                        // gives an empty string.
                        typelink = string.Join("#", new List<string>()
                        {
                            olink?.Attributes["targetdoc"]?.InnerText?.Trim(),
                            olink?.Attributes["targetptr"]?.InnerText?.Trim()
                        }.Where(str => !string.IsNullOrWhiteSpace(str)));
                        // May load and cache another part file from URL in order to resolve the
                        // label or title.
                        part = GetXmlInfo(olink);
                    }

                    // Dictionary.Add throws ArgumentException if a UID appears twice in A-1; the
                    // later tables check ContainsKey first instead.
                    uids.Add(value, new DicomNemaUIDEntry(value, name, type, part));
                    // PartLink stays null whenever the part cell had text of its own.
                    uids[value].PartLink = typelink;
                }
            }

            // table A-2
            var tableA2 = tables.FirstOrDefault(n => n.Attributes["xml:id"].InnerText == "table_A-2");
            if (tableA2 != null)
            {
                var theadA2 = tableA2.SelectSingleNode("book:thead", nsmgr);
                var tbodyA2 = tableA2.SelectSingleNode("book:tbody", nsmgr);
                var tbodyRows = tbodyA2.SelectNodes(".//book:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//book:td", nsmgr).OfType<XmlNode>().ToList();
                    // A-2 rows carry UID, name and normative reference, so exactly three cells are
                    // required.
                    if (cells?.Count != 3)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    string name = cells[1].InnerText?.Trim();
                    string normativeReference = cells[2].InnerText?.Trim();

                    string normativeReferenceLink = null;
                    // The link variable starts null, so the xl:href lookup runs for every row,
                    // even when the reference cell has text.
                    if (string.IsNullOrEmpty(normativeReferenceLink))
                    {
                        var link = cells[2].SelectSingleNode(".//book:link", nsmgr);
                        normativeReferenceLink = link?.Attributes["xl:href"]?.InnerText?.Trim();
                    }

                    // UIDs absent from A-1 are added with their A-2 name; entries already present
                    // keep the name from A-1.
                    if (!uids.ContainsKey(value))
                        uids.Add(value, new DicomNemaUIDEntry(value, name, null, null));
                    uids[value].NormativeReference = normativeReference;
                    uids[value].NormativeReferenceLink = normativeReferenceLink;
                }
            }

            // table A-3
            var tableA3 = tables.FirstOrDefault(n => n.Attributes["xml:id"].InnerText == "table_A-3");
            if (tableA3 != null)
            {
                var theadA3 = tableA3.SelectSingleNode("book:thead", nsmgr);
                var tbodyA3 = tableA3.SelectSingleNode("book:tbody", nsmgr);
                var tbodyRows = tbodyA3.SelectNodes(".//book:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//book:td", nsmgr).OfType<XmlNode>().ToList();
                    // Three-cell rows: UID, context identifier and context group name.
                    if (cells?.Count != 3)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    string name = cells[1].InnerText?.Trim();

                    string nameLink = null;
                    // An empty identifier cell holds only an olink; its target is kept as the link
                    // and resolved through GetXmlInfo, as with A-1 parts.
                    if (string.IsNullOrEmpty(name))
                    {
                        var olink = cells[1].SelectSingleNode(".//book:olink", nsmgr);
                        nameLink = string.Join("#", new List<string>()
                        {
                            olink?.Attributes["targetdoc"]?.InnerText?.Trim(),
                            olink?.Attributes["targetptr"]?.InnerText?.Trim()
                        }.Where(str => !string.IsNullOrWhiteSpace(str)));
                        name = GetXmlInfo(olink);
                    }

                    string type = cells[2].InnerText?.Trim();
                    string typeLink = null;
                    if (string.IsNullOrEmpty(type))
                    {
                        var olink = cells[2].SelectSingleNode(".//book:olink", nsmgr);
                        typeLink = string.Join("#", new List<string>()
                        {
                            olink?.Attributes["targetdoc"]?.InnerText?.Trim(),
                            olink?.Attributes["targetptr"]?.InnerText?.Trim()
                        }.Where(str => !string.IsNullOrWhiteSpace(str)));
                        type = GetXmlInfo(olink);
                    }

                    // Entries first seen in A-3 have no name, type or part.
                    if (!uids.ContainsKey(value))
                        uids.Add(value, new DicomNemaUIDEntry(value, null, null, null));
                    // The second column fills ContextIdentifier and the third ContextGroupName.
                    uids[value].ContextIdentifier = name;
                    uids[value].ContextIdentifierLink = nameLink;
                    uids[value].ContextGroupName = type;
                    uids[value].ContextGroupNameLink = typeLink;
                }
            }

            // table A-4
            var tableA4 = tables.FirstOrDefault(n => n.Attributes["xml:id"].InnerText == "table_A-4");
            if (tableA4 != null)
            {
                var theadA4 = tableA4.SelectSingleNode("book:thead", nsmgr);
                var tbodyA4 = tableA4.SelectSingleNode("book:tbody", nsmgr);
                var tbodyRows = tbodyA4.SelectNodes(".//book:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//book:td", nsmgr).OfType<XmlNode>().ToList();
                    if (cells?.Count != 4)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    string name = cells[1].InnerText?.Trim();

                    string nameLink = null;
                    // Unlike A-1 and A-3, an olink-only name cell is not resolved: the raw
                    // targetptr becomes the name.
                    if (string.IsNullOrEmpty(name))
                    {
                        var link = cells[1].SelectSingleNode(".//book:olink", nsmgr);
                        nameLink = string.Join("#", new List<string>()
                        {
                            link?.Attributes["targetdoc"]?.InnerText?.Trim(),
                            link?.Attributes["targetptr"]?.InnerText?.Trim()
                        }.Where(str => !string.IsNullOrWhiteSpace(str)));
                        name = link?.Attributes?["targetptr"]?.InnerText?.Trim();
                    }

                    string type = cells[2].InnerText?.Trim();
                    string typelink = null;
                    string part = cells[3].InnerText?.Trim();
                    if (string.IsNullOrEmpty(part))
                    {
                        var olink = cells[3].SelectSingleNode(".//book:olink", nsmgr);
                        typelink = string.Join("#", new List<string>()
                        {
                            olink?.Attributes["targetdoc"]?.InnerText?.Trim(),
                            olink?.Attributes["targetptr"]?.InnerText?.Trim()
                        }.Where(str => !string.IsNullOrWhiteSpace(str)));
                        // An olink-only part cell likewise stores the raw targetdoc, such as
                        // "PS3.3", instead of resolved text.
                        part = olink?.Attributes?["targetdoc"]?.InnerText?.Trim();
                    }

                    // The type column is used only when the UID is new; existing entries keep the
                    // Type set by A-1.
                    if (!uids.ContainsKey(value))
                        uids.Add(value, new DicomNemaUIDEntry(value, null, type, part));

                    // Overwrites name and part for every matched row, including UIDs already
                    // filled by A-1; if a cell is empty and has no olink, Name or Part becomes
                    // null.
                    uids[value].Name = name;
                    uids[value].NameLink = nameLink;
                    uids[value].Part = part;
                    uids[value].PartLink = typelink;
                }
            }

            // Which fields of an entry are filled depends on which of the four tables listed its
            // UID.
            return uids;
        }


        /// <summary>
        /// Reads the same chapter A tables from the XHTML rendering of part 6 at filepath, decoded
        /// as UTF-8.
        /// </summary>
        public static Dictionary<string, DicomNemaUIDEntry> ReadHtmlUIDs(string filepath)
        {
            var uids = new Dictionary<string, DicomNemaUIDEntry>();
            var _bodyContent = ACL.Sys.IO.ReadTextFile(filepath, System.Text.Encoding.UTF8);

            // Keeps only the text from the first "<html" to just before the last "</html>" and
            // re-appends the closing tag, so content before and after the html element is dropped
            // before parsing; both markers must be present or Substring throws.
            var start = _bodyContent.IndexOf("<html");
            var end = _bodyContent.LastIndexOf("</html>");
            var bodyContent = _bodyContent.Substring(start, end - start) + "</html>";

            XmlDocument document = new XmlDocument();
            // LoadXml requires well-formed XML, so the sliced page must parse as XHTML.
            document.LoadXml(bodyContent);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            // XHTML elements live in the XHTML namespace, so every XPath step below has to use
            // this prefix.
            nsmgr.AddNamespace("xhtml", "http://www.w3.org/1999/xhtml");
            // The chapter is the div of class chapter that contains an anchor with id chapter_A;
            // each table below is the table-class div that holds an anchor with that table's id.
            var tableA1Part = document.DocumentElement.SelectSingleNode("//xhtml:div[@class='chapter' and .//xhtml:a[@id='chapter_A']]", nsmgr);
            
            List<XmlNode> tables = tableA1Part.SelectNodes(".//xhtml:div[@class='table']", nsmgr).OfType<XmlNode>().ToList();

            //table A-1
            var tableDiv = tableA1Part.SelectSingleNode(".//xhtml:div[@class='table' and xhtml:a[@id='table_A-1']]", nsmgr);
            // Each table section is skipped when its div is missing, as in the DocBook reader.
            if(tableDiv!=null)
            {
                var tableA1 = tableDiv.SelectSingleNode(".//xhtml:table", nsmgr);
                var theadA1 = tableA1.SelectSingleNode(".//xhtml:thead", nsmgr);
                var tbodyA1 = tableA1.SelectSingleNode(".//xhtml:tbody", nsmgr);
                var tbodyRows = tbodyA1.SelectNodes(".//xhtml:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//xhtml:td", nsmgr).OfType<XmlNode>().ToList();
                    // Same four-cell filter as the DocBook reader.
                    if (cells?.Count != 4)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    string name = cells[1].InnerText?.Trim();

                    string typelink = null;
                    if (string.IsNullOrEmpty(typelink))
                    {
                        var link = cells[1].SelectSingleNode(".//xhtml:a[@class='olink']", nsmgr);
                        typelink = link?.Attributes?["href"]?.InnerText?.Trim();
                    }

                    string type = cells[2].InnerText?.Trim();

                    // Part is taken straight from the cell text; this reader never resolves
                    // cross-references into labels or titles.
                    string part = cells[3].InnerText?.Trim();
                    string partlink = null;
                    
                    if (string.IsNullOrEmpty(partlink))
                    {
                        // The href of an olink-class anchor in the part cell becomes PartLink, or
                        // null if the cell has none.
                        var link = cells[3].SelectSingleNode(".//xhtml:a[@class='olink']", nsmgr);
                        partlink = link?.Attributes["href"]?.InnerText?.Trim();
                    }

                    // Add throws on a duplicate UID within A-1, as in the DocBook reader.
                    uids.Add(value, new DicomNemaUIDEntry(value, name, type, part));
                    uids[value].PartLink = partlink;
                }
            }

            // table A-2
            var tableDiv2 = tableA1Part.SelectSingleNode(".//xhtml:div[@class='table' and xhtml:a[@id='table_A-2']]", nsmgr);
            if (tableDiv2 != null)
            {
                var tableA2 = tableDiv2.SelectSingleNode(".//xhtml:table", nsmgr);
                var theadA2 = tableA2.SelectSingleNode(".//xhtml:thead", nsmgr);
                var tbodyA2 = tableA2.SelectSingleNode(".//xhtml:tbody", nsmgr);
                var tbodyRows = tbodyA2.SelectNodes(".//xhtml:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//xhtml:td", nsmgr).OfType<XmlNode>().ToList();
                    if (cells?.Count != 3)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    string name = cells[1].InnerText?.Trim();

                    string normativeReference = cells[2].InnerText?.Trim();
                    string normativeReferenceLink = null;
                    if (string.IsNullOrEmpty(normativeReferenceLink))
                    {
                        // The reference link is the href of a link-class anchor in the third cell.
                        var link = cells[2].SelectSingleNode(".//xhtml:a[@class='link']", nsmgr);
                        normativeReferenceLink = link?.Attributes["href"]?.InnerText?.Trim();
                    }

                    // New UIDs get their A-2 name; existing entries keep their A-1 name.
                    if (!uids.ContainsKey(value))
                        uids.Add(value, new DicomNemaUIDEntry(value, name, null, null));

                    
                    uids[value].NormativeReference = normativeReference;
                    uids[value].NormativeReferenceLink = normativeReferenceLink;
                }
            }

            // table A-3
            var tableDiv3 = tableA1Part.SelectSingleNode(".//xhtml:div[@class='table' and xhtml:a[@id='table_A-3']]", nsmgr);
            if (tableDiv3 != null)
            {
                var tableA3 = tableDiv3.SelectSingleNode(".//xhtml:table", nsmgr);
                var theadA3 = tableA3.SelectSingleNode(".//xhtml:thead", nsmgr);
                var tbodyA3 = tableA3.SelectSingleNode(".//xhtml:tbody", nsmgr);
                var tbodyRows = tbodyA3.SelectNodes(".//xhtml:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//xhtml:td", nsmgr).OfType<XmlNode>().ToList();
                    if (cells?.Count != 3)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    // The second column becomes ContextIdentifier, with the href of its
                    // olink-class anchor as the link.
                    string type = cells[1].InnerText?.Trim();

                    string typelink = null;
                    if (string.IsNullOrEmpty(typelink))
                    {
                        var link = cells[1].SelectSingleNode(".//xhtml:a[@class='olink']", nsmgr);
                        typelink = link?.Attributes["href"]?.InnerText?.Trim();
                    }

                    string name = cells[2].InnerText?.Trim();
                    string nameLink = null;
                    // When the third cell is empty, its link comes from the href of an xhtml olink
                    // element instead of an anchor.
                    if (string.IsNullOrEmpty(name))
                    {
                        var olink = cells[2].SelectSingleNode(".//xhtml:olink", nsmgr);
                        nameLink = olink?.Attributes["href"]?.InnerText?.Trim();
                    }
                        

                    if (!uids.ContainsKey(value))
                        uids.Add(value, new DicomNemaUIDEntry(value, null, null, null));

                    // The second column fills ContextIdentifier and the third ContextGroupName.
                    uids[value].ContextIdentifier = type;
                    uids[value].ContextIdentifierLink = typelink;
                    uids[value].ContextGroupName = name;
                    uids[value].ContextGroupNameLink = nameLink;
                }
            }

            // table A-4
            var tableDiv4 = tableA1Part.SelectSingleNode(".//xhtml:div[@class='table' and xhtml:a[@id='table_A-4']]", nsmgr);
            if (tableDiv4 != null)
            {
                var tableA4 = tableDiv4.SelectSingleNode(".//xhtml:table", nsmgr);
                var theadA4 = tableA4.SelectSingleNode(".//xhtml:thead", nsmgr);
                var tbodyA4 = tableA4.SelectSingleNode(".//xhtml:tbody", nsmgr);
                var tbodyRows = tbodyA4.SelectNodes(".//xhtml:tr", nsmgr).OfType<XmlNode>().ToList();
                foreach (var row in tbodyRows)
                {
                    var cells = row.SelectNodes(".//xhtml:td", nsmgr).OfType<XmlNode>().ToList();
                    // Four-cell rows only, as in A-1.
                    if (cells?.Count != 4)
                        continue;

                    string value = cells[0].InnerText?.Trim();
                    string name = cells[1].InnerText?.Trim();

                    string nameLink = null;
                    if (string.IsNullOrEmpty(nameLink))
                    {
                        var link = cells[1].SelectSingleNode(".//xhtml:a[@class='olink']", nsmgr);
                        nameLink = link?.Attributes?["href"]?.InnerText?.Trim();
                    }

                    string part = cells[2].InnerText?.Trim();
                    string partlink = cells[3].InnerText?.Trim();
                    string type = null;
                    if (string.IsNullOrEmpty(type))
                    {
                        var link = cells[3].SelectSingleNode(".//xhtml:a[@class='olink']", nsmgr);
                        type = link?.Attributes?["href"]?.InnerText?.Trim();
                    }

                    // A new entry takes the cell 2 text as Type and the cell 3 text as Part.
                    if (!uids.ContainsKey(value))
                        uids.Add(value, new DicomNemaUIDEntry(value, name, part, partlink));

                    // For every matched row, Name and NameLink are overwritten, Part becomes the
                    // cell 3 text and PartLink the href of the olink-class anchor in cell 3.
                    uids[value].Name = name;
                    uids[value].NameLink = nameLink;
                    uids[value].Part = partlink;
                    uids[value].PartLink = type;
                }
            }

            // The result is keyed by UID, like the DocBook reader's, with fields filled according
            // to which tables listed each UID.
            return uids;
        }
    }
}
