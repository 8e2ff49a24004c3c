/*
 * Collects Zeile entries, each a Kennnummer with a text value, in insertion order. Every typed
 * Append method formats its value as text and ends in AppendText, which rejects an empty value and
 * cuts it to a maximum length. Optional variants write nothing for a sentinel: empty string, '\0'
 * or DateTime.MinValue. ToXDT and Dump both pass the list through the overridable
 * PostProcessZeilen; Clear empties it for reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRARETIA.KBV.KVDT
{
	public class XDTBuilder
	{
        #region Append-Methods

        public XDT ToXDT()
        {
            return new XDT(PostProcessZeilen(_Zeilen));
        }

        /// <summary>
        /// Joins each line's ToString output with no separator added here.
        /// </summary>
        public string Dump()
        {
	        var builder = new StringBuilder();

	        foreach (var zeile in PostProcessZeilen(_Zeilen))
	        {
		        builder.Append(zeile.ToString());
	        }

	        return builder.ToString();
        }

		/// <summary>
		/// Subclasses can reorder, add or drop lines before output; the base returns its input
		/// unchanged.
		/// </summary>
		protected virtual IEnumerable<Zeile> PostProcessZeilen(IEnumerable<Zeile> zeilen)
		{
			return zeilen;
		}

		public void AppendZeilen(XDT xdt)
		{
			_Zeilen.AddRange(xdt);
		}

        /// <summary>
        /// A negative length means no limit; with length 3, "ABCDE" becomes "ABC". An empty value
        /// throws with the numeric Kennnummer in the message.
        /// </summary>
        public void AppendText(Kennnummer kennnummer, string value, int length)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException(((int)kennnummer) + " Wert nicht vorhanden");
	        if (length >= 0 && value.Length > length)
		        value = value.Remove(length);

	        _Zeilen.Add(new Zeile(kennnummer, value));
        }

        public void AppendTextOptional(Kennnummer kennnummer, string value, int length)
        {
            if (string.IsNullOrEmpty(value)) 
				return;
            
			AppendText(kennnummer, value, length);
        }

		/// <summary>
		/// Each line of the text is written as separate Zeilen with the same Kennnummer; blank
		/// lines disappear because empty entries are removed.
		/// </summary>
		public void AppendTextMultiline(Kennnummer kennnummer, string value, int lineLength)
		{
            if (lineLength < 1) throw new ArgumentException("must be greater equal 1", nameof(lineLength));
			if (string.IsNullOrEmpty(value)) return;

            value = BRARETIA.Sys.TextMapper.CollapseWhitespace(value);
            value = value.Replace('\t', ' ');
            value = value.Replace('\v', ' ');
            value = value.Replace('\f', ' ');

            string[] lines = value.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var line in lines)
            {
                int length = line.Length;
                // Chunks per line, rounded up: line "ABCDEFG" with lineLength 3 gives 3 passes,
                // "ABC", "DEF" and "G".
                int passes = (int) Math.Ceiling((double) length / (double) lineLength);
                for (int i = 0; i < passes; i++)
                {
                    int start = i * lineLength;
                    int next = Math.Min(length, start + lineLength);
                    AppendText(kennnummer, line.Substring(i * lineLength, next - start), lineLength);
                }

            }
        }

        public void AppendChar(Kennnummer kennnummer, char value)
        {
            AppendText(kennnummer, value.ToString(), 1);
        }

        /// <summary>
        /// The '\0' character counts as absent.
        /// </summary>
        public void AppendCharOptional(Kennnummer kennnummer, char value)
        {
            if (value == 0)
                return;

            AppendChar(kennnummer, value);
        }

        public void AppendNumber(Kennnummer kennnummer, int value)
		{
            AppendText(kennnummer, value.ToString(), -1);
        }

        /// <summary>
        /// A format of zeros pads on the left: length 4 and value 42 give "0042"; longer numbers
        /// are not cut because the limit is -1.
        /// </summary>
        public void AppendFixedLengthNumber(Kennnummer kennnummer, int value, int length)
        {
            String formatString = new String('0', length);
            AppendText(kennnummer, value.ToString(formatString), -1);
        }

        public void AppendDecimal(Kennnummer kennnummer, decimal value)
        {
            // ToString follows the current culture, so a comma decimal separator is turned into a
            // dot: "12,50" becomes "12.50".
            var txtValue = value.ToString().Replace(",", ".");
            AppendText(kennnummer, txtValue, -1);
        }

        public void AppendQuartal(Kennnummer kennnummer, DateTime value)
        {
            // Month 8 gives (8 - 1) / 3 + 1 = 3; the text is that digit followed by the four-digit
            // year, five characters.
            var quartal = ((value.Month - 1) / 3) + 1;
            var year = value.Year;
            AppendText(kennnummer, $"{quartal:0}{year:0000}", 5);
        }

        public void AppendQuartalOptional(Kennnummer kennnummer, DateTime value)
        {
            if (value == DateTime.MinValue)
                return;
            AppendQuartal(kennnummer, value);
        }

        protected void AppendTime(Kennnummer kennnummer, DateTime value)
		{
			// 24-hour clock without separator, e.g. 14:05 becomes "1405".
			AppendText(kennnummer, value.ToString("HHmm"), 4);
		}

		protected void AppendTimeOptional(Kennnummer kennnummer, DateTime value)
        {
            if (value == DateTime.MinValue) 
				return;

			AppendTime(kennnummer, value);
        }

        protected void AppendBoolean(Kennnummer kennnummer, bool value)
        {
            // False writes no line at all; true writes "1".
            if (!value)
                return;

            AppendText(kennnummer, "1", 1);
        }

        public void Clear()
        {
            _Zeilen.Clear();
        }

        #endregion
        #region Private Variablen

        List<Zeile> _Zeilen = new List<Zeile>();

        /// <summary>
        /// Number of Zeilen, not characters.
        /// </summary>
        public int Length => _Zeilen.Count;

        #endregion
    }
}
