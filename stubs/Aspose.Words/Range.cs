// Part of the Aspose.Words stand-in (Aspose.Words): ranges, bookmarks and find-and-replace with a callback.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Range
    {
        private readonly Node node;

        internal Range(Node node)
        {
            this.node = node;
        }

        public string Text => node.GetText();

        public BookmarkCollection Bookmarks => new BookmarkCollection(node);

        /// <summary>
        /// Finds the pattern in each paragraph of the range (a match never crosses a paragraph) and
        /// puts the callback's replacement in its place, across as many runs as the match spans; the
        /// first run keeps its formatting. Returns the number of replacements.
        /// </summary>
        public int Replace(Regex pattern, IReplacingCallback handler, bool isForward)
        {
            // The isForward argument is ignored in this stub, so the callback always sees matches
            // from first to last; in Aspose.Words, false makes the replacement run from the end of
            // the range backwards.
            List<List<Run>> groups;
            if (node is Run run)
                groups = new List<List<Run>> { new List<Run> { run } };
            else if (node is Paragraph paragraph)
                groups = new List<List<Run>> { Runs(paragraph) };
            else if (node is CompositeNode composite)
                groups = composite.Descendants().OfType<Paragraph>().Select(Runs).ToList();
            else
                return 0;

            int count = 0;
            foreach (var runs in groups)
            {
                var texts = runs.Select(r => r.Text).ToList();
                var replacements = new List<(int Start, int End, string Text)>();
                foreach (Match match in pattern.Matches(string.Concat(texts)))
                {
                    var args = new ReplacingArgs(match);
                    var action = handler.Replacing(args);
                    // In this stub, Stop ends the search only in the current paragraph: the
                    // matches already accepted there are still replaced, and later paragraphs are
                    // still searched. In Aspose.Words, Stop ends the whole replace operation.
                    if (action == ReplaceAction.Stop)
                        break;
                    if (action == ReplaceAction.Replace)
                        replacements.Add((match.Index, match.Index + match.Length, args.Replacement ?? string.Empty));
                }
                // From the last match back, so earlier positions stay valid.
                var changed = new HashSet<int>();
                for (int k = replacements.Count - 1; k >= 0; k--)
                {
                    var (start, end, text) = replacements[k];
                    int offset = 0;
                    bool placed = false;
                    for (int i = 0; i < runs.Count; i++)
                    {
                        string t = texts[i];
                        int runStart = offset, runEnd = offset + t.Length;
                        offset = runEnd;
                        if (runEnd <= start)
                            continue;
                        if (runStart >= end)
                            break;
                        int from = System.Math.Max(start, runStart) - runStart;
                        int to = System.Math.Min(end, runEnd) - runStart;
                        texts[i] = t.Substring(0, from) + (placed ? string.Empty : text) + t.Substring(to);
                        placed = true;
                        runs[i].Text = texts[i];
                        changed.Add(i);
                    }
                    count++;
                }
                foreach (int i in changed)
                    if (texts[i].Length == 0)
                        runs[i].Remove();
            }
            return count;
        }

        private static List<Run> Runs(Paragraph paragraph) => paragraph.Descendants().OfType<Run>().ToList();
    }

    public interface IReplacingCallback
    {
        ReplaceAction Replacing(ReplacingArgs args);
    }

    /// <summary>
    /// Gives only the match and the replacement text, unlike Aspose.Words' ReplacingArgs, which
    /// also tells the node and offset where the match begins.
    /// </summary>
    public class ReplacingArgs
    {
        internal ReplacingArgs(Match match)
        {
            Match = match;
        }

        public Match Match { get; }

        public string Replacement { get; set; }
    }

    /// <summary>The bookmarks whose start lies in a node, in document order.</summary>
    public class BookmarkCollection : IEnumerable<Bookmark>
    {
        private readonly List<Bookmark> bookmarks;

        internal BookmarkCollection(Node node)
        {
            var starts = node is CompositeNode composite ? composite.Descendants().OfType<BookmarkStart>() : Enumerable.Empty<BookmarkStart>();
            bookmarks = starts.Where(s => !string.IsNullOrEmpty(s.Name)).Select(s => s.Bookmark).ToList();
        }

        public int Count => bookmarks.Count;

        public Bookmark this[string bookmarkName] => bookmarks.FirstOrDefault(b => b.Name == bookmarkName);

        public IEnumerator<Bookmark> GetEnumerator() => bookmarks.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A bookmark: its start and the first end of the same name after it.</summary>
    public class Bookmark
    {
        private readonly BookmarkStart start;

        internal Bookmark(BookmarkStart start)
        {
            this.start = start;
        }

        public string Name => start.Name;

        public BookmarkStart BookmarkStart => start;

        public BookmarkEnd BookmarkEnd
        {
            get
            {
                bool seen = false;
                foreach (var e in Root(start.Xml).Descendants())
                {
                    if (e == start.Xml)
                        seen = true;
                    else if (seen && e is W.BookmarkEnd end && end.Id?.Value == Name)
                        return (BookmarkEnd)Node.Wrap(e, start.Document);
                }
                return null;
            }
        }

        /// <summary>The text between start and end; a paragraph break between them is "\r".</summary>
        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var e in Between())
                {
                    if (e is W.Paragraph)
                        sb.Append(ControlChar.ParagraphBreak);
                    else if (e is W.Run && Node.Wrap(e, start.Document) is Run run)
                        sb.Append(run.Text);
                }
                return sb.ToString();
            }
            set
            {
                var end = BookmarkEnd?.Xml;
                var between = Between();
                var removed = new HashSet<OpenXmlElement>();
                var firstRun = between.OfType<W.Run>().FirstOrDefault();
                foreach (var e in between)
                {
                    if (removed.Contains(e.Parent) || (end != null && end.Ancestors().Contains(e)))
                        continue;
                    if (Node.Wrap(e, start.Document) != null || e is W.ProofError)
                    {
                        removed.Add(e);
                        e.Remove();
                    }
                }
                if (!string.IsNullOrEmpty(value))
                {
                    var run = new Run(start.Document, value);
                    if (firstRun?.RunProperties != null)
                        run.Xml.PrependChild(firstRun.RunProperties.CloneNode(true));
                    start.Xml.InsertAfterSelf(run.Xml);
                }
            }
        }

        /// <summary>Removes the bookmark's marks, not its text.</summary>
        public void Remove()
        {
            var end = BookmarkEnd;
            start.Remove();
            end?.Remove();
        }

        /// <summary>The elements strictly between start and end in document order.</summary>
        private List<OpenXmlElement> Between()
        {
            var end = BookmarkEnd?.Xml;
            var list = new List<OpenXmlElement>();
            if (end == null)
                return list;
            bool inside = false;
            foreach (var e in Root(start.Xml).Descendants())
            {
                if (e == end)
                    break;
                if (inside && !e.Ancestors().Contains(start.Xml))
                    list.Add(e);
                if (e == start.Xml)
                    inside = true;
            }
            return list;
        }

        private static OpenXmlElement Root(OpenXmlElement e)
        {
            while (e.Parent != null)
                e = e.Parent;
            return e;
        }
    }
}
