/*
 * Builds DICOM code-list (CID) and data-element (tag) catalogues from locally saved copies of the
 * PS3.16 and PS3.6 standard texts, in XHTML and DocBook XML form, and compares them with an older
 * XML data dictionary in Excel reports. For CIDs, the GetAll methods select one node per section
 * and pass each through ReadCidFromHtml or ReadCidFromXml, which return a CID with its entries and
 * references to included CIDs. CidAbgleich and TagAbgleich drive the comparison: they parse both
 * sides, merge included CID entries through NormalizeIncludes, match records by exact ID, colour
 * each compared cell green or red and save a workbook. Parsing stops with an exception on any
 * term, resource label, table header or value multiplicity it does not recognise. GetContent and
 * GetContentAsync download text through one shared HttpClient.
 */
using ACL.Sys;
using Aspose.Cells;
using Aspose.Words;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.XPath;

namespace Dicom.Nema
{
  public class Test
  {
    /// <summary>
    /// One client is shared by every GetContentAsync call instead of being created per request.
    /// </summary>
    private static readonly HttpClient _HttpClient = new HttpClient();

    #region PS3.16

    /// <summary>
    /// http://dicom.nema.org/medical/dicom/current/output/chtml/part16/PS3.16.html
    /// </summary>
    public static IEnumerable<string> GetAllCIDLinksFromHtml(string requestUriString = null)
    {
      if (string.IsNullOrWhiteSpace(requestUriString))
        requestUriString = "http://dicom.nema.org/medical/dicom/current/output/chtml/part16/PS3.16.html";

      // The page is read from a saved local copy as UTF-8 and parsed with LoadXml, so the saved
      // file must be well-formed XHTML; LoadXml throws on markup that is not.
      var content = ACL.Sys.IO.ReadTextFile($"C:\\Users\\jdoe\\Downloads\\part16.html", Encoding.UTF8);
      // With no resolver, a DOCTYPE or external entity in the page is not fetched while loading.
      var doc = new XmlDocument { XmlResolver = null };
      doc.LoadXml(content);
      var nsmgr = new XmlNamespaceManager(doc.NameTable);
      // The xhtml prefix is needed because XPath matches namespaced elements only through a
      // prefix; an unprefixed name would find nothing in an XHTML document.
      nsmgr.AddNamespace("xhtml", "http://www.w3.org/1999/xhtml");

      // SelectNodes runs here, but the Select, Distinct and Where chain is deferred and runs again
      // each time the caller enumerates the result. Links with a fragment and null or empty hrefs
      // are dropped after de-duplication, so only plain section page names remain.
      var als = doc.DocumentElement.SelectNodes($"//xhtml:a[starts-with(@href,'sect_CID_')]", nsmgr).OfType<XmlNode>()
        .Select(n => n.Attributes["href"]?.InnerText?.Trim())
        .Distinct()
        .Where(href => !string.IsNullOrEmpty(href) && !href.Contains("#"));

      return als;
    }

    /// <summary>
    /// http://dicom.nema.org/medical/dicom/current/output/chtml/part16/PS3.16.html
    /// </summary>
    public static IEnumerable<CID> GetAllCIDFromHtml(string requestUriString = null)
    {

      if (string.IsNullOrWhiteSpace(requestUriString))
        requestUriString = "http://dicom.nema.org/medical/dicom/current/output/chtml/part16/PS3.16.html";

      var content = ACL.Sys.IO.ReadTextFile($"C:\\Users\\jdoe\\Downloads\\part16.html", Encoding.UTF8);
      var doc = new XmlDocument { XmlResolver = null };
      doc.LoadXml(content);
      var nsmgr = new XmlNamespaceManager(doc.NameTable);
      nsmgr.AddNamespace("xhtml", "http://www.w3.org/1999/xhtml");

      // A section div qualifies when an anchor whose id starts with sect_CID_ appears anywhere
      // inside it, not only in its title.
      var sections = doc.DocumentElement.SelectNodes($"//xhtml:div[@class='section' and .//xhtml:a[starts-with(@id,'sect_CID_')] ]", nsmgr).OfType<XmlNode>().ToList();

      // ToList parses every section at once, so an exception from ReadCidFromHtml for one section
      // aborts the whole list.
      var cid = sections.Select(ReadCidFromHtml).ToList();

      return cid;
    }

