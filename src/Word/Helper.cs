/*
 * Fills Aspose.Words templates with values taken from a data object, and converts or merges
 * documents to Doc, PDF, HTML and MHTML. Templates use two mechanisms: "${...}" markers in
 * paragraph text, including Loop, First, Last, If and IfNot blocks that are expanded by cloning
 * paragraphs, and Word bookmarks whose text or name holds a dotted property path. Filling a
 * document checks bookmark nesting first, then replaces text markers, then normal bookmarks, then
 * loop bookmarks. Images found during filling are collected in a dictionary keyed by bookmark name
 * and inserted in a final pass. The stream and byte entry points log failures and return a
 * document that carries an error text instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Settings;
using ACL;
using ACL.Imaging;
using ACL.Sys;
using iText.Kernel.Pdf;
using BRARETIALog = BRARETIA.IO.Log.Log;
using Image = ACL.Imaging.Image;
using Paragraph = Aspose.Words.Paragraph;
using Range = Aspose.Words.Range;
using Style = Aspose.Words.Style;

namespace BRARETIA.Word
{
    /// <summary>
    /// All members are static; the only shared state is the compiled regexes and constants below,
    /// so calls for different documents do not affect each other.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Both characters are used as separators through ToCharArray, so either ':' or 'Δ' splits
        /// a property path from its format: "Date:dd.MM.yyyy" and "DateΔdd.MM.yyyy" both give path
        /// "Date" and format "dd.MM.yyyy".
        /// </summary>
        private const string FORMATCHAR = ":Δ";
        /// <summary>
        /// Separates width from height in an image bookmark's format part, as in "Logo:120x40".
        /// </summary>
        private const string IMAGESIZECHAR = "x";
        /// <summary>
        /// The source name is everything before the first ':' or 'Δ' and must have at least one
        /// character; the optional format is the rest of the text. "Amount:N2" gives "Amount" and
        /// "N2", while ":N2" fails to match and produces an error text in GetPropertyString.
        /// </summary>
        private static readonly Regex _PROPERTYREGEX = new Regex("^(?<sourcename>[^:Δ]+)([:Δ](?<format>.*))?$", RegexOptions.Compiled);
        /// <summary>
        /// Loop bookmark names start with "loop" in any case, then any characters except '_', then
        /// '_'; the rest is the list path. "Loop1_Items" and "LOOP_Items" both give "Items".
        /// </summary>
        private static readonly Regex _LOOPREGEX = new Regex("^loop[^_]*_(?<sourcelist>.*$)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Permanent bookmark names follow the same scheme as loop names: "permanentA_Customer"
        /// gives source "Customer".
        /// </summary>
        private static readonly Regex _PERMANENTREGEX = new Regex("^permanent[^_]*_(?<sourcename>.*$)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private const string GROUPNAMESOURCENAME = "sourcename";
        private const string GROUPNAMESOURCELIST = "sourcelist";
        private const string GROUPNAMEFORMAT = "format";
        private const string IDENTIFIERNAMELOOP = "loop";
        private const string IDENTIFIERNAMEPERMANENT = "permanent";
        /// <summary>
        /// Group name shared by the section-start regex, the end pattern built in
        /// ReplaceTextmarks_GetSectionInfo and the plain marker pattern in ReplaceTextmarks_Range.
        /// </summary>
        internal const string GROUPNAMEPROPERTY = "clearproperty";
        private const string GROUPNAMESECTION = "clearsection";
        /// <summary>
        /// Each section kind is accepted bare, with a "Start" prefix or with a "Start" suffix;
        /// ReplaceTextmarks_GetSectionName strips the prefix or suffix again.
        /// </summary>
        private const string STARTTEXTSECTIONS = "(?<clearsection>StartLoop|Loop|LoopStart|StartFirst|First|FirstStart|StartLast|Last|LastStart|StartIf|If|IfStart|StartIfNot|IfNot|IfNotStart)";
        /// <summary>
        /// Matches a section start such as "${StartLoop:Items}" anywhere in a paragraph, in any
        /// case; the property is taken lazily up to the first '}'.
        /// </summary>
        private static readonly Regex _STARTTEXTSECTIONREGEX = new Regex(@"\${" + STARTTEXTSECTIONS + ":(?<clearproperty>.*?)}", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Runs once before the first use of the class. Exceptions are only logged, because an
        /// exception escaping a static constructor would make every later use of the type fail with
        /// a TypeInitializationException.
        /// </summary>
        static Helper()
        {
            try
            {
                BRARETIALog.Debug("try init " + typeof(Helper).FullName);
                AsposeHelper.InitWords();
                BRARETIALog.Debug("try init " + typeof(Helper).FullName + " done");
            }
            catch (Exception ex)
            {
                BRARETIALog.Debug("try init " + typeof(Helper).FullName + " excepted: " + ex.Message, ex);
            }
        }

        #region CheckDocument

        /// <summary>
        /// Returns false with a German message in info when the template's bookmarks cannot be
        /// filled; TryReplaceBookmarks then saves the loaded document unfilled.
        /// </summary>
        private static bool CheckDocument(Document document, out string info)
        {
            info = null;

            //See if Bookmarks overlap, otherwise there will be no further data filling
            return CheckBookmarks(document, out info);
        }

        /// <summary>
        /// Applies two rules. Bookmarks must nest strictly: walking all nodes in document order,
        /// each end has to close the most recently opened start, so "start A, start B, end A"
        /// fails. No permanent bookmark may lie inside a loop bookmark.
        /// </summary>
        private static bool CheckBookmarks(Document document, out string info)
        {
            info = null;

            //Check if bookmarks overlap, otherwise there will be no further data filling
            var dictStart = new Dictionary<string, int>();
            // With NodeType.Any and deep set to true this is every descendant in document order,
            // which the stack check relies on.
            NodeCollection bookmarkStartList = document.GetChildNodes(NodeType.Any, true);
            int cntNestlevel = 0;
            var stackBmStart = new Stack<BookmarkStart>();
            foreach (Node bmnode in bookmarkStartList)
            {
                if (bmnode.NodeType == NodeType.BookmarkStart)
                {
                    var bmStart = bmnode as BookmarkStart;
                    cntNestlevel++;
                    stackBmStart.Push(bmStart);
                    // Dictionary.Add throws on a repeated name; the exception reaches the catch in
                    // TryReplaceBookmarks, which reports failure.
                    dictStart.Add(bmStart.Name, cntNestlevel);
                }
                else if (bmnode.NodeType == NodeType.BookmarkEnd)
                {
                    var bmEnd = bmnode as BookmarkEnd;
                    // An end that appears while no start is open makes Peek throw, which the
                    // caller's catch also turns into a failed result.
                    var bmStart = stackBmStart.Peek();
                    if (bmStart.Name == bmEnd.Name)
                    {
                        stackBmStart.Pop();
                        cntNestlevel--;
                    }
                    else
                    {
                        // The German message names both bookmarks so the overlap can be found in
                        // the template.
                        info = $"Die Vorlagendatei enthält Textmarken, die sich überlappen ({bmStart.Name} {bmEnd.Name}).";
                        return false;
                    }
                }
            }

            //Check that no nested normal bookmarks are inside a looping bookmarks
            var normalmarkdict = new Dictionary<string, Bookmark>();
            var loopmarkdict = new Dictionary<string, Bookmark>();
            // Bookmarks are split by name only: names matching the loop pattern go to one
            // dictionary, all others to the other.
            foreach (Bookmark bm in document.Range.Bookmarks)
            {
                if (IsLoopMark(bm))
                {
                    loopmarkdict.Add(bm.Name, bm);
                }
                else
                {
                    normalmarkdict.Add(bm.Name, bm);
                }
            }

            if (loopmarkdict.Any())
            {
                foreach (Bookmark loopmark in loopmarkdict.Values)
                {
                    //Remove loopmark
                    normalmarkdict.Remove(loopmark.Name);

                    //Check that no permanent bookmarks are enclosed in loop bookmarks
                    foreach (Node node in GetNodesBetween(loopmark.BookmarkStart, loopmark.BookmarkEnd))
                    {
                        if (node.NodeType == NodeType.BookmarkStart)
                        {
                            var bookmarkstartnode = node as BookmarkStart;
                            if (IsPermanentMark(bookmarkstartnode.Bookmark))
                            {
                                info = $"Die Vorlagendatei enthält eine permanente Textmarken '{bookmarkstartnode.Bookmark.Name}' innerhalb einer sich wiederholenden Textmarke '{loopmark.Name} '!";
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }
        #endregion CheckDocument

        /// <summary>
        /// Builds a one-paragraph document in reading view at 100% zoom; the other methods use it
        /// to return error texts as documents.
        /// </summary>
        public static Document CreateDocument(string infotext)
        {
            Document doc = new Document
            {
                ViewOptions =
                {
                    ViewType = ViewType.Reading,
                    ZoomPercent = 100
                }
            };

            var builder = new DocumentBuilder(doc);
            builder.Writeln(infotext);

            return doc;
        }

        /// <summary>
        /// Builds a sample template for a type: a bold title at twice the current font size, then,
        /// for each public instance property in name order, a bold label and a bookmark named after
        /// the property whose text is the property name. Filling it through ReplaceBookmarks
        /// resolves each bookmark's text as a path, so each bookmark shows its property value.
        /// </summary>
        public static Document CreateTemplate(Type type)
        {
            var dictionary = type.GetProperties(BindingFlags.Instance | BindingFlags.Public).OrderBy(pi => pi.Name);
            Document doc = new Document();
            var builder = new DocumentBuilder(doc);

            builder.Font.Bold = true;
            // The size is doubled for the title and halved again, so the following text returns to
            // the builder's starting size.
            builder.Font.Size *= 2;
            builder.Writeln(type.Name);
            builder.Font.Size /= 2;
            builder.Font.Bold = false;
            builder.Writeln();

            foreach (PropertyInfo property in dictionary)
            {
                builder.Font.Bold = true;
                builder.Writeln(property.Name + ": ");
                builder.Font.Bold = false;
                // The bookmark text is written one point smaller and the size is restored right
                // after the bookmark.
                builder.Font.Size--;
                builder.StartBookmark(property.Name);
                builder.Write(property.Name);
                builder.EndBookmark(property.Name);
                builder.Font.Size++;
                builder.Writeln();
                builder.Writeln();
            }

            return doc;
        }

        #region Concat Documents

        /// <summary>
        /// Wraps each byte array in a MemoryStream and delegates to the stream overload; an
        /// exception here is turned into a Doc file holding the error text instead of being thrown.
        /// </summary>
        public static byte[] Concat(List<byte[]> bytesList, bool duplex)
        {
            MemoryStream msOut = null;
            try
            {
                msOut = Concat(bytesList.Select(bytes => (Stream)new MemoryStream(bytes)).ToList(), duplex);
            }
            catch (Exception ex)
            {
                Document doc = CreateDocument($"Fehler beim Erzeugen der Datei.{Environment.NewLine}{ex}");
                msOut = new MemoryStream();
                doc.Save(msOut, SaveFormat.Doc);
                msOut.Position = 0;
            }

            return msOut.ToArray();
        }

        /// <summary>
        /// Loads each stream as a Document and merges them. A load or merge exception becomes an
        /// error document, and a null result (a null or empty list) becomes a document saying the
        /// template does not exist. The output is always Doc format, rewound to position 0.
        /// </summary>
        public static MemoryStream Concat(List<Stream> streamList, bool duplex)
        {
            Document document = null;
            try
            {
                document = Concat(streamList.Select(stream => new Document(stream)).ToList(), duplex);
            }
            catch (Exception ex)
            {
                document = CreateDocument($"Fehler beim Erzeugen der Datei.{Environment.NewLine}{ex}");
            }

            if (document == null)
            {
                document = CreateDocument("Die Vorlagendatei existiert nicht.");
            }

            var msOut = new MemoryStream();
            document.Save(msOut, SaveFormat.Doc);
            msOut.Position = 0;

            return msOut;
        }

        /// <summary>
        /// Appends each document to an empty one, in list order. When duplex is set, each input is
        /// first padded to an even page count; this changes the input documents themselves.
        /// </summary>
        public static Document Concat(List<Document> documentList, bool duplex)
        {
            if (documentList.IsNullOrEmpty())
            {
                return null;
            }

            var mergeddoc = new Document();
            // A new Document starts with one blank section; removing it keeps that blank section
            // out of the merged result.
            mergeddoc.RemoveAllChildren();

            int j = 0;
            foreach (var doc in documentList)
            {
                if (duplex)
                {
                    MakePageCountEven(doc);
                }

                // The part's section count is read before appending so that j can point to the
                // first section of the next part.
                int cnt = (doc.Sections as NodeCollection)?.Count ?? 0;

                //Hinzufuegen ohne Format!
                mergeddoc.AppendDocument(doc, ImportFormatMode.UseDestinationStyles);
                mergeddoc.UpdatePageLayout();
                if (j != 0)
                {
                    // Sections[j] is the first section of the part just appended; its headers
                    // and footers are unlinked from those of the previous part.
                    mergeddoc.Sections[j].HeadersFooters.LinkToPrevious(false);
                }

                // Keeps j at the index of the next part's first section: parts with 2, 1 and 3
                // sections give j = 0, 2 and 3, so Sections[2] and Sections[3] get unlinked
                // headers and footers.
                j += cnt;
            }

            return mergeddoc;
        }
        #endregion Concat Documents

        /// <summary>
        /// Returns the filled document as Doc bytes and drops the success flag; on failure the
        /// bytes hold the unfilled template or an error document.
        /// </summary>
        public static byte[] ReplaceBookmarks(LoadFormat loadformat, byte[] documentBytes, object dataObj)
        {
            TryReplaceBookmarks(loadformat, documentBytes, dataObj, out byte[] result);

            return result;
        }
        public static byte[] ReplaceBookmarks(byte[] documentBytes, object dataObj)
        {
            return ReplaceBookmarks(LoadFormat.Auto, documentBytes, dataObj);
        }

        public static bool TryReplaceBookmarks(byte[] documentBytes, object dataObj, out byte[] result)
        {
            return TryReplaceBookmarks(LoadFormat.Auto, documentBytes, dataObj, out result);
        }

        /// <summary>
        /// The stream overload always sets its output stream, so result is never null here.
        /// </summary>
        public static bool TryReplaceBookmarks(LoadFormat loadformat, byte[] documentBytes, object dataObj, out byte[] result)
        {
            var msIn = new MemoryStream(documentBytes);

            bool success = TryReplaceBookmarks(loadformat, msIn, dataObj, out MemoryStream msOut);
            result = msOut.ToArray();

            return success;
        }

        /// <summary>
        /// Like the byte overload, this ignores the success flag and always returns a readable
        /// stream.
        /// </summary>
        public static MemoryStream ReplaceBookmarks(LoadFormat loadformat, Stream documentStream, object dataObj)
        {
            TryReplaceBookmarks(loadformat, documentStream, dataObj, out MemoryStream result);

            return result;
        }

        public static MemoryStream ReplaceBookmarks(Stream documentStream, object dataObj)
        {
            TryReplaceBookmarks(documentStream, dataObj, out MemoryStream result);

            return result;
        }

        /// <summary>
        /// Main filling entry point. Loads the stream with the given format, validates bookmark
        /// nesting and fills the document. A failed check logs the reason and leaves the loaded
        /// document unfilled. An exception is logged; if it happened after loading, the partly
        /// filled document is still saved. If loading itself failed, an error document is saved
        /// instead. Any failure returns false.
        /// </summary>
        public static bool TryReplaceBookmarks(LoadFormat loadformat, Stream documentStream, object dataObj, out MemoryStream result)
        {
            Document doc = null;
            bool success = true;
            try
            {
                var loadOptions = new LoadOptions
                {
                    LoadFormat = loadformat
                };

                doc = new Document(documentStream, loadOptions);
                // Filling only runs when CheckDocument accepts the bookmark structure.
                if (CheckDocument(doc, out string info))
                {
                    ReplaceBookmarks(doc, dataObj);
                }
                else
                {
                    BRARETIALog.Info("Exception while Replacing Bookmarks" + info);
                    success = false;
                }
            }
            catch (Exception ex)
            {
                // The pre-Word97 case is recognised only by this exact exception message; its
                // German log text advises opening and saving the template once in a current Word
                // version.
                if (ex.Message == "This document is in the pre-Word97 format and it is not currently supported.")
                {
                    BRARETIALog.Info($"Fehler beim Erzeugen der Datei.{Environment.NewLine}Die Vorlage (pre-Word97) ist veraltet. Lösungsvorschlag: Einmal mit aktueller Word-Version bearbeiten.{Environment.NewLine}{ex}");
                }
                else
                {
                    BRARETIALog.Info($"Fehler beim Erzeugen der Datei.{Environment.NewLine}{ex}");
                }

                success = false;
            }

            // doc is still null only when the constructor threw, so an error document takes its
            // place.
            if (doc == null)
            {
                doc = CreateDocument("Die Vorlagendatei existiert nicht.");
                success = false;
            }

            // The result is always Doc format and rewound to position 0, for both success and
            // failure.
            result = new MemoryStream();
            doc.Save(result, SaveFormat.Doc);
            result.Position = 0;

            return success;
        }
        public static bool TryReplaceBookmarks(Stream documentStream, object dataObj, out MemoryStream result)
        {
            return TryReplaceBookmarks(LoadFormat.Auto, documentStream, dataObj, out result);
        }
        #region ReplaceBookmarks

        /// <summary>
        /// Fills an already loaded document in place. Text markers are replaced before bookmarks
        /// are collected, so the bookmark pass sees the document after all text sections were
        /// expanded.
        /// </summary>
        public static void ReplaceBookmarks(Document document, object dataObj)
        {
            if (document.ViewOptions != null)
            {
                document.ViewOptions.ViewType = ViewType.Reading;
                document.ViewOptions.ZoomPercent = 100;
            }

            _ReplaceTextmarks(document, dataObj);

            _ReplaceBookmarks(document, dataObj);
        }
        /// <summary>
        /// Walks the node tree and expands text sections at the lowest composite node whose own
        /// paragraph children hold a section start. A leaf, or a subtree without any section start,
        /// has its plain markers replaced in one pass over its range. A node with a start only
        /// deeper down is handled by recursing into its children. After expansion, the children are
        /// visited again for plain markers and deeper sections.
        /// </summary>
        private static void _ReplaceTextmarks(Node node, object dataObj)
        {
            if (!node.IsComposite)
            {
                ReplaceTextmarks_Range(node.Range, dataObj);
                return;
            }
            if (!ReplaceTextmarks_ContainsSectionStart(node, true))
            {
                ReplaceTextmarks_Range(node.Range, dataObj);
                return;
            }
            var c = (CompositeNode)node;
            if (!ReplaceTextmarks_ContainsSectionStart(node, false))
            {
                foreach (var child in c.ChildNodes)
                {
                    _ReplaceTextmarks(child as Node, dataObj);
                }
                return;
            }
            // Only paragraphs are collected, because section starts and ends are whole paragraphs
            // among the same parent's children.
            var children = c.ChildNodes.OfType<Node>().Where(n => n.NodeType == NodeType.Paragraph).ToList();
            // Each expansion removes its start paragraph, so the loop ends once no direct child
            // paragraph holds a start; the child list is rebuilt each round because expansion
            // inserts and removes siblings.
            while (ReplaceTextmarks_ContainsSectionStart(c, false))
            {
                ReplaceTextmarks_GetSectionInfo(children, out Paragraph start, out Paragraph end, out string sectionname, out string datasource);
                ReplaceTextmarks_Range(sectionname, start, end, dataObj, datasource);
                children = c.ChildNodes.OfType<Node>().Where(n => n.NodeType == NodeType.Paragraph).ToList();
            }
            foreach (var child in c.ChildNodes)
            {
                _ReplaceTextmarks(child as Node, dataObj);
            }
        }
        /// <summary>
        /// With deep set to false only direct paragraph children are tested, with true all
        /// descendant paragraphs; a leaf node never contains a start.
        /// </summary>
        private static bool ReplaceTextmarks_ContainsSectionStart(Node node, bool deep)
        {
            if (!node.IsComposite)
                return false;
            return ((node as CompositeNode)
                    .GetChildNodes(NodeType.Paragraph, deep)
                    .OfType<Paragraph>()
                    .ToList()).Any(p => _STARTTEXTSECTIONREGEX.IsMatch(p.GetText()));
        }
        /// <summary>
        /// Takes the first paragraph with a section start, reads its property and kind, and looks
        /// for the closing paragraph from the start onward. For "${StartIfNot:IsEmpty}" the kind is
        /// "ifnot", and the end must be "${EndIfNot:IsEmpty}" or "${IfNotEnd:IsEmpty}" in any case.
        /// Pairing takes the nearest matching end. All outputs stay null when no start exists, and
        /// end stays null when no end is found.
        /// </summary>
        private static void ReplaceTextmarks_GetSectionInfo(List<Node> nodes, out Paragraph start, out Paragraph end, out string sectionkind, out string listsource)
        {
            var paras = nodes.OfType<Paragraph>().ToList();
            start = paras.FirstOrDefault(p => _STARTTEXTSECTIONREGEX.IsMatch(p.GetText()));
            sectionkind = null;
            listsource = null;
            end = null;
            if (start == null)
                return;
            var idx = paras.IndexOf(start);
            var txt = start.GetText();
            var match = _STARTTEXTSECTIONREGEX.Match(txt);
            listsource = match.Groups[GROUPNAMEPROPERTY].Value;
            sectionkind = match.Groups[GROUPNAMESECTION].Value;
            sectionkind = ReplaceTextmarks_GetSectionName(sectionkind);
            var sectionwords = "(?<clearsection>" + "end" + sectionkind + "|" + sectionkind + "end" + ")";
            // The property is escaped, so the end must repeat the start's property text exactly,
            // including any dots or brackets.
            var endsectionpattern = "\\${" + sectionwords + ":(?<clearproperty>" + System.Text.RegularExpressions.Regex.Escape(listsource) + ")}";
            var ps = paras.GetRange(idx, paras.Count - idx);
            end = ps.FirstOrDefault(p => System.Text.RegularExpressions.Regex.IsMatch(p.GetText(), endsectionpattern, RegexOptions.IgnoreCase));
        }
        /// <summary>
        /// Turns the section keyword into a bare lower-case kind: "StartIfNot" and "IfNotStart"
        /// both give "ifnot".
        /// </summary>
        private static string ReplaceTextmarks_GetSectionName(string startname)
        {
            if (string.IsNullOrEmpty(startname))
                return null;
            var name = startname.ToLower().Trim();
            // "StartLoop" gives "loop" and "LastStart" gives "last"; a bare "Loop" passes through
            // both checks unchanged.
            if (name.StartsWith("start", StringComparison.Ordinal))
                name = name.Substring(("start").Length).Trim();
            if (name.EndsWith("start", StringComparison.Ordinal))
                name = name.Substring(0, name.Length - ("start").Length).Trim();
            return name;
        }
        /// <summary>
        /// Expands one text section among the start paragraph's siblings. The body paragraphs
        /// strictly between start and end are kept as a template, copies filled from the resolved
        /// value are inserted before the start, and finally the template, the start and the end are
        /// removed. A missing end, a null value or an unknown property each produce no copies.
        /// </summary>
        private static void ReplaceTextmarks_Range(string sectionname, Paragraph start, Paragraph end, object dataObj, string listsource)
        {
            var doc = start.Document;
            var parent = start.ParentNode;
            var nodes = parent.ChildNodes.OfType<Node>().ToList();
            var idx = nodes.IndexOf(start);
            // Without an end, an error paragraph is inserted and the start plus every later
            // sibling under the same parent is deleted.
            if (end == null)
            {
                var errormessage = new Paragraph(doc);
                errormessage.AppendChild(new Run(doc, $@"Can't find 'END{sectionname.ToUpperInvariant()}:{listsource}'"));
                start.ParentNode.InsertBefore(errormessage, start);
                foreach (var deletenode in nodes.GetRange(idx + 1, nodes.Count - (idx + 1)))
                    deletenode.Remove();
                start.Remove();
                return;
            }
            // Start and end must be siblings, since the body is taken as a slice of one child
            // list.
            if (start.ParentNode != end.ParentNode)
                throw new Exception("Mismatch in ParentNode");
            var endIndex = nodes.IndexOf(end as Node);
            // With start at index 3 and end at index 7 the body is siblings 4, 5 and 6; Math.Max
            // keeps the count at zero when end is the start paragraph itself.
            var oldnodes = nodes.GetRange(idx + 1, Math.Max(0, endIndex - idx - 1));
            var value = GetPropertyValue(dataObj, listsource);
            if (value != null)
            {
                // An unknown property yields a paragraph with the marker's text, "Unknown", the
                // kind and the property name; the body is then dropped below.
                if (value == ACL.Sys.Latebound.NotFound)
                {
                    var nf = new Paragraph(doc);
                    nf.AppendChild(new Run(doc, $"{value} Unknown {sectionname.ToUpperInvariant()} '{listsource}'"));
                    parent.InsertBefore(nf, start);
                }
                else if (value is IList list)
                {
                    var newlist = list;
                    // First and Last reduce a list to its first or last element, so a five-item
                    // list gives one copy; an empty list stays empty and gives none.
                    if (sectionname == "first" && newlist.Count > 0)
                        newlist = new List<object> { newlist[0] };
                    else if (sectionname == "last" && newlist.Count > 0)
                        newlist = new List<object> { newlist[newlist.Count - 1] };
                    ReplaceTextmarks_Loop(parent, start, oldnodes, newlist);
                }
                else if (sectionname == IDENTIFIERNAMELOOP || sectionname == "first" || sectionname == "last")
                {
                    List<object> newlist = new List<object> { value };
                    ReplaceTextmarks_Loop(parent, start, oldnodes, newlist);
                }
                else if ((sectionname == "if" || sectionname == "ifnot") && value is bool)
                {
                    var b = (bool)value;
                    // If keeps the body for true and IfNot keeps it for false. Any non-bool value
                    // for these kinds falls through to the exception below.
                    var keepnodesconditional = (sectionname == "if") ? b : !b;
                    if (keepnodesconditional)
                    {
                        // The kept body is filled with the outer data object, not the bool, so its
                        // markers resolve like those outside the section.
                        var newlist = new List<object> { dataObj };
                        ReplaceTextmarks_Loop(parent, start, oldnodes, newlist);
                    }
                }
                else
                    throw new Exception("Unknown Section-Type '" + sectionname + "'");
            }
            // The template body and both marker paragraphs are removed in every case that does not
            // throw, including a null value.
            foreach (var delnode in oldnodes)
                delnode.Remove();
            start.Remove();
            end.Remove();
        }
        /// <summary>
        /// For each item, deep-clones the body paragraphs and inserts them before the start marker,
        /// so copies appear in item order where the section stood. Nested sections inside the
        /// clones are then expanded against the item, and plain markers in the remaining clones are
        /// filled from the item. Three items and a two-paragraph body give six paragraphs.
        /// </summary>
        private static void ReplaceTextmarks_Loop(CompositeNode parent, Paragraph start, List<Node> oldnodes, IList items)
        {
            foreach (var item in items)
            {
                var loopednodes = new List<Node>();
                foreach (Node node in oldnodes)
                {
                    var newBookmark = node.Clone(true);
                    loopednodes.Add(newBookmark);
                    parent.InsertBefore(newBookmark, start);
                }
                // Only the clones of this iteration are searched, so nested sections are expanded
                // once per item with that item as data.
                ReplaceTextmarks_GetSectionInfo(loopednodes, out Paragraph start2, out Paragraph end2, out string sectionname2, out string datasource2);
                while (start2 != null)
                {
                    ReplaceTextmarks_Range(sectionname2, start2, end2, item, datasource2);
                    // Each nested expansion removes its markers and template paragraphs; dropping
                    // nodes without a parent keeps the list to clones still in the document.
                    // Copies made by the nested section are not in this list, so they keep the
                    // nested item's values and are not filled again with this item.
                    loopednodes = loopednodes.Where(cl => cl.ParentNode != null).ToList();
                    ReplaceTextmarks_GetSectionInfo(loopednodes, out start2, out end2, out sectionname2, out datasource2);
                }
                foreach (var node in loopednodes)
                    ReplaceTextmarks_Range(node.Range, item);
            }
        }
        /// <summary>
        /// Replaces every "${...}" marker in the range, each match ending at the first '}', by
        /// handing it to TextmarkNormalReplaceEvaluator built around dataObj.
        /// </summary>
        private static void ReplaceTextmarks_Range(Range range, object dataObj)
        {
            var pattern = "\\${(?<" + GROUPNAMEPROPERTY + ">.*?)}";
            var text = range.Text;
            var _reg = new Regex(pattern);
            var m = _reg.Matches(text);
            range.Replace(_reg, new TextmarkNormalReplaceEvaluator(dataObj), true);
        }

        /// <summary>
        /// Fills all bookmarks of the document. Names starting with '_' lose their bookmark
        /// markers. Loop bookmarks, and every bookmark inside a loop, are kept out of the normal
        /// set because ReplaceLoopBookmark fills them once per list item. Normal bookmarks are
        /// filled first, then loops, and last the images collected along the way are inserted at
        /// their bookmarks.
        /// </summary>
        private static void _ReplaceBookmarks(Document document, object dataObj)
        {
            var bookmarkInsertDict = new Dictionary<string, Image>();
            var normalbookmarkdict = new Dictionary<string, Bookmark>();
            var loopbookmarkdict = new Dictionary<string, Bookmark>();
            var deletelist = new List<Bookmark>();
            foreach (Bookmark bookmark in document.Range.Bookmarks)
            {
                string bookmarkname = bookmark.Name;
                //deleting Microsofts '_GoBack'-hidden-Bookmark
                if (bookmarkname.StartsWith("_", StringComparison.Ordinal))
                {
                    deletelist.Add(bookmark);
                }
                //Store looping bookmarks and count/loop it
                else if (IsLoopMark(bookmark))
                {
                    loopbookmarkdict.Add(bookmarkname, bookmark);
                }
                //Store all other bookmarks and count/loop it // the right replacement loop will be finded per each bookmark later
                else
                {
                    normalbookmarkdict.Add(bookmarkname, bookmark);
                }
            }
            // The bookmarks are removed after the enumeration, so the bookmark collection is not
            // changed while it is being enumerated.
            foreach (Bookmark bookmark in deletelist)
            {
                bookmark.Remove();
            }
            //Come to the actii: Replace the bookmarks - yes now we have the data to do that ...

            //check that no nested normal bookmarks are inside a looping bookmarks
            foreach (Bookmark loopbookmark in loopbookmarkdict.Values)
            {
                //Remove this loop bookmark from the dict - because we don't want to replace it as a normal bookmark later on
                normalbookmarkdict.Remove(loopbookmark.Name);

                //check that no normal and permanent bookmarks are enclosed in a loop bookmarks
                foreach (Node node in GetNodesBetween(loopbookmark.BookmarkStart, loopbookmark.BookmarkEnd))
                {
                    if (node.NodeType == NodeType.BookmarkStart)
                    {
                        var bookmarkstartnode = node as BookmarkStart;
                        //remove normal bookmark from dict
                        normalbookmarkdict.Remove(bookmarkstartnode.Bookmark.Name);
                    }
                }
            }

            //Replace first all normal non-looping bookmarks
            foreach (Bookmark normalbookmark in normalbookmarkdict.Values)
            {
                ReplaceNormalmark(normalbookmark, dataObj, bookmarkInsertDict);
            }

            //Now the loops
            foreach (Bookmark loopbookmark in loopbookmarkdict.Values)
            {
                ReplaceLoopBookmark(loopbookmark, dataObj, bookmarkInsertDict);
            }
            // Image bookmarks were left in place by ReplaceNormalmark, so they can still be found
            // here by name.
            if (bookmarkInsertDict.Any())
            {
                var builder = new DocumentBuilder(document);
                foreach (var image in bookmarkInsertDict)
                {
                    var bookmarkName = image.Key;
                    if (builder.MoveToBookmark(bookmarkName))
                    {
                        try
                        {
                            #region evaluate img-size for insert
                            // Size.Empty means no size was given in the bookmark text, and the
                            // image's own width and height are then used.
                            Size imgsize = Size.Empty;

                            try
                            {
                                Bookmark bm = document.Range.Bookmarks[bookmarkName];
                                if (bm != null)
                                {
                                    // The bookmark still holds its template text, so a text like
                                    // "Logo:120x40" gives width 120 and height 40.
                                    string format = bm.Text;
                                    if (!string.IsNullOrEmpty(format) && format.IndexOfAny(FORMATCHAR.ToCharArray()) >= 0)
                                    {
                                        // Splitting on either separator character makes arr[1] the
                                        // part after the first separator, so "Logo:120x40:x" still
                                        // reads "120x40".
                                        string[] arr = format.Split(FORMATCHAR.ToCharArray());
                                        if (arr.Length > 1)
                                        {
                                            string sizeformat = arr[1];
                                            if (!string.IsNullOrEmpty(sizeformat) && sizeformat.Contains(IMAGESIZECHAR))
                                            {
                                                var arr2 = sizeformat.Split(new[] { IMAGESIZECHAR }, StringSplitOptions.None);
                                                // Exactly two parts are required; "120x40x5" is
                                                // ignored and the image's own size is used.
                                                if (arr2.Length == 2)
                                                {
                                                    if (!int.TryParse(arr2[0], out int width)) width = 0;
                                                    if (!int.TryParse(arr2[1], out int height)) height = 0;

                                                    // A zero or unparsable width or height falls back to
                                                    // the image's own size rather than giving a
                                                    // zero-sized shape.
                                                    if (width != 0 && height != 0)
                                                        imgsize = new Size(width, height);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                BRARETIALog.Debug("ImageSize konnte nicht ermittelt werden: " + ex.Message, ex);
                            }
                            #endregion

                            if (image.Value != null)
                            {
                                // Width and height are read from the bitmap that GetImageClone
                                // returns, which is also the bitmap inserted.
                                var bitmap = image.Value.GetImageClone();
                                int width = bitmap.Width;
                                int height = bitmap.Height;
                                if (imgsize == Size.Empty)
                                {
                                    imgsize = new Size(width, height);
                                }
                                Shape shape = null;
                                // The image is inserted at the builder's position inside the
                                // bookmark; the code after it strips the bookmark's template text
                                // runs and its start and end nodes, so only the picture remains.
                                shape = builder.InsertImage(bitmap, imgsize.Width, imgsize.Height);
                                while (shape.PreviousSibling.NodeType == NodeType.Run)
                                {
                                    shape.NextSibling.Remove();
                                }
                                //remove the Marker-Node
                                if (shape.PreviousSibling.NodeType == NodeType.BookmarkStart)
                                    shape.PreviousSibling.Remove();
                                //remove the remaining runs of the bookmark text
                                while (shape.NextSibling.NodeType == NodeType.Run)
                                {
                                    shape.NextSibling.Remove();
                                }
                                //remove the Marker-Node
                                if (shape.NextSibling.NodeType == NodeType.BookmarkEnd)
                                    shape.NextSibling.Remove();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure only affects this image; the other collected images are
                            // still inserted.
                            BRARETIALog.Debug("Word.Helper.InsertBookmarkImages: " + ex.Message, ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one bookmark's value. An exception while resolving gives a German text saying the
        /// bookmark could not be replaced, and a null value clears the bookmark text. The "#Image#"
        /// result leaves the bookmark untouched for the image pass. Otherwise the text is written,
        /// and a non-permanent bookmark is then removed while its new text stays in the document.
        /// </summary>
        private static void ReplaceNormalmark(Bookmark normalmark, object dataObj, Dictionary<string, Image> bookmarkImageDict)
        {
            bool isPermanent = IsPermanentMark(normalmark);

            string newText = null;
            try
            {
                newText = GetPropertyString(normalmark, isPermanent, dataObj, bookmarkImageDict);
            }
            catch
            {
                newText = @"Dieser Bookmark konnte nicht ersetzt werden!";
            }

            //Insert replacement
            if (newText == null)
            {
                newText = string.Empty;
            }

            if (newText != @"#Image#")
            {
                //Insert new text into normal bookmark
                normalmark.Text = newText;

                //Remove normal bookmark (without contents!)
                if (!IsPermanentMark(normalmark))
                {
                    normalmark.Remove();
                }
            }
        }

        /// <summary>
        /// Resolves the loop's list from the part of the bookmark name after the first '_'. A null
        /// value clears the loop's content and removes the bookmark; an unknown property writes the
        /// not-found marker text instead. Only an IList is expanded; any other value leaves the
        /// loop bookmark and its template text as they are.
        /// </summary>
        private static void ReplaceLoopBookmark(Bookmark loopmark, object dataObject, Dictionary<string, Image> bookmarkImageDict)
        {
            string sourcelist = LoopMarkSourceList(loopmark);

            var value = GetPropertyValue(dataObject, sourcelist);
            if (value == null)
            {
                loopmark.Text = string.Empty;
                loopmark.Remove();
                return;
            }
            if (value == Latebound.NotFound)
            {
                loopmark.Text = value.ToString();
                loopmark.Remove();
                return;
            }
            if (value is IList childObjList)
            {
                ReplaceLoopBookmark(loopmark, childObjList, bookmarkImageDict);
            }
        }

        /// <summary>
        /// Expands a loop bookmark for each list item. Two layouts are handled: start and end in
        /// the same parent, a loop inside one paragraph, or parents that share a parent, a loop
        /// spanning whole paragraphs. Any other layout writes an error text into the bookmark.
        /// </summary>
        private static void ReplaceLoopBookmark(Bookmark loopmark, IList list, Dictionary<string, Image> bookmarkImageDict)
        {
            if (loopmark == null || loopmark.BookmarkStart == null || loopmark.BookmarkEnd == null || loopmark == null)
                return;

            var doc = loopmark.BookmarkStart.Document;

            BookmarkStart bkStart = loopmark.BookmarkStart;
            BookmarkEnd bkEnd = loopmark.BookmarkEnd;
            CompositeNode parentStart = bkStart.ParentNode;
            CompositeNode parentEnd = bkEnd.ParentNode;

            if (parentStart == parentEnd)
            {
                BRARETIALog.Debug("ReplaceLoopBookmark() Einzeiliger Loop");

                // cnt is the zero-based item number, used to give each iteration's copied
                // bookmarks unique names.
                int cnt = 0;

                //loop hier
                foreach (var item in list)
                {
                    List<Node> nodeList = new List<Node>();

                    bool fCollectNodes = false;
                    NodeCollection childnodes = parentStart.ChildNodes;
                    // Collects deep clones of the siblings strictly between the loop start and
                    // loop end; nothing is inserted until the scan is finished.
                    for (int j = 0; j < childnodes.Count; j++)
                    {
                        Node node = childnodes[j];
                        if (node == bkStart)
                        {
                            fCollectNodes = true;
                            continue; // wir müssen den Start-Bookmark hier noch nicht mit hinzufügen
                        }
                        if (fCollectNodes)
                        {
                            if (node == bkEnd)
                                break; // Hier ist jetzt Schluss!

                            Node newBookmark = node.Clone(true);
                            nodeList.Add(newBookmark);
                        }
                    }

                    //add nodes from nodeList to document
                    foreach (Node node in nodeList)
                    {
                        // Copies go before the loop start, so after all items they stand in list
                        // order ahead of the template, which is removed afterwards.
                        parentStart.InsertBefore(node, bkStart);
                    }

                    if (parentStart.IsComposite)
                    {
                        var parent = parentStart as CompositeNode;
                        for (int i = 0; i < nodeList.Count; i++)
                        {
                            var node = nodeList[i];

                            if (node.NodeType == NodeType.BookmarkStart)
                            {
                                var bms = node as Aspose.Words.BookmarkStart;
                                var bme = bms.Bookmark.BookmarkEnd;
                                // Word bookmark names must be unique, so a copied bookmark "Name"
                                // becomes "Name##0", "Name##1" and so on; new start and end nodes
                                // are placed next to the cloned ones, which are then removed.
                                var newbms = new BookmarkStart(doc, bms.Bookmark.Name + "##" + cnt.ToString());
                                var newbme = new BookmarkEnd(doc, bms.Bookmark.Name + "##" + cnt.ToString());

                                parent.InsertAfter(newbms, bms);
                                parent.InsertAfter(newbme, bme);

                                parent.RemoveChild(bms);
                                parent.RemoveChild(bme);
                            }
                        }
                    }
                    //replace normal bookmarks
                    var nestedbookmarkdict = new List<Bookmark>();
                    // The bookmarks are copied to a list first because ReplaceNormalmark removes
                    // bookmarks, which would change the live collection during enumeration.
                    foreach (Bookmark normalbookmark in parentStart.Range.Bookmarks)
                    {
                        nestedbookmarkdict.Add(normalbookmark);
                    }
                    foreach (Bookmark normalbookmark in nestedbookmarkdict)
                    {
                        // The "##" suffix restricts filling to this iteration's copies: "Name##11"
                        // does not end with "##1", so later items are not filled with an earlier
                        // item's data.
                        if (!IsLoopMark(normalbookmark) && normalbookmark.Name.EndsWith("##" + cnt.ToString(), StringComparison.Ordinal))
                        {
                            ReplaceNormalmark(normalbookmark, item, bookmarkImageDict);
                        }
                    }
                    cnt++;
                }

                //Den Loop-Rest wegmachen

                foreach (Node node in GetNodesBetween(loopmark.BookmarkStart, loopmark.BookmarkEnd))
                {
                    node.Remove();
                }
                loopmark.Remove();
            }
            else if (loopmark.BookmarkStart.ParentNode.ParentNode == loopmark.BookmarkEnd.ParentNode.ParentNode)
            {
                BRARETIALog.Debug("ReplaceLoopBookmark() Mehrzeiliger Loop");

                int cnt = 0;
                foreach (var item in list)
                {
                    List<Node> nodeList = new List<Node>();

                    bool fCollectNodes = false;
                    // For each item, every sibling from the start's paragraph through the end's
                    // paragraph is cloned and inserted before the start's paragraph. The clones
                    // therefore also include copies of the loop markers and any template text
                    // around them in those paragraphs.
                    NodeCollection children = loopmark.BookmarkStart.ParentNode.ParentNode.ChildNodes;
                    foreach (Node node in children)
                    {
                        if (node == loopmark.BookmarkStart.ParentNode)
                        {
                            fCollectNodes = true;
                        }
                        if (fCollectNodes)
                        {
                            Node newBookmark = node.Clone(true);
                            nodeList.Add(newBookmark);
                            loopmark.BookmarkStart.ParentNode.ParentNode.InsertBefore(newBookmark, loopmark.BookmarkStart.ParentNode);
                            if (node == loopmark.BookmarkEnd.ParentNode)
                            {
                                break;
                            }
                        }
                    }

                    //replace loops nested bookmarks
                    foreach (Node node in nodeList)
                    {
                        if (node.IsComposite)
                        {
                            var paragraph = (CompositeNode)node;
                            // In the cloned paragraphs each bookmark start is replaced: normal
                            // bookmarks get a "##cnt" renamed pair, while cloned loop markers are
                            // removed without replacement so the copies hold no second loop
                            // bookmark.
                            for (int i = 0; i < paragraph.ChildNodes.Count; i++)
                            {
                                var paranode = paragraph.ChildNodes[i];
                                if (paranode.NodeType == NodeType.BookmarkStart)
                                {
                                    var bms = paranode as BookmarkStart;
                                    var bme = bms.Bookmark.BookmarkEnd;
                                    if (!IsLoopMark(bms.Bookmark))
                                    {
                                        var newbms = new BookmarkStart(doc, bms.Bookmark.Name + "##" + cnt.ToString());
                                        var newbme = new BookmarkEnd(doc, bms.Bookmark.Name + "##" + cnt.ToString());

                                        paragraph.InsertAfter(newbms, bms);
                                        bme.ParentNode.InsertAfter(newbme, bme);
                                    }
                                    paragraph.RemoveChild(bms);
                                    bme.ParentNode.RemoveChild(bme);
                                }
                            }
                        }
                    }
                    //replace inside bookmarks
                    foreach (Node node in nodeList)
                    {
                        var bookmarklist = new List<Bookmark>();
                        foreach (Bookmark bookmark in node.Range.Bookmarks)
                        {
                            bookmarklist.Add(bookmark);
                        }
                        foreach (Bookmark bookmark in bookmarklist)
                        {
                            if (IsLoopMark(bookmark)) continue;
                            ReplaceNormalmark(bookmark, item, bookmarkImageDict);
                        }
                    }
                    cnt++;
                }

                //remove loopmark and all between
                {
                    // The start's paragraph is captured before the bookmark is removed, so it can
                    // be deleted afterwards if removing the template left it empty.
                    var nestedParaStart = (loopmark.BookmarkStart as Aspose.Words.BookmarkStart).ParentNode;
                    // Removes everything between the loop markers in document order, which covers
                    // the text after the start in its paragraph, whole paragraphs in between and
                    // the text before the end in its paragraph.
                    foreach (Node node in GetNodesBetween(loopmark.BookmarkStart, loopmark.BookmarkEnd))
                    {
                        node.Remove();
                    }
                    loopmark.Remove();
                    if (nestedParaStart != null && nestedParaStart.ChildNodes.Count == 0)
                    {
                        nestedParaStart.Remove();
                    }
                }
            }
            else
            {
                // Loops whose start and end sit in unrelated containers are not expanded; an error
                // text naming the bookmark marks the spot in the output.
                BRARETIALog.Debug("ReplaceLoopBookmark() Loop???");
                loopmark.Text = "#loop error in template '" + loopmark.Name + "'#";
                loopmark.Remove();
            }
        }

        /// <summary>
        /// Chooses the path text for a bookmark. A permanent bookmark takes it from its name after
        /// the first '_', so its visible text can be overwritten and still resolve the same way. A
        /// normal bookmark takes its current text. A missing bookmark, a missing data object or an
        /// exception while reading the text gives null.
        /// </summary>
        private static string GetPropertyString(Bookmark bookmark, bool isPermanent, object dataObj, Dictionary<string, Image> bookmarkImageDict)
        {
            if (bookmark == null || dataObj == null)
            {
                return null;
            }

            string bookmarkText = null;
            if (isPermanent)
            {
                bookmarkText = PermanentMarkSource(bookmark);
            }
            else
            {
                try
                {
                    if (bookmark.Text == null)
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }

                bookmarkText = bookmark.Text;
            }

            return GetPropertyString(bookmark.Name, bookmarkText, dataObj, bookmarkImageDict);
        }

        /// <summary>
        /// Lists each public instance property of obj as "[Name:value]" on its own line, resolving
        /// values through GetPropertyValue. A property whose value cannot be read gives
        /// "[Name:Exception]". GetPropertyValue returns this text for the path
        /// "allpublicproperties".
        /// </summary>
        public static string GetAllPublicProperties(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            var builder = new System.Text.StringBuilder();

            try
            {
                PropertyInfo[] properties = obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo pi in properties)
                {
                    try
                    {
                        builder.AppendLine(@"[" + pi.Name + @":" + GetPropertyValue(obj, pi.Name) + @"]");
                    }
                    catch
                    {
                        builder.AppendLine(@"[" + pi.Name + @":" + @"Exception" + @"]");
                    }
                }
            }
            catch
            {
                // ignored
            }

            return builder.ToString();
        }

        /// <summary>
        /// Uses a throwaway image dictionary, so an image value only yields the "#Image#" text and
        /// the image itself is not kept.
        /// </summary>
        internal static string GetPropertyString(string bookmarkName, string bookmarkText, object dataObj)
        {
            var bookmarkImageDict = new Dictionary<string, Image>();
            return GetPropertyString(bookmarkName, bookmarkText, dataObj, bookmarkImageDict);
        }

        /// <summary>
        /// Turns a path-and-format text into display text. Empty text or no data gives null. An
        /// image is recorded under the bookmark name, where the first image for a name wins, and
        /// "#Image#" is returned. Any other value is formatted with the format part as a composite
        /// format item, so value 3.5 with format "N2" becomes "{0:N2}" and gives 3.50 in the
        /// current culture's notation; an empty format gives the plain ToString.
        /// </summary>
        private static string GetPropertyString(string bookmarkName, string bookmarkText, object dataObj, Dictionary<string, Image> bookmarkImageDict)
        {
            if (string.IsNullOrEmpty(bookmarkText))
            {
                return null;
            }

            if (dataObj == null)
            {
                return null;
            }

            var matches = _PROPERTYREGEX.Match(bookmarkText);
            if (!matches.Success)
            {
                return "#error in template '" + bookmarkText + "'#";
            }

            string sourcename = matches.Groups[GROUPNAMESOURCENAME].Value;
            // A leading dot is ignored, so ".Customer.Name" resolves like "Customer.Name".
            if (sourcename.StartsWith(@".", StringComparison.OrdinalIgnoreCase)) sourcename = sourcename.Substring(@".".Length);
            string format = matches.Groups[GROUPNAMEFORMAT].Value;
            object value = GetPropertyValue(dataObj, sourcename);
            if (value == null)
                return null;
            if (value is Image)
            {
                var img = (Image)value;
                if (!string.IsNullOrEmpty(bookmarkName) && !bookmarkImageDict.ContainsKey(bookmarkName))
                {
                    bookmarkImageDict.Add(bookmarkName, img);
                }
                return @"#Image#";
            }
            if (value == Latebound.NotFound)
                return Latebound.NotFound.ToString();
            if (value is string)
            {
                // All break styles are first mapped to one temporary token and only then to "\r",
                // so "a\r\nb\nc" becomes "a\rb\rc" with each break counted once.
                value = ((string)value).Replace("\r\n", "$}XrnX§!?");
                value = ((string)value).Replace("\r", "$}XrnX§!?");
                value = ((string)value).Replace("\n", "$}XrnX§!?");
                value = ((string)value).Replace("$}XrnX§!?", "\r");
            }

            return string.Format(@"{0:" + format + @"}", value);
        }

        /// <summary>
        /// Resolves a dotted path against dataObj. The names datetime.now, datetime.today and
        /// allpublicproperties are handled first, in any case. Otherwise each segment is resolved
        /// on the previous result, so "Customer.Orders[0].Date" reads Customer, then Orders, then
        /// its first element, then that element's Date. Missing or empty input gives null, and an
        /// unknown segment gives Latebound.NotFound.
        /// </summary>
        private static object GetPropertyValue(object dataObj, string propertyName)
        {
            // The starting object is kept because dataObj is overwritten segment by segment, and
            // the log message for an unknown segment names the starting object.
            var dataObjectClone = dataObj;

            if (dataObj == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            if (string.Equals(propertyName, "datetime.now", StringComparison.OrdinalIgnoreCase)) return DateTime.Now;
            if (string.Equals(propertyName, "datetime.today", StringComparison.OrdinalIgnoreCase)) return DateTime.Today;
            if (string.Equals(propertyName, "allpublicproperties", StringComparison.OrdinalIgnoreCase)) return GetAllPublicProperties(dataObj);

            var properties = propertyName.Split('.');
            for (var i = 0; i < properties.Length; i++)
            {
                // A segment counts as indexed only when it holds both '[' and ']'; the name is the
                // text before '[' and the index is the text between the brackets.
                bool getIndex = properties[i].Contains(@"[") && properties[i].Contains(@"]");
                string propertyNoIndex = null;
                int index = int.MinValue;
                if (getIndex)
                {
                    int indexStart = properties[i].IndexOf(@"[", StringComparison.Ordinal);
                    int indexEnd = properties[i].IndexOf(@"]", StringComparison.Ordinal);
                    propertyNoIndex = properties[i].Substring(0, indexStart);
                    // int.TryParse sets index to 0 when the text is not a number, so "Items[x]"
                    // selects the first element.
                    int.TryParse(properties[i].Substring(indexStart + 1, indexEnd - indexStart - 1), out index);

                    Latebound.GetValueType(dataObj, propertyNoIndex);

                    var value = Latebound.GetResolvedValue(dataObj, propertyNoIndex);

                    // Indexing requires an IList; any other value, or a list with too few
                    // elements, ends the lookup with null.
                    if (!(value is IList list))
                    {
                        return null;
                    }

                    if (list.Count < (index + 1))
                    {
                        return null;
                    }

                    dataObj = list[index];
                }
                else
                {
                    // The member's type is read from the parent before resolving, so a null string
                    // member can be told apart from other null members below.
                    var type = Latebound.GetValueType(dataObj, properties[i]);

                    // Objects implementing IBookmarkResolvable resolve their own segments; all
                    // others go through Latebound.GetResolvedValue.
                    if (dataObj is IBookmarkResolvable)
                    {
                        dataObj = ((IBookmarkResolvable)dataObj).GetResolvedValue(dataObj, properties[i]);
                    }
                    else
                    {
                        dataObj = Latebound.GetResolvedValue(dataObj, properties[i]);
                    }

                    if (dataObj == Latebound.NotFound)
                    {
                        BRARETIALog.Info($"UN-RESOLVED-VALUE: {properties[i]}[{dataObjectClone.GetType().Name}:{dataObjectClone}]");
                        return Latebound.NotFound;
                    }

                    if (dataObj == null)
                    {
                        // A null member of type string gives an empty string, while other null
                        // members give null; for a bookmark both end as empty text.
                        if (type == typeof(string))
                        {
                            return string.Empty;
                        }

                        return null;
                    }
                }
            }

            return dataObj;
        }

        /// <summary>
        /// The test uses only the bookmark's name.
        /// </summary>
        private static bool IsLoopMark(Bookmark bookmark)
        {
            return _LOOPREGEX.IsMatch(bookmark.Name);
        }

        /// <summary>
        /// Returns the list path after the first '_' of a loop bookmark name, or null for a
        /// non-loop name.
        /// </summary>
        private static string LoopMarkSourceList(Bookmark bookmark)
        {
            var matches = _LOOPREGEX.Match(bookmark.Name);
            if (matches.Success && matches.Groups[GROUPNAMESOURCELIST] != null)
            {
                return matches.Groups[GROUPNAMESOURCELIST].Value;
            }
            return null;
        }

        private static bool IsPermanentMark(Bookmark bookmark)
        {
            return _PERMANENTREGEX.IsMatch(bookmark.Name);
        }

        /// <summary>
        /// Returns the source path after the first '_' of a permanent bookmark name, or null when
        /// the name does not match.
        /// </summary>
        private static string PermanentMarkSource(Bookmark bookmark)
        {
            var matches = _PERMANENTREGEX.Match(bookmark.Name);
            if (matches.Success && matches.Groups[GROUPNAMESOURCENAME] != null)
            {
                return matches.Groups[GROUPNAMESOURCENAME].Value;
            }

            return null;
        }

        /// <summary>
        /// Returns the nodes strictly between two nodes in the flat, document-ordered list of all
        /// descendants, so a paragraph and its runs both appear. The result is empty when either
        /// node is null or not found, when start comes after end, or when start is the last node.
        /// The full node list is rebuilt on every call.
        /// </summary>
        private static List<Node> GetNodesBetween(Node startNode, Node endNode)
        {
            var nodes = new List<Node>();
            if (startNode == null || endNode == null)
            {
                return nodes;
            }

            NodeCollection paragraphs = startNode.Document.GetChildNodes(NodeType.Any, true);
            int startIndex = paragraphs.IndexOf(startNode);
            int endIndex = paragraphs.IndexOf(endNode);

            if (startIndex == -1 || endIndex == -1 || startIndex > endIndex || (startIndex + 1) == paragraphs.Count)
            {
                return nodes;
            }

            for (int i = startIndex + 1; i < endIndex; i++)
            {
                Node curNode = paragraphs[i];
                nodes.Add(curNode);
            }

            return nodes;
        }
        #endregion ReplaceBookmarks

        /// <summary>
        /// One paragraph as reported by GetParagraphStyles: its number in visiting order, its style
        /// name and its plain text.
        /// </summary>
        public class DocumentParagraph
        {
            public int Position;
            public string Style;
            public string Text;
            public DocumentParagraph(int pos, string style, string text)
            {
                Position = pos;
                Style = style;
                Text = text;
            }
            public override string ToString()
            {
                return $"[{Position}] '{Style}' {Text}";
            }
        }

        #region getting information from docs

        /// <summary>
        /// Records every paragraph the visitor reaches, numbered from 0 in visiting order; a new
        /// instance starts again at 0.
        /// </summary>
        class BRARETIADocumentVisitor : DocumentVisitor
        {
            private int _Counter;
            public override VisitorAction VisitParagraphStart(Paragraph paragraph)
            {
                string paraStyle = paragraph.ParagraphFormat.StyleName;
                // The paragraph is rendered through the plain-text save format, so only its
                // visible text is kept.
                string paraText = paragraph.ToString(SaveFormat.Text);
                int parapos = _Counter;
                Paragraphs.Add(new DocumentParagraph(parapos, paraStyle, paraText));
                _Counter++;
                return VisitorAction.Continue;
            }
            public Dictionary<string, List<string>> Dict = new Dictionary<string, List<string>>();
            public List<DocumentParagraph> Paragraphs = new List<DocumentParagraph>();
        }
        /// <summary>
        /// Gibt die Paragraph-Stile des Dokuments aus
        /// </summary>
        /// <param name="documentBytes">Eingabe-Word-Dokument als Bytearray</param>
        /// <returns></returns>
        public static List<DocumentParagraph> GetParagraphStyles(byte[] documentBytes)
        {
            return GetParagraphStyles(new MemoryStream(documentBytes));
        }
        /// <summary>
        /// Gibt die Paragraph-Stile des Dokuments aus
        /// </summary>
        /// <param name="documentStream">Eingabe-Word-Dokument</param>
        /// <returns></returns>
        public static List<DocumentParagraph> GetParagraphStyles(Stream documentStream)
        {
            // A new visitor is made for each call, so numbering and the paragraph list never carry
            // over between documents.
            var doc = new Document(documentStream);
            DocumentVisitor visitor = new BRARETIADocumentVisitor();
            doc.Accept(visitor);
            var braretia = visitor as BRARETIADocumentVisitor;
            return braretia.Paragraphs;
        }

        #endregion getting information from docs

        #region General methods

        /// <summary>
        /// Loads the bytes with the given options and converts to PDF without duplex padding; a
        /// load or conversion error is logged and gives null.
        /// </summary>
        public static byte[] GetPDF(byte[] documentBytes, LoadOptions loadoptions = null)
        {
            try
            {
                return GetPDF(new Document(new MemoryStream(documentBytes), loadoptions), false);
            }
            catch (Exception ex)
            {
                BRARETIALog.Debug(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Converts with default PDF options. With duplex set, the document itself is padded to an
        /// even page count before saving.
        /// </summary>
        public static byte[] GetPDF(Document document, bool duplex = false)
        {
            var saveOptions = new Aspose.Words.Saving.PdfSaveOptions();

            if (duplex)
            {
                MakePageCountEven(document);
            }

            using (var ms = new MemoryStream())
            {
                document.Save(ms, saveOptions);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// An odd page count gets a page break appended to the last paragraph of the last section's
        /// body, adding one empty page, so 3 pages become 4; an even count is left as is. The
        /// layout is rebuilt so PageCount reflects the added page.
        /// </summary>
        public static void MakePageCountEven(Document document)
        {
            if (document.PageCount % 2 != 0)
            {
                ((Story)document.LastSection.Body).LastParagraph.AppendChild(new Run(document, @ControlChar.PageBreak) as Inline);
                document.UpdatePageLayout();
            }
        }
        /// <summary>
        /// The Select is lazy, so documents are loaded while GetPDF enumerates them; a load error
        /// there is also caught and gives a PDF of an error document.
        /// </summary>
        public static byte[] GetPDF(IEnumerable<byte[]> documentBytesList, bool duplex)
        {
            try
            {
                return GetPDF(documentBytesList.Select(docBytes => new Document(new MemoryStream(docBytes))), duplex);
            }
            catch (Exception ex)
            {
                Document doc = CreateDocument(@"Fehler beim Erzeugen der Datei." + Environment.NewLine + ex);
                return GetPDF(doc);
            }
        }
        /// <summary>
        /// Converts each document to PDF on its own, padded to an even page count when duplex is
        /// set, and copies all its pages into one merged PDF with iText in list order. A null list
        /// gives an empty byte array.
        /// </summary>
        public static byte[] GetPDF(IEnumerable<Document> documentlist, bool duplex)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                if (documentlist == null)
                {
                    return ms.ToArray();
                }

                PdfWriter pw = new PdfWriter(ms);

                try
                {
                    using (PdfDocument mergedpdf = new PdfDocument(pw))
                    {
                        foreach (var doc in documentlist)
                        {
                            using (PdfDocument concatpdf = new PdfDocument(new PdfReader(new MemoryStream(GetPDF(doc, duplex)))))
                            {
                                // Pages are copied from 1 to the part's page count inclusive, the
                                // page numbering iText's CopyPagesTo uses.
                                concatpdf.CopyPagesTo(1, concatpdf.GetNumberOfPages(), mergedpdf);
                            }
                        }
                    }

                    // The bytes are read after the merged PdfDocument has been closed by its using
                    // block, since closing writes the completed PDF into the stream.
                    return ms.ToArray();
                }
                finally
                {
                    pw?.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns HTML as a string with images embedded as base64, so the result carries no
        /// separate image files.
        /// </summary>
        public static string GetHTML(Document document)
        {
            return document.ToString(new Aspose.Words.Saving.HtmlSaveOptions(SaveFormat.Html)
            {
                Encoding = Encoding.UTF8,
                ExportImagesAsBase64 = true,
                ExportXhtmlTransitional = true
            });
        }

        /// <summary>
        /// Returns the document as an MHTML string in UTF-8.
        /// </summary>
        public static string GetMHTML(Document document)
        {
            return document.ToString(new Aspose.Words.Saving.HtmlSaveOptions(SaveFormat.Mhtml)
            {
                Encoding = Encoding.UTF8
            });
        }

        public static string GetMailMessageBody(byte[] documentBytes)
        {
            return GetMailMessageBody(new MemoryStream(documentBytes));
        }

        /// <summary>
        /// A load failure is logged and gives null instead of an exception.
        /// </summary>
        public static string GetMailMessageBody(Stream documentStream)
        {
            try
            {
                return GetMailMessageBody(new Document(documentStream));
            }
            catch (Exception ex)
            {
                BRARETIALog.Debug(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Renders HTML for a mail body with images as base64 and with document properties, page
        /// setup, list labels and relative font sizes exported; fonts are not exported as separate
        /// resources.
        /// </summary>
        public static string GetMailMessageBody(Document document)
        {
            var result = document.ToString(new Aspose.Words.Saving.HtmlSaveOptions(SaveFormat.Html)
            {
                Encoding = Encoding.UTF8,
                ExportDocumentProperties = true,
                ExportFontResources = false,
                ExportLanguageInformation = true,
                ExportListLabels = Aspose.Words.Saving.ExportListLabels.Auto,
                ExportPageSetup = true,
                ExportRelativeFontSize = true,
                ExportTocPageNumbers = true,
                ExportImagesAsBase64 = true,
                ExportXhtmlTransitional = true
            });

            return result;
        }
        #endregion General methods
    }
}
