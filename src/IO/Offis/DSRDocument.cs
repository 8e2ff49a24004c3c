using System.Security;
using System.Text;
using BRARETIA.IO.DOX;

namespace BRARETIA.IO.Offis
{
    /// <summary>
    /// HTML pieces of a DICOM structured report, rendered from the tags of a DOX level: the
    /// patient line and the rows of the document header table. A row whose tag is missing is left
    /// out (empty text).
    /// </summary>
    public static class DSRDocument
    {
        /// <summary>
        /// "Name (Sex, Birth date, #ID)"; parts that are missing are left out. The text is HTML
        /// escaped.
        /// </summary>
        public static string RenderHTMLPatientData(DOXLevel level)
        {
            if (level == null)
                return null;
            var details = new StringBuilder();
            AppendPart(details, level.ElementPatSex?.Value);
            AppendPart(details, FormatDate(level.ElementPatBdt?.Value));
            if (!string.IsNullOrEmpty(level.ElementPatID?.Value))
                AppendPart(details, "#" + level.ElementPatID.Value);
            string html = Escape(FormatPersonName(level.ElementPatName?.Value));
            if (details.Length > 0)
                html += " (" + Escape(details.ToString()) + ")";
            return html;
        }

        public static string PatientTR(DOXLevel level) => Row("Patient", RenderHTMLPatientData(level), false);

        public static string ReferringPhysicianTR(DOXLevel level) => Row("Referring Physician", FormatPersonName(level?.ElementReferringPhysicianName?.Value));

        public static string ManufacturerTR(DOXLevel level) => Row("Manufacturer", level?.GetElementByTag("0008,0070")?.Value);

        public static string CompletionFlagTR(DOXLevel level) => Row("Completion Flag", level?.ElementCompletionFlag?.Value);

        /// <summary>The number of identical documents (sequence 0040,A525), when there are any.</summary>
        public static string IdenticalDocumentsTR(DOXLevel level)
        {
            int count = level?.GetSequenceByTag("0040,A525")?.ItemList.Count ?? 0;
            return count > 0 ? Row("Identical Documents", count.ToString()) : string.Empty;
        }

        public static string VerificationFlagTR(DOXLevel level) => Row("Verification Flag", level?.ElementVeriFlag?.Value);

        /// <summary>Content date (0008,0023) and time (0008,0033).</summary>
        public static string ContentDateTimeTR(DOXLevel level)
        {
            string date = FormatDate(level?.ElementContentDt?.Value);
            string time = FormatTime(level?.ElementContentTime?.Value);
            return Row("Content Date/Time", string.IsNullOrEmpty(time) ? date : (date + " " + time).Trim());
        }

        private static string Row(string header, string value, bool escape = true)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return $"<tr><td><b>{header}:</b></td><td>{(escape ? Escape(value) : value)}</td></tr>";
        }

        private static void AppendPart(StringBuilder sb, string part)
        {
            if (string.IsNullOrEmpty(part))
                return;
            if (sb.Length > 0)
                sb.Append(", ");
            sb.Append(part);
        }

        /// <summary>DICOM person names "Last^First^Middle^Prefix^Suffix" as "Prefix First Middle Last, Suffix".</summary>
        private static string FormatPersonName(string name)
        {
            if (string.IsNullOrEmpty(name) || !name.Contains('^'))
                return name;
            string[] p = name.Split('^');
            string Part(int i) => i < p.Length ? p[i].Trim() : string.Empty;
            var sb = new StringBuilder();
            foreach (var part in new[] { Part(3), Part(1), Part(2), Part(0) })
                if (part.Length > 0)
                    sb.Append(sb.Length > 0 ? " " : "").Append(part);
            if (Part(4).Length > 0)
                sb.Append(", ").Append(Part(4));
            return sb.ToString();
        }

        /// <summary>A DICOM date "YYYYMMDD" as "YYYY-MM-DD"; other text stays as it is.</summary>
        private static string FormatDate(string date)
        {
            if (date != null && date.Length == 8 && long.TryParse(date, out _))
                return $"{date.Substring(0, 4)}-{date.Substring(4, 2)}-{date.Substring(6, 2)}";
            return date;
        }

        /// <summary>A DICOM time "HHMMSS[.ffffff]" as "HH:MM:SS"; other text stays as it is.</summary>
        private static string FormatTime(string time)
        {
            if (time != null && time.Length >= 6 && int.TryParse(time.Substring(0, 6), out _))
                return $"{time.Substring(0, 2)}:{time.Substring(2, 2)}:{time.Substring(4, 2)}";
            return time;
        }

        private static string Escape(string text) => text == null ? null : SecurityElement.Escape(text);
    }
}