    /// <summary>
    /// Fills a CID from one XHTML section div in a fixed order: ID and name from the title block,
    /// the paragraph after it, the note, the variable list of terms, then the table rows. Returns
    /// null for a null node. The section must contain a titlepage div, since the title node is used
    /// without a null check when the anchor is looked up.
    /// </summary>
    public static CID ReadCidFromHtml(XmlNode nSection)
    {
      if (nSection == null)
        return null;

      var nsmgr = new XmlNamespaceManager(nSection.OwnerDocument.NameTable);
      nsmgr.AddNamespace("xhtml", "http://www.w3.org/1999/xhtml");

      var cid = new CID
      {
        Datasource = Datasource.HTML,
      };

      # region Title
      var nTitle = nSection.SelectSingleNode(".//xhtml:div[@class='titlepage']", nsmgr);
      var nHref = nTitle.SelectSingleNode(".//xhtml:a[starts-with(@id,'sect_CID_')]", nsmgr);

      // The anchor id becomes the ID, for example sect_CID_4031 becomes CID 4031.
      cid.ID = nHref?.Attributes["id"]?.InnerText?.Replace("sect_", "")?.Replace("_", " ")?.Trim();

      // The title text contains the ID, so removing it leaves the name; with the ID CID 4031 a
      // title CID 4031 Foo yields Foo. If no anchor was found the ID is null and Replace throws.
      cid.Name = nTitle?.InnerText?.Replace(cid.ID, "")?.Trim();

      // Retired is set only by a case-insensitive (retired) in the name; otherwise it keeps its
      // default.
      if (cid.Name?.ToLower()?.Contains("(retired)") == true)
        cid.Retired = true;

      // Info is taken only when the element directly after the title block is a p element.
      if (nTitle?.NextSibling?.Name == "p")
      {
        var nP = nTitle?.NextSibling;
        cid.Info = nP?.InnerText?.Trim();
      }
      #endregion

      #region Note
      // The first note div anywhere in the section is taken, including one nested deeper in the
      // section.
      var nNote = nSection.SelectSingleNode(".//xhtml:div[@class='note']", nsmgr);
      cid.Note = nNote?.InnerText?.Trim();
      #endregion

      // Each dt term across all variable lists is handled in turn; its value is read from the
      // sibling that follows it.
      foreach (XmlNode n in nSection.SelectNodes(".//xhtml:div[@class='variablelist']", nsmgr).OfType<XmlNode>().SelectMany(n => n.SelectNodes(".//xhtml:dt", nsmgr).OfType<XmlNode>()).ToList())
      {
        var term = n?.InnerText?.Replace(":", "")?.Trim();
        var nextN = n.NextSibling;
        // A term with no following sibling has no value to read, so parsing stops here.
        if (nextN == null)
          throw new Exception($"'{cid.ID} - {cid.Name}' Incomplete Term '{term}'");

        switch (term?.ToLower())
        {
          // Each link in the value is classified by its visible text, compared in lower case; the
          // link target goes to the matching Href property.
          case "resources":
            foreach (XmlNode rn in nextN.SelectNodes(".//xhtml:a[@href!='']", nsmgr).OfType<XmlNode>().ToList())
            {
              var rType = rn?.InnerText?.Trim()?.ToLower();
              switch (rType)
              {
                case "html":
                  cid.HrefHtml = rn.Attributes["href"]?.InnerText?.Trim();
                  break;
                case "fhir json":
                  cid.HrefFhirJson = rn.Attributes["href"]?.InnerText?.Trim();
                  break;
                case "fhir xml":
                  cid.HrefFhirXml = rn.Attributes["href"]?.InnerText?.Trim();
                  break;
                case "ihe svs xml":
                  cid.HrefIheSvsXml = rn.Attributes["href"]?.InnerText?.Trim();
                  break;
                // A resource label outside the four known ones stops parsing, so a new label in
                // the source makes the whole run fail.
                default:
                  throw new Exception($"'{cid.ID} - {cid.Name}' Unknown Resource '{rn?.InnerText}'");
              }
            }
            break;
          case "type":
            // Type, Version and UID each take the text of the first p inside the value; with no p
            // they become null.
            cid.Type = nextN.SelectSingleNode(".//xhtml:p", nsmgr)?.InnerText?.Trim();
            break;

          case "version":
            cid.Version = nextN.SelectSingleNode(".//xhtml:p", nsmgr)?.InnerText?.Trim();
            break;

          case "uid":
            cid.UID = nextN.SelectSingleNode(".//xhtml:p", nsmgr)?.InnerText?.Trim();
            break;

          // Any other term also stops parsing.
          default:
            throw new Exception($"'{cid.ID} - {cid.Name}' Unknown Term '{term}'");
        }
      }

      #region Document Content Description
      var nTable = nSection.SelectSingleNode(".//xhtml:div[@class='table']", nsmgr);
      // Sections without a table keep empty Entries and Includes.
      if (nTable != null)
      {
        var thead = nTable.SelectSingleNode(".//xhtml:thead", nsmgr);
        var headerCells = thead.SelectNodes(".//xhtml:th", nsmgr).OfType<XmlNode>();
        var headers = headerCells.Select(n => n.InnerText?.Trim()?.ToLower()).ToList();
        // Headers are checked before any row is read, so an unknown column fails the section even
        // if no row uses it.
        CheckCidHeaders(cid, headers);

        // Each body row creates one entry object; the switch below fills it cell by cell, matching
        // each cell to the header at the same position.
        foreach (var tbody in nTable.SelectSingleNode(".//xhtml:tbody", nsmgr).SelectNodes(".//xhtml:tr", nsmgr).OfType<XmlNode>().ToList())
        {
          var entry = new CIDEntry();
          var cells = tbody.SelectNodes(".//xhtml:td", nsmgr).OfType<XmlNode>().ToList();
          for (int i = 0; i < cells.Count; i++)
          {
            // Cells beyond the header count get a null header and fall through the switch without
            // being stored.
            var header = headers.Count > i ? headers[i] : null;
            var cell = cells[i];
            // The first link in the cell gives the URL stored for the SNOMED and UMLS columns.
            var link = cell.SelectSingleNode(".//xhtml:a[@class='link']", nsmgr);
            var value = cell?.InnerText?.Trim();
            var url = link?.Attributes["href"]?.InnerText?.Trim();
            // A cross-reference to another CID section in the designator cell marks the row as an
            // include rather than a code.
            var includeLink = cell.SelectSingleNode(".//xhtml:a[@class='xref' and starts-with(@href,'#sect_CID_')]", nsmgr);

            switch (header)
            {
              case "coding scheme designator":
                // For an include row the target ID is taken from the href, for example
                // #sect_CID_4031 becomes CID 4031. The continue skips to the next cell, so this
                // row's entry is never added to Entries and its remaining cells fill an object
                // that is dropped.
                if (includeLink != null)
                {
                  var ci = new CIDInclude
                  {
                    ReferenceCID = includeLink?.Attributes["href"]?.InnerText?.Replace("#sect_", "").Replace("_", " ").Trim()
                  };
                  cid.Includes.Add(ci);
                  continue;
                }
                // The entry is added to Entries when the designator cell is reached; because it is
                // the same object, columns after it still fill it in, and columns before it have
                // already done so.
                entry.CodingSchemeDesignator = value;
                entry.DefinedInCid = cid.ID;
                cid.Entries.Add(entry);
                break;
              case "coding scheme version":
                entry.CodingSchemeVersion = value;
                break;
              case "code value":
                entry.CodeValue = value;
                break;
              case "code meaning":
                entry.CodeMeaning = value;
                break;
              // Only the SNOMED and UMLS columns also keep the cell's link URL; every other column
              // keeps just the trimmed text.
              case "snomed-ct concept id":
                entry.ReferenceSnomedName = value;
                entry.ReferenceSnomedLink = url;
                break;
              case "umls concept unique id":
                entry.ReferenceUmlsName = value;
                entry.ReferenceUmlsLink = url;
                break;
              case "trade name (informative)":
                entry.ReferenceTradename = value;
                break;
              // Four header spellings all map to the same NCDR property.
              case "ncdr [2.0b] equivalent":
              case "ncdr equivalent":
              case "ncdr equivalents":
              case "ncdr 2.0b equivalent code value":
                entry.ReferenceNcdrName = value;
                break;
            }
          }

        }
      }
      #endregion

      return cid;
    }

    /// <summary>
    /// Throws for the first header not in the accepted list and returns true otherwise. Accepting a
    /// header does not mean it is stored: ReadCidFromHtml keeps only some of these columns and
    /// ignores the rest. Headers arrive trimmed and lower-cased, so the cases are written in lower
    /// case.
    /// </summary>
    static bool CheckCidHeaders(CID cid, List<string> headers)
    {
      foreach (var header in headers)
      {
        switch (header)
        {
          case "coding scheme designator":
          case "trade name (informative)":
          case "acr mqcm 1999 equivalent":
          case "coding scheme version":
          case "code value":
          case "code meaning":
          case "snodent code":
          case "snomed-ct concept id":
          case "equivalent bari code":
          case "umls concept unique id":
          case "ncdr [2.0b] equivalent":
          case "iso/ieee 11073 mdc equivalent reference id (informative)":
          case "ncdr equivalent":
          case "ncdr equivalents":
          case "ncdr 2.0b equivalent code value":
          case "equivalent loinc code value":
          case "applies only when view acr mqcm 1999 equivalent is:":
          case "iso 3950 designation of quadrant":
          case "iso 3950 designation of tooth":
          case "other names":
          case "source":
          case "fma id":
          case "notes":
          case "units":
          case "pi-rads v2 abbreviation":
          case "nci thesaurus":
          case "16 sector code":
          case "27 sector code":
          case "equivalent dcmr (dcm) code":
          case "hl7 v3 actclass equivalent":
          case "segmentation property type context group":
          case "itis tsn":
          case "patient's sex (0010,0040) equivalent":
          case "equivalent per smallwood et al (see note 1)":
          case "view position (0018,5101) (see note 2)":
            break;
          default:
            throw new Exception($"'{cid.ID} - {cid.Name}' Unknown Header '{header}'");
        }
      }
      return true;
    }
    #endregion

    #region PS3.16 xm

    /// <summary>
    /// http://dicom.nema.org/medical/dicom/current/source/docbook/part16/part16.xml
    /// </summary>
    public static IEnumerable<CID> GetAllCIDsFromXml(string requestUriString = null)
    {
      var content = ACL.Sys.IO.ReadTextFile($"C:\\Users\\jdoe\\Downloads\\part16.xml", Encoding.UTF8);
      var doc = new XmlDocument { XmlResolver = null };
      doc.LoadXml(content);
      var nsmgr = new XmlNamespaceManager(doc.NameTable);
      // DocBook elements live in their own namespace, so the book prefix is required in every
      // XPath below.
      nsmgr.AddNamespace("book", "http://docbook.org/ns/docbook");

      // Sections are selected by an xml:id starting with sect_CID_; the xml prefix is predefined
      // and needs no registration.
      var sections = doc.DocumentElement.SelectNodes($"//book:section[starts-with(@xml:id,'sect_CID_')]", nsmgr).OfType<XmlNode>().ToList();

      var cid = sections.Select(ReadCidFromXml).ToList();

      return cid;
    }

    /// <summary>
    /// Fills a CID from one DocBook section in the same order as ReadCidFromHtml, reading the same
    /// fields from DocBook elements. Returns null for a null node. A section without a label
    /// attribute throws, since the attribute is read without a null check.
    /// </summary>
    public static CID ReadCidFromXml(XmlNode nSection)
    {
      if (nSection == null)
        return null;

      var nsmgr = new XmlNamespaceManager(nSection.OwnerDocument.NameTable);
      nsmgr.AddNamespace("book", "http://docbook.org/ns/docbook");
      // The xl prefix is needed for the link targets read from xlink href attributes.
      nsmgr.AddNamespace("xl", "http://www.w3.org/1999/xlink");

      var cid = new CID
      {
        Datasource = Datasource.XML,
        ID = nSection?.Attributes["label"].InnerText.Trim(),
      };
      nSection?.Attributes["status"].InnerText.Trim();

      #region Title
      // The ID comes from the label attribute, so the title holds just the name and nothing has to
      // be removed from it.
      var nTitle = nSection.SelectSingleNode(".//book:title", nsmgr);

      cid.Name = nTitle?.InnerText?.Trim();

      if (cid.Name?.ToLower()?.Contains("(retired)") == true)
        cid.Retired = true;

      // Info is taken only when the element directly after the title is a para.
      if (nTitle?.NextSibling?.Name == "para")
      {
        var nP = nTitle?.NextSibling;
        cid.Info = nP?.InnerText?.Trim();
      }
      #endregion

      #region Note
      var nNote = nSection.SelectSingleNode(".//book:note", nsmgr);
      cid.Note = nNote?.InnerText?.Trim();
      #endregion

      // Each varlistentry holds its own term and value, so unlike the XHTML form no sibling lookup
      // is needed.
      foreach (XmlNode n in nSection.SelectNodes(".//book:varlistentry", nsmgr).OfType<XmlNode>().ToList())
      {
        var term = n?.SelectSingleNode(".//book:term", nsmgr)?.InnerText?.Replace(":", "")?.Trim();
        switch (term?.ToLower())
        {
          case "resources":
            // The XPath matches the attribute by namespace, while the indexer below looks it up by
            // its qualified name, so the document must write the prefix as xl for the href to be
            // found.
            foreach (XmlNode rn in n.SelectNodes(".//book:link[@xl:href!='']", nsmgr).OfType<XmlNode>().ToList())
            {
              var rType = rn?.InnerText?.Trim()?.ToLower();
              switch (rType)
              {
                case "html":
                  cid.HrefHtml = rn.Attributes["xl:href"]?.InnerText?.Trim();
                  break;
                case "fhir json":
                  cid.HrefFhirJson = rn.Attributes["xl:href"]?.InnerText?.Trim();
                  break;
                case "fhir xml":
                  cid.HrefFhirXml = rn.Attributes["xl:href"]?.InnerText?.Trim();
                  break;
                case "ihe svs xml":
                  cid.HrefIheSvsXml = rn.Attributes["xl:href"]?.InnerText?.Trim();
                  break;
                default:
                  throw new Exception($"'{cid.ID} - {cid.Name}' Unknown Resource '{rn?.InnerText}'");
              }
            }
            break;
          case "type":
            // Type, Version and UID take the whole text of the first listitem in the entry.
            cid.Type = n.SelectSingleNode(".//book:listitem", nsmgr)?.InnerText?.Trim();
            break;

          case "version":
            cid.Version = n.SelectSingleNode(".//book:listitem", nsmgr)?.InnerText?.Trim();
            break;

          case "uid":
            cid.UID = n.SelectSingleNode(".//book:listitem", nsmgr)?.InnerText?.Trim();
            break;

          // An unknown term stops parsing, as in the XHTML reader.
          default:
            throw new Exception($"'{cid.ID} - {cid.Name}' Unknown Term '{term}'");
        }
      }

      #region Document Content Description
      var nTable = nSection.SelectSingleNode(".//book:table", nsmgr);
      if (nTable != null)
      {
        var thead = nTable.SelectSingleNode(".//book:thead", nsmgr);
        var headerCells = thead.SelectNodes(".//book:th", nsmgr).OfType<XmlNode>();
        var headers = headerCells.Select(n => n.InnerText?.Trim()?.ToLower()).ToList();

        // This check accepts the same header list as CheckCidHeaders and throws on the first
        // unknown one.
        foreach (var header in headers)
        {
          switch (header)
          {
            case "coding scheme designator":
            case "trade name (informative)":
            case "acr mqcm 1999 equivalent":
            case "coding scheme version":
            case "code value":
            case "code meaning":
            case "snodent code":
            case "snomed-ct concept id":
            case "equivalent bari code":
            case "umls concept unique id":
            case "ncdr [2.0b] equivalent":
            case "iso/ieee 11073 mdc equivalent reference id (informative)":
            case "ncdr equivalent":
            case "ncdr equivalents":
            case "ncdr 2.0b equivalent code value":
            case "equivalent loinc code value":
            case "applies only when view acr mqcm 1999 equivalent is:":
            case "iso 3950 designation of quadrant":
            case "iso 3950 designation of tooth":
            case "other names":
            case "source":
            case "fma id":
            case "notes":
            case "units":
            case "pi-rads v2 abbreviation":
            case "nci thesaurus":
            case "16 sector code":
            case "27 sector code":
            case "equivalent dcmr (dcm) code":
            case "hl7 v3 actclass equivalent":
            case "segmentation property type context group":
            case "itis tsn":
            case "patient's sex (0010,0040) equivalent":
            case "equivalent per smallwood et al (see note 1)":
            case "view position (0018,5101) (see note 2)":
              break;
            default:
              throw new Exception($"'{cid.ID} - {cid.Name}' Unknown Header '{header}'");
          }
        }

        // Rows are parsed as in ReadCidFromHtml: one entry per row, filled by header position,
        // added when the designator cell is reached.
        foreach (var tBody in nTable.SelectSingleNode(".//book:tbody", nsmgr).SelectNodes(".//book:tr", nsmgr).OfType<XmlNode>().ToList())
        {
          var entry = new CIDEntry();
          var cells = tBody.SelectNodes(".//book:td", nsmgr).OfType<XmlNode>().ToList();
          for (int i = 0; i < cells.Count; i++)
          {
            var header = headers.Count > i ? headers[i] : null;
            var cell = cells[i];
            var link = cell.SelectSingleNode(".//book:link", nsmgr);
            var value = cell?.InnerText?.Trim();
            var url = link?.Attributes["xl:href"]?.InnerText?.Trim();
            // A CID cross-reference in the designator cell makes the row an include instead of a
            // code.
            var refcid = cell.SelectSingleNode(".//book:xref[starts-with(@linkend,'sect_CID_')]", nsmgr);

            switch (header)
            {
              case "coding scheme designator":
                // The linkend names the target section, for example sect_CID_4031 becomes CID
                // 4031. As in the XHTML reader, continue moves to the next cell and the row's
                // entry is never added.
                if (refcid != null)
                {
                  var ci = new CIDInclude
                  {
                    ReferenceCID = refcid?.Attributes["linkend"]?.InnerText?.Replace("sect_", "").Replace("_", " ").Trim()
                  };
                  cid.Includes.Add(ci);
                  continue;
                }
                entry.CodingSchemeDesignator = value;
                entry.DefinedInCid = cid.ID;
                cid.Entries.Add(entry);
                break;
              case "coding scheme version":
                entry.CodingSchemeVersion = value;
                break;
              case "code value":
                entry.CodeValue = value;
                break;
              case "code meaning":
                entry.CodeMeaning = value;
                break;
              case "snomed-ct concept id":
                entry.ReferenceSnomedName = value;
                entry.ReferenceSnomedLink = url;
                break;
              case "umls concept unique id":
                entry.ReferenceUmlsName = value;
                entry.ReferenceUmlsLink = url;
                break;
              case "trade name (informative)":
                entry.ReferenceTradename = value;
                break;
              case "ncdr [2.0b] equivalent":
              case "ncdr equivalent":
              case "ncdr equivalents":
              case "ncdr 2.0b equivalent code value":
                entry.ReferenceNcdrName = value;
                break;
            }
          }

        }
      }
      #endregion

      return cid;
    }

    #endregion


    #region Utils
    /// <summary>
    /// Blocks the calling thread until GetContentAsync finishes; the ConfigureAwait(false) calls
    /// there keep the continuations off the caller's synchronization context.
    /// </summary>
    public static string GetContent(string requestUri, Encoding encoding = null)
    { return GetContentAsync(requestUri, encoding).GetAwaiter().GetResult(); }

    public static async Task<string> GetContentAsync(string requestUri, Encoding encoding = null)
    {
      // A null encoding falls back to UTF-8.
      if (encoding == null) encoding = Encoding.UTF8;

      // ResponseHeadersRead returns once the headers arrive; the body is then streamed by the
      // reader below instead of being buffered first.
      var responseMessage = await _HttpClient.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
      // The using blocks dispose the reader and the stream once the text has been read.
      using (var memStream = await responseMessage.Content.ReadAsStreamAsync().ConfigureAwait(false))
      {
        using (var rdr = new StreamReader(memStream, encoding))
        {
          return await rdr.ReadToEndAsync().ConfigureAwait(false);
        }
      }
    }
    #endregion


    #region CidAbgleich
    /// <summary>
    /// Compares the CIDs parsed from the PS3.16 XHTML page with those of an older XML dictionary.
    /// One sheet lists every old CID with the status NOT FOUND, FOUND or CHANGED and the new values
    /// coloured green or red. A second sheet lists new CIDs that no old CID matched, and each
    /// matched pair gets a sheet with both code lists. Includes are merged first, so new entry
    /// counts cover included CIDs too.
    /// </summary>
    public static void CidAbgleich()
    {
      var ghostCids = GetAllCIDFromHtml().ToList();
      // Includes must be merged before comparing, or the entry counts and code lists of CIDs that
      // include others would miss the included codes.
      NormalizeIncludes(ghostCids);
      var ddixCids = new List<CID>();
      var idMatches = new Dictionary<CID, CID>();
      // Files are taken in name order, so when several files hold the same ID, the later distinct
      // step keeps the CID from the first file.
      var cidXmlFiles = Directory.GetFiles("C:\\Users\\jdoe\\Downloads\\Dicom 3 XML DataDict\\XML\\CIDs", "*.xml").OrderBy((s) => s);
      foreach (var fn in cidXmlFiles)
      {
        //<? xml version = "1.0" encoding = "Windows-1252" standalone = "yes" ?>
        //< CIDs >
        //  < CID id = "CID 1" name = "AnatomicRegionsForAllModalities" type = "E" version = "2015.07.23" published = "false" >
        //    < code value = "T-A0100" schema = "SNM3" > Brain</ code >
        var xmlDoc = new XmlDocument { XmlResolver = null };
        xmlDoc.Load(fn);
        // Unprefixed XPath names match only elements without a namespace, so the dictionary files
        // must not declare a default namespace.
        var cidNodes = xmlDoc.DocumentElement.SelectNodes(".//CID").OfType<XmlNode>().ToList();
        foreach (var cn in cidNodes)
        {
          var cid = new CID();
          cid.ID = cn.Attributes["id"]?.InnerText?.Trim();
          // A missing space after CID is inserted and a doubled one collapsed, for example CID1
          // and CID 1 both become CID 1. The sort that follows puts IDs without CID first, then
          // orders the rest by the number after CID, so CID 2 comes before CID 10.
          cid.ID = cid.ID?.Replace("CID", "CID ")?.Replace("CID  ", "CID ")?.Trim();
          cid.Name = cn.Attributes["name"]?.InnerText?.Trim();
          cid.Type = cn.Attributes["type"]?.InnerText?.Trim();
          // One-letter types are expanded so they can be compared with the type text of the new
          // source.
          if (cid.Type == "E") cid.Type = "Extensible";
          if (cid.Type == "N") cid.Type = "Non-Extensible";
          cid.Version = cn.Attributes["version"]?.InnerText?.Trim();
          cid.Published = cn.Attributes["published"]?.InnerText?.Trim();
          ddixCids.Add(cid);
          var codeNodes = cn.SelectNodes(".//code").OfType<XmlNode>().ToList();
          foreach (var code in codeNodes)
          {
            var entry = new CIDEntry();
            entry.CodeValue = code.Attributes["value"]?.InnerText?.Trim();
            // Old entries are tagged with their own CID, matching what the table readers set for
            // directly defined codes.
            entry.DefinedInCid = cid.ID;
            entry.CodeMeaning = code.InnerText?.Trim();
            entry.CodingSchemeDesignator = code.Attributes["schema"]?.InnerText?.Trim();
            cid.Entries.Add(entry);
          }
        }
      }

      // Distinct
      ddixCids = ddixCids.DistinctBy(t => t.ID).OrderBy(t => t.ID?.Contains("CID"))
                         .ThenBy(t => int.Parse(t.ID?.Contains("CID") == true ? t.ID?.Replace("CID", "") : "0"))
                         .ThenBy(t => t.ID).ToList();

      AsposeHelper.InitCells();

      var workbook = new Workbook();
      var slateStyle = workbook.CreateStyle();
      slateStyle.Name = "TextWrapped";
      slateStyle.IsTextWrapped = true;
      var Flag = new StyleFlag() { FontColor = true };

      // The red and green styles are set per cell further down: green when the old and new values
      // are equal, red when they differ.
      var red = workbook.CreateStyle();
      red.Name = "UNGLEICH";
      red.Font.Color = Color.Red;

      var green = workbook.CreateStyle();
      green.Name = "GLEICH";
      green.Font.Color = Color.Green;

      var sheet = workbook.Worksheets[0];
      sheet.Name = "OLD Cids";
      // The flag limits ApplyStyle to the wrap setting, so other formatting on the cells is left
      // alone.
      sheet.Cells.ApplyStyle(slateStyle, new StyleFlag() { WrapText = true });

      // Commas are removed from the new IDs so they can be compared with the old IDs, which are
      // matched by exact string equality below.
      ghostCids.ForEach(t => t.ID = t.ID?.Replace(",", ""));

      var rowIndex = 0;
      // Row 0 labels the column groups, old data in columns 0 to 5, status in 6 and new data from
      // 7, and row 1 names the columns; data rows start at row 2.
      sheet.Cells[rowIndex, 0].PutValue("OLD (DDIX)");
      sheet.Cells[rowIndex, 6].PutValue("Status");
      sheet.Cells[rowIndex, 7].PutValue("NEW (XML)");

      rowIndex++;
      sheet.Cells[rowIndex, 0].PutValue("Id");
      sheet.Cells[rowIndex, 1].PutValue("Name");
      sheet.Cells[rowIndex, 2].PutValue("Type");
      sheet.Cells[rowIndex, 3].PutValue("Version");
      sheet.Cells[rowIndex, 4].PutValue("Codes");
      sheet.Cells[rowIndex, 5].PutValue("Published");
      sheet.Cells[rowIndex, 6].PutValue("Status");
      sheet.Cells[rowIndex, 7].PutValue("Name");
      sheet.Cells[rowIndex, 8].PutValue("Type");
      sheet.Cells[rowIndex, 9].PutValue("Version");
      sheet.Cells[rowIndex, 10].PutValue("Codes");
      sheet.Cells[rowIndex, 11].PutValue("Retired");
      sheet.Cells[rowIndex, 12].PutValue("UID");

      var css = new Dictionary<CID, CID>();
      foreach (var ddixCid in ddixCids)
      {
        rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue(ddixCid.ID);
        sheet.Cells[rowIndex, 1].PutValue(ddixCid.Name);
        sheet.Cells[rowIndex, 2].PutValue(ddixCid.Type);
        sheet.Cells[rowIndex, 3].PutValue(ddixCid.Version);
        sheet.Cells[rowIndex, 4].PutValue(ddixCid.Entries.Count);
        sheet.Cells[rowIndex, 5].PutValue(ddixCid.Published);

        // Only the first new CID with exactly the same ID is used.
        var ghostCid = ghostCids.FirstOrDefault(t => t.ID == ddixCid.ID);
        if (ghostCid == null)
        {
          // Unmatched old CIDs keep empty new columns and skip the comparison.
          sheet.Cells[rowIndex, 6].PutValue("NOT FOUND");
          continue;
        }

        sheet.Cells[rowIndex, 6].PutValue("FOUND");

        sheet.Cells[rowIndex, 7].PutValue(ghostCid.Name);
        sheet.Cells[rowIndex, 7].SetStyle(ddixCid.Name == ghostCid.Name ? green : red);
        sheet.Cells[rowIndex, 8].PutValue(ghostCid.Type);
        sheet.Cells[rowIndex, 8].SetStyle(ddixCid.Type == ghostCid.Type ? green : red);
        // Old versions in yyyy.MM.dd or dd.MM.yyyy are turned into yyyyMMdd before comparing, for
        // example "2015.07.23" becomes "20150723". Other formats are compared as they are and so
        // show red unless they are identical.
        var u = ddixCid.Version; if (DateTime.TryParseExact(u, new[] { "yyyy.MM.dd", "dd.MM.yyyy" }, null, DateTimeStyles.None, out var d)) { u = d.ToString("yyyyMMdd"); }
        sheet.Cells[rowIndex, 9].PutValue(ghostCid.Version);
        // The converted old version u is compared, while the new version is shown unchanged.
        sheet.Cells[rowIndex, 9].SetStyle(u == ghostCid.Version ? green : red);
        sheet.Cells[rowIndex, 10].PutValue(ghostCid.Entries.Count);
        sheet.Cells[rowIndex, 10].SetStyle(ddixCid.Entries.Count == ghostCid.Entries.Count ? green : red);
        sheet.Cells[rowIndex, 11].PutValue(ghostCid.Retired);
        sheet.Cells[rowIndex, 11].SetStyle(ddixCid.Retired == ghostCid.Retired ? green : red);
        sheet.Cells[rowIndex, 12].PutValue(ghostCid.UID);
        sheet.Cells[rowIndex, 12].SetStyle(ddixCid.UID == ghostCid.UID ? green : red);

        // CHANGED replaces FOUND when the ID, name, type, converted version, entry count or
        // retired flag differs.
        if (ddixCid.ID != ghostCid.ID || ddixCid.Name != ghostCid.Name || ddixCid.Type != ghostCid.Type
            || u != ghostCid.Version || ddixCid.Entries.Count != ghostCid.Entries.Count || ddixCid.Retired != ghostCid.Retired)
          sheet.Cells[rowIndex, 6].PutValue("CHANGED");

        // Each matched new CID is removed, so the list left after the loop holds only new CIDs
        // that no old CID matched; that rest fills the NEW Cids sheet.
        ghostCids.Remove(ghostCid);
        // Dictionary.Add throws on a repeated key, but each old CID appears once after the
        // distinct step.
        idMatches.Add(ddixCid, ghostCid);

      }
      sheet.AutoFitColumns(); sheet.AutoFitRows();
      // After auto-fitting, each column gets two extra width units.
      foreach (Aspose.Cells.Column col in sheet.Cells.Columns) sheet.Cells.SetColumnWidth(col.Index, col.Width + 2);


      sheet = workbook.Worksheets.Add("NEW Cids");
      rowIndex = 0;
      sheet.Cells[rowIndex, 0].PutValue("Id");
      sheet.Cells[rowIndex, 1].PutValue("Name");
      sheet.Cells[rowIndex, 2].PutValue("Type");
      sheet.Cells[rowIndex, 3].PutValue("Version");
      sheet.Cells[rowIndex, 4].PutValue("Retired");
      sheet.Cells[rowIndex, 5].PutValue("UID");

      // Only unmatched new CIDs appear here, each marked NEW in column 6.
      foreach (var ghostCid in ghostCids)
      {
        rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue(ghostCid.ID);
        sheet.Cells[rowIndex, 1].PutValue(ghostCid.Name);
        sheet.Cells[rowIndex, 2].PutValue(ghostCid.Type);
        sheet.Cells[rowIndex, 3].PutValue(ghostCid.Version);
        sheet.Cells[rowIndex, 4].PutValue(ghostCid.Retired);
        sheet.Cells[rowIndex, 5].PutValue(ghostCid.UID);
        sheet.Cells[rowIndex, 6].PutValue("NEW");
      }
      sheet.AutoFitColumns(); sheet.AutoFitRows();
      foreach (Aspose.Cells.Column col in sheet.Cells.Columns) sheet.Cells.SetColumnWidth(col.Index, col.Width + 2);

      // One sheet per matched pair, named after its ID; the names stay unique because the old IDs
      // were made distinct and matching requires equal IDs.
      foreach (var entry in idMatches)
      {
        var src = entry.Key;
        var xml = entry.Value;
        sheet = workbook.Worksheets.Add(xml.ID);
        rowIndex = 0;
        sheet.Cells[rowIndex, 0].PutValue($"{xml.ID} {xml.Name}"); rowIndex++; rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue($"Old Entries {src.Entries.Count} (DDIX)"); rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue("Value"); sheet.Cells[rowIndex, 1].PutValue("Meaning"); sheet.Cells[rowIndex, 2].PutValue("Schema");
        rowIndex++;
        // An old code is green when some new entry has the same code value and red otherwise; the
        // coding scheme is not compared.
        foreach (var entry2 in src.Entries.OrderBy(e => e.DefinedInCid).ThenBy(e => e.CodingSchemeDesignator).ThenBy(e => e.CodeValue))
        {
          sheet.Cells[rowIndex, 0].PutValue(entry2.CodeValue);
          var found = xml.Entries.Any(e => e.CodeValue == entry2.CodeValue);
          sheet.Cells[rowIndex, 0].SetStyle(found ? green : red);
          sheet.Cells[rowIndex, 1].PutValue(entry2.CodeMeaning);
          sheet.Cells[rowIndex, 2].PutValue(entry2.CodingSchemeDesignator);
          rowIndex++;
        }
        rowIndex++; rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue($"New Entries {xml.Entries.Count} (XML)"); rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue("Value"); sheet.Cells[rowIndex, 1].PutValue("Meaning"); sheet.Cells[rowIndex, 2].PutValue("Schema"); sheet.Cells[rowIndex, 3].PutValue("Definiert in"); sheet.Cells[rowIndex, 4].PutValue("Version"); sheet.Cells[rowIndex, 5].PutValue("SNOMED-CT"); sheet.Cells[rowIndex, 6].PutValue("UMLS");
        rowIndex++;
        // The reverse check: a new code is green when an old entry has the same code value.
        // Entries merged from included CIDs show their own CID in the Definiert in column.
        foreach (var entry2 in xml.Entries.OrderBy(e => e.DefinedInCid).ThenBy(e => e.CodingSchemeDesignator).ThenBy(e => e.CodeValue))
        {
          sheet.Cells[rowIndex, 0].PutValue(entry2.CodeValue);
          var found = src.Entries.Any(e => e.CodeValue == entry2.CodeValue);
          sheet.Cells[rowIndex, 0].SetStyle(found ? green : red);
          sheet.Cells[rowIndex, 1].PutValue(entry2.CodeMeaning);
          sheet.Cells[rowIndex, 2].PutValue(entry2.CodingSchemeDesignator);
          sheet.Cells[rowIndex, 3].PutValue(entry2.DefinedInCid);
          sheet.Cells[rowIndex, 4].PutValue(entry2.CodingSchemeVersion);
          sheet.Cells[rowIndex, 5].PutValue(entry2.ReferenceSnomedName);
          sheet.Cells[rowIndex, 6].PutValue(entry2.ReferenceUmlsName);
          rowIndex++;
        }
        sheet.AutoFitColumns(); sheet.AutoFitRows();
        foreach (Aspose.Cells.Column col in sheet.Cells.Columns) sheet.Cells.SetColumnWidth(col.Index, col.Width + 2);
      }


      workbook.Save("C:\\Users\\jdoe\\Downloads\\Dicom 3 XML DataDict\\XML\\CidAbgleich.xls");
    }

    /// <summary>
    /// Copies the entries of included CIDs into the CIDs that include them, in passes, until no CID
    /// has includes left. Each pass merges only targets that had no includes when the pass began.
    /// For A including B and B including C: pass 1 merges C into B; A waits, because B still had an
    /// include when the pass started; pass 2 merges B, now holding C's codes, into A; the loop then
    /// ends.
    /// </summary>
    private static void NormalizeIncludes(List<CID> allCids)
    {
      // ToDictionary throws if two include-free CIDs share an ID. CIDs with a null Includes never
      // enter the dictionary.
      var dic = allCids.Where(c => c.Includes?.Count == 0).ToDictionary(c => c.ID, c => c);
      // The loop ends only when every CID is include-free, since the dictionary then holds all of
      // them.
      while (dic.Count != allCids.Count)
      {
        foreach (var cid in allCids)
        {
          // The includes are copied to an array because the loop removes items from Includes,
          // which is not allowed while enumerating that list directly.
          var includes = cid.Includes.ToArray();
          foreach (var included in includes)
          {
            if (dic.ContainsKey(included.ReferenceCID))
            {
              var value = dic[included.ReferenceCID];
              cid.Entries.AddRange(value.Entries);
              // Entries are de-duplicated by value, defining CID and scheme, so a code reached
              // through two paths is kept once; for example 123|CID 5|DCM appears only once.
              cid.Entries = cid.Entries.DistinctBy(e => $"{e.CodeValue}|{e.DefinedInCid}|{e.CodingSchemeDesignator}").ToList();
              cid.Includes.Remove(included);
            }
          }
        }
        // Rebuilding after each pass makes the CIDs resolved in this pass available to the CIDs
        // that include them in the next pass.
        dic = allCids.Where(c => c.Includes?.Count == 0).ToDictionary(c => c.ID, c => c);
      }
    }
    #endregion


    #region PS3.6
    /// <summary>
    /// http://dicom.nema.org/medical/dicom/current/output/html/part06.html
    /// </summary>
    public static IEnumerable<Tag> GetAllTagsFromHtml(string requestUriString = null)
    {
      if (string.IsNullOrWhiteSpace(requestUriString))
        requestUriString = "http://dicom.nema.org/medical/dicom/current/output/html/part06.html";

      var ret = new List<Tag>();

      var content = ACL.Sys.IO.ReadTextFile($"C:\\Users\\jdoe\\Downloads\\part06.html", Encoding.UTF8);
      var doc = new XmlDocument { XmlResolver = null };
      doc.LoadXml(content);
      var nsmgr = new XmlNamespaceManager(doc.NameTable);
      nsmgr.AddNamespace("xhtml", "http://www.w3.org/1999/xhtml");

      // A table qualifies when its whole text starts with tag in lower case, which in practice
      // means its first header cell reads Tag.
      foreach (var tbl in doc.DocumentElement.SelectNodes($"//xhtml:table", nsmgr).OfType<XmlNode>()
        .Where(t => t?.InnerText?.ToLower()?.StartsWith("tag") == true).ToList())
      {
        var headerCells = tbl.SelectSingleNode(".//xhtml:thead", nsmgr).SelectNodes(".//xhtml:th", nsmgr).OfType<XmlNode>().Select(n => n.InnerText?.Trim()?.ToLower()).ToList();

        // Exactly six headers are required, and the first four and the empty sixth must match; the
        // fifth is not checked.
        if (headerCells.Count != 6 || headerCells[0] != "tag" || headerCells[1] != "name" || headerCells[2] != "keyword" || headerCells[3] != "vr" || headerCells[5] != "")
          throw new Exception($"Unknown Headers '{string.Join("|", headerCells)}'");

        foreach (var row in tbl.SelectSingleNode(".//xhtml:tbody", nsmgr).SelectNodes(".//xhtml:tr", nsmgr).OfType<XmlNode>().ToList())
        {
          // Each row needs at least six cells, since cells 0 to 5 are read by position.
          var cells = row.SelectNodes(".//xhtml:td", nsmgr).OfType<XmlNode>().Select(n => n.InnerText?.Trim()).ToList();

          // The parentheses are removed, so (0008,0005) becomes 0008,0005; TagAbgleich later
          // removes the comma as well.
          var id = cells[0].Replace("(", "").Replace(")", "");
          var name = cells[1];
          var keyword = cells[2];
          var vr = ValueRepresentation(cells[3]);
          ValueMultiplicity(cells[4], out string vm, out int vmmin, out int vmmax);
          bool retired = Retired(cells[5]);

          ret.Add(new Tag()
          {
            Datasource = Datasource.HTML,
            ID = id,
            Name = name,
            Keyword = keyword,
            VR = vr,
            VM = vm,
            VMMin = vmmin,
            VMMax = vmmax,
            Retired = retired
          });
        }
      }

      // For a repeated ID the first tag read is kept, and the result is ordered by the ID string.
      return ret.DistinctBy(t => t.ID).OrderBy(t => t.ID);
    }

    /// <summary>
    /// http://dicom.nema.org/medical/dicom/current/source/docbook/part06/part06.xml
    /// </summary>
    public static IEnumerable<Tag> GetAllTagsFromXml(string requestUriString = null)
    {
      var ret = new List<Tag>();

      var content = ACL.Sys.IO.ReadTextFile($"C:\\Users\\jdoe\\Downloads\\part06.xml", Encoding.UTF8);
      var doc = new XmlDocument { XmlResolver = null };
      doc.LoadXml(content);
      var nsmgr = new XmlNamespaceManager(doc.NameTable);
      nsmgr.AddNamespace("book", "http://docbook.org/ns/docbook");

      // Data-element rows are found by a para whose text looks like a tag, such as (0008,0005):
      // starting with (, ending with ) and containing a comma.
      foreach (var fragment in doc.DocumentElement
        .SelectNodes($".//book:para", nsmgr).OfType<XmlNode>()
        .Where(n => n.InnerText.StartsWith("(") && n.InnerText.EndsWith(")") && n.InnerText.Contains(","))
        .ToList())
      {
        var id = fragment.InnerText.Replace("(", "").Replace(")", "").Trim();

        XmlNode nDataElement = null;
        switch (fragment.Name.ToLower())
        {
          case "para":
            nDataElement = fragment;
            break;
          case "emphasis":
            nDataElement = fragment.ParentNode;
            break;
          default: break;
        }
        // All para elements under the grandparent of the tag paragraph are taken as the cells of
        // one row.
        var dataElements = (nDataElement?.ParentNode?.ParentNode?.SelectNodes($".//book:para", nsmgr)
          .OfType<XmlNode>() ?? Enumerable.Empty<XmlNode>()).ToList();
        // Only groups of exactly six paragraphs are read as tag, name, keyword, VR, VM and retired
        // status; any other count skips the candidate silently.
        if (dataElements.Count == 6)
        {
          var name = dataElements[1].InnerText?.Trim();
          var keyword = dataElements[2].InnerText?.Trim();
          var vr = ValueRepresentation(dataElements[3].InnerText);
          ValueMultiplicity(dataElements[4].InnerText?.Trim(), out string vm, out int vmmin, out int vmmax);
          bool retired = Retired(dataElements[5].InnerText?.Trim());
          var group = id.Substring(0, 4);
          var element = id.Substring(5, 4);

          ret.Add(new Tag()
          {
            Datasource = Datasource.XML,
            ID = id,
            Name = name,
            Keyword = keyword,
            VR = vr,
            VM = vm,
            VMMin = vmmin,
            VMMax = vmmax,
            Retired = retired
          });
        }
      }

      return ret.DistinctBy(t => t.ID).OrderBy(t => t.ID);
    }

    /// <summary>
    /// Alternatives are joined with a slash, for example US or SS becomes US/SS; null stays null.
    /// </summary>
    static string ValueRepresentation(string input) => input?.Trim()?.Replace(" or ", "/");

    /// <summary>
    /// Splits a VM into its text and bounds, with 0 standing for an open upper bound. Examples:
    /// blank gives undefined with -1 and -1; 3 gives 3 and 3; 1-3 gives 1 and 3; 1-n and 2-2n give
    /// a minimum of 1 or 2 and a maximum of 0. Any other form throws.
    /// </summary>
    static void ValueMultiplicity(string input, out string vm, out int vmmin, out int vmmax)
    {
      vm = input;
      int toint = vmmin = vmmax = 0;
      if (string.IsNullOrWhiteSpace(input)) { vm = "undefined"; vmmin = vmmax = -1; return; }
      if (int.TryParse(input, out toint)) { vmmin = vmmax = toint; return; }
      if (vm.Contains("-"))
      {
        var vmSplit = vm.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
        vmmin = int.Parse(vmSplit[0]);
        // The upper part is parsed as a number first; only when that fails is an n treated as
        // open-ended.
        if (int.TryParse(vmSplit[1], out vmmax)) return;
        if (vmSplit[1] == "n" || vmSplit[1].Contains("n")) { vmmax = 0; return; }
        throw new Exception("Unknown Value Multiplicity '" + vm + "'");
      }
      throw new Exception("Unknown Value Multiplicity '" + vm + "'");

    }

    /// <summary>
    /// Only these two exact texts mark a tag as retired; any other text, including null, gives
    /// false.
    /// </summary>
    static bool Retired(string input) => input == "RET" || input == "RET - See Note 3";

    #endregion

    #region Tag Abgleich
    /// <summary>
    /// Compares the tags parsed from the PS3.6 XHTML page with those of an older Tags.xml
    /// dictionary. The layout follows CidAbgleich: an old-tags sheet with FOUND, NOT FOUND or
    /// CHANGED and coloured new values, then a sheet of unmatched new tags marked NEW.
    /// </summary>
    public static void TagAbgleich()
    {
      var htmlTags = GetAllTagsFromHtml().ToList();

      var xml = new XmlDocument { XmlResolver = null };

      xml.Load("C:\\Users\\jdoe\\Downloads\\Dicom 3 XML DataDict\\XML\\Tags.xml");

      var nTags = xml.DocumentElement.SelectNodes(".//tag").OfType<XmlNode>().ToList();

      var ddixTags = new List<Tag>();
      foreach (var nTag in nTags)
      {
        var tag = new Tag();
        tag.Datasource = Datasource.DDIX;
        // Parentheses and the comma are removed, so (0005,000A) becomes 0005000A.
        tag.ID = nTag.Attributes["name"]?.InnerText?.Trim()?.Replace("(", "")?.Replace(")", "")?.Replace(",", "");
        tag.Name = nTag.InnerText?.Trim();
        tag.VR = nTag.Attributes["VR"]?.InnerText?.Trim();
        tag.VM = nTag.Attributes["VM"]?.InnerText?.Trim();
        // VMMin must be present and numeric; a missing attribute gives null and int.Parse throws.
        tag.VMMin = int.Parse(nTag.Attributes["VMMin"]?.InnerText?.Trim());
        // A missing VMMAX attribute counts as 1.
        tag.VMMax = int.Parse(nTag.Attributes["VMMAX"]?.InnerText?.Trim() ?? "1");
        ddixTags.Add(tag);
      }
      //DDIXTagnames  < ?xml version = "1.0" encoding = "Windows-1252" standalone = "yes" ?>
      //< tags version = "0.2" >
      //  < tag name = "(0005,000A)" VR = "CS" VM = "1" VMMin = "1" VMMAX = "1" > Query/Retrieve Level</ tag >
      ddixTags = ddixTags.DistinctBy(t => t.ID).OrderBy(t => t.ID).ToList();

      AsposeHelper.InitCells();

      var workbook = new Workbook();
      var slateStyle = workbook.CreateStyle();
      slateStyle.Name = "TextWrapped";
      slateStyle.IsTextWrapped = true;
      var Flag = new StyleFlag() { FontColor = true };

      var red = workbook.CreateStyle();
      red.Name = "UNGLEICH";
      red.Font.Color = Color.Red;

      var green = workbook.CreateStyle();
      green.Name = "GLEICH";
      green.Font.Color = Color.Green;

      var sheet = workbook.Worksheets[0];
      sheet.Name = "OLD Tags";
      sheet.Cells.ApplyStyle(slateStyle, new StyleFlag() { WrapText = true });

      // Strips the comma, so "0008,0005" becomes "00080005", the form the old IDs were brought to
      // above.
      htmlTags.ForEach(t => t.ID = t.ID?.Replace(",", ""));

      var rowIndex = 0;
      sheet.Cells[rowIndex, 0].PutValue("OLD (DOX)");
      sheet.Cells[rowIndex, 7].PutValue("Status");
      sheet.Cells[rowIndex, 8].PutValue("NEW (XML)");

      rowIndex++;
      sheet.Cells[rowIndex, 0].PutValue("Tag");
      sheet.Cells[rowIndex, 1].PutValue("Name");
      sheet.Cells[rowIndex, 2].PutValue("VR");
      sheet.Cells[rowIndex, 3].PutValue("VM");
      sheet.Cells[rowIndex, 4].PutValue("VMMin");
      sheet.Cells[rowIndex, 5].PutValue("VMMax");
      sheet.Cells[rowIndex, 6].PutValue("Retired");
      sheet.Cells[rowIndex, 7].PutValue("Status");
      sheet.Cells[rowIndex, 8].PutValue("Name");
      sheet.Cells[rowIndex, 9].PutValue("Keyword");
      sheet.Cells[rowIndex, 10].PutValue("VR");
      sheet.Cells[rowIndex, 11].PutValue("VM");
      sheet.Cells[rowIndex, 12].PutValue("VMMin");
      sheet.Cells[rowIndex, 13].PutValue("VMMax");
      sheet.Cells[rowIndex, 14].PutValue("Retired");

      foreach (var ddixTag in ddixTags)
      {
        rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue(ddixTag.ID);
        sheet.Cells[rowIndex, 1].PutValue(ddixTag.Name);
        sheet.Cells[rowIndex, 2].PutValue(ddixTag.VR);
        sheet.Cells[rowIndex, 3].PutValue(ddixTag.VM);
        sheet.Cells[rowIndex, 4].PutValue(ddixTag.VMMin);
        sheet.Cells[rowIndex, 5].PutValue(ddixTag.VMMax);
        sheet.Cells[rowIndex, 6].PutValue(ddixTag.Retired);

        // Tags are matched by exact ID, and only the first new tag with that ID is used.
        var xmlTag = htmlTags.FirstOrDefault(t => t.ID == ddixTag.ID);
        if (xmlTag == null)
        {
          sheet.Cells[rowIndex, 7].PutValue("NOT FOUND");
          continue;
        }

        sheet.Cells[rowIndex, 7].PutValue("FOUND");

        sheet.Cells[rowIndex, 8].PutValue(xmlTag.Name);
        sheet.Cells[rowIndex, 8].SetStyle(ddixTag.Name == xmlTag.Name ? green : red);
        sheet.Cells[rowIndex, 9].PutValue(xmlTag.Keyword);
        sheet.Cells[rowIndex, 9].SetStyle(ddixTag.Keyword == xmlTag.Keyword ? green : red);
        sheet.Cells[rowIndex, 10].PutValue(xmlTag.VR);
        sheet.Cells[rowIndex, 10].SetStyle(ddixTag.VR == xmlTag.VR ? green : red);
        sheet.Cells[rowIndex, 11].PutValue(xmlTag.VM);
        sheet.Cells[rowIndex, 11].SetStyle(ddixTag.VM == xmlTag.VM ? green : red);
        sheet.Cells[rowIndex, 12].PutValue(xmlTag.VMMin);
        sheet.Cells[rowIndex, 12].SetStyle(ddixTag.VMMin == xmlTag.VMMin ? green : red);
        sheet.Cells[rowIndex, 13].PutValue(xmlTag.VMMax);
        sheet.Cells[rowIndex, 13].SetStyle(ddixTag.VMMax == xmlTag.VMMax ? green : red);
        sheet.Cells[rowIndex, 14].PutValue(xmlTag.Retired);
        sheet.Cells[rowIndex, 14].SetStyle(ddixTag.Retired == xmlTag.Retired ? green : red);

        // CHANGED replaces FOUND when the ID, name, VR, VM, either VM bound or the retired flag
        // differs; the keyword is coloured but not part of this check.
        if (ddixTag.ID != xmlTag.ID || ddixTag.Name != xmlTag.Name || ddixTag.VR != xmlTag.VR
            || ddixTag.VM != xmlTag.VM || ddixTag.VMMin != xmlTag.VMMin || ddixTag.VMMax != xmlTag.VMMax
            || ddixTag.Retired != xmlTag.Retired)
          sheet.Cells[rowIndex, 7].PutValue("CHANGED");
        // Each matched new tag is removed, so the list left after the loop holds only unmatched
        // new tags for the NEW Tags sheet.
        htmlTags.Remove(xmlTag);

      }
      sheet.AutoFitColumns(); sheet.AutoFitRows();
      foreach (Aspose.Cells.Column col in sheet.Cells.Columns) sheet.Cells.SetColumnWidth(col.Index, col.Width + 2);
      // After the padding step the keyword column is set to a fixed width of 8.
      sheet.Cells.SetColumnWidth(9, 8);


      sheet = workbook.Worksheets.Add("NEW Tags");
      rowIndex = 0;
      sheet.Cells[rowIndex, 0].PutValue("Tag");
      sheet.Cells[rowIndex, 1].PutValue("Name");
      sheet.Cells[rowIndex, 2].PutValue("Keyword");
      sheet.Cells[rowIndex, 3].PutValue("VR");
      sheet.Cells[rowIndex, 4].PutValue("VM");
      sheet.Cells[rowIndex, 5].PutValue("VMMin");
      sheet.Cells[rowIndex, 6].PutValue("VMMax");
      sheet.Cells[rowIndex, 7].PutValue("Retired");
      sheet.Cells[rowIndex, 8].PutValue("Status");

      // Each new tag left over gets a row marked NEW in column 8.
      foreach (var xmlTag in htmlTags)
      {
        rowIndex++;
        sheet.Cells[rowIndex, 0].PutValue(xmlTag.ID);
        sheet.Cells[rowIndex, 1].PutValue(xmlTag.Name);
        sheet.Cells[rowIndex, 2].PutValue(xmlTag.Keyword);
        sheet.Cells[rowIndex, 3].PutValue(xmlTag.VR);
        sheet.Cells[rowIndex, 4].PutValue(xmlTag.VM);
        sheet.Cells[rowIndex, 5].PutValue(xmlTag.VMMin);
        sheet.Cells[rowIndex, 6].PutValue(xmlTag.VMMax);
        sheet.Cells[rowIndex, 7].PutValue(xmlTag.Retired);
        sheet.Cells[rowIndex, 8].PutValue("NEW");
      }
      sheet.AutoFitColumns(); sheet.AutoFitRows();
      foreach (Aspose.Cells.Column col in sheet.Cells.Columns) sheet.Cells.SetColumnWidth(col.Index, col.Width + 2);

      workbook.Save("C:\\Users\\jdoe\\Downloads\\Dicom 3 XML DataDict\\XML\\TagAbgleich.xls");
    }
    #endregion
  }
}
