/*
 * Holds the text of one HL7 subcomponent. It keeps the text unescaped internally and escapes it
 * again whenever it is read. Separator and escape characters are looked up through the chain
 * component value, repetition value, field value, field. If any link in that chain is null, they
 * fall back to '|', '^', '~', '\\' and '&'.
 */
namespace BRARETIA.IO.HL7
{
    public class HL7SubComponentValue
    {
        //Felder
        private HL7ComponentValue _ComponentValue;
        private string _InputText;
        /// <summary>
        /// The decoded text that the Text getter escapes. Escape sequences in the input have
        /// already been resolved into literal characters here.
        /// </summary>
        private string _UnEscapedText;

        //Objekt-Eigenschaften
        internal HL7ComponentValue ComponentValue => _ComponentValue;
        internal HL7RepetionValue RepetionValue => ComponentValue?.RepetionValue;
        internal HL7FieldValue FieldValue => RepetionValue?.FieldValue;
        internal HL7Field Field => FieldValue?.Field;

        /// <summary>
        /// These are looked up on every call, so a change in the field's separators takes effect
        /// the next time text is escaped or unescaped.
        /// </summary>
        private char BinaryFieldSeparator => Field?.BinaryFieldSeparator ?? '|';
        private char BinaryComponentSeparator => Field?.BinaryComponentSeparator ?? '^';
        private char BinaryRepetionSeparator => Field?.BinaryRepetionSeparator ?? '~';
        private char BinaryEscapeChar => Field?.BinaryEscapeChar ?? '\\';
        private char BinarySubComponentSeparator => Field?.BinarySubComponentSeparator ?? '&';

        /// <summary>
        /// Round trip: setting "A\S\B" stores "A^B", and reading returns "A\S\B" again. Sequences
        /// such as \H\ are dropped when stored, so they do not come back when the text is read.
        /// </summary>
        public string Text
        {
            get => EscapeText(_UnEscapedText);
            set
            {
                _InputText = value;
                _UnEscapedText = UnescapeText(value);
            }
        }

        //Konstruktoren
        public HL7SubComponentValue(HL7ComponentValue componentValue)
            : this(componentValue, null)
        {
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public HL7SubComponentValue(HL7ComponentValue componentValue, string text)
        {
            _ComponentValue = componentValue;
            // Must follow the assignment of _ComponentValue, because unescaping reads the
            // separators through that chain.
            Text = text;
        }

        //Methoden
        private string UnescapeText(string escapeText)
        {
            if (escapeText == null)
                return null;
            // Two double quotes become the empty string, and EscapeText maps the empty string back
            // to them.
            if (escapeText == "\"\"")
                return string.Empty;

            System.Text.StringBuilder val = new(escapeText.Length);
            int i = 0;
            while (i < escapeText.Length)
            {
                if (escapeText[i] == BinaryEscapeChar)
                {
                    // If no closing escape char exists, IndexOf gives -1, seq stays null and the
                    // escape char is copied literally.
                    int end = escapeText.IndexOf(BinaryEscapeChar, i + 1);
                    string seq = end > i ? escapeText.Substring(i + 1, end - i - 1) : null;
                    string rep = seq switch
                    {
                        "H" => "",
                        "N" => "",
                        "F" => BinaryFieldSeparator.ToString(),
                        "S" => BinaryComponentSeparator.ToString(),
                        "T" => BinarySubComponentSeparator.ToString(),
                        "R" => BinaryRepetionSeparator.ToString(),
                        ".br" => "\r\n",
                        // 18.05.2021: The undoubling, in the same pass.
                        "E" => BinaryEscapeChar.ToString(),
                        _ => null
                    };
                    // Unknown or unterminated sequences fall through, and the escape char is
                    // copied as an ordinary character. Scanning continues one position later.
                    if (rep != null)
                    {
                        val.Append(rep);
                        i = end + 1;
                        continue;
                    }
                }
                val.Append(escapeText[i]);
                i++;
            }
            return val.ToString();
        }
        private string EscapeText(string unescapeText)
        {
            if (unescapeText == null)
                return null;
            if (unescapeText == string.Empty)
                return "\"\"";

            // 18.05.2021: To avoid double mapping, we need to replace our escape char by itself:
            System.Text.StringBuilder val = new(unescapeText);
            // The escape char itself is escaped first, so the escape chars inserted by the later
            // replacements are not rewritten again.
            val.Replace(BinaryEscapeChar.ToString(), BinaryEscapeChar + "E" + BinaryEscapeChar);
            // These three replacements restore a literal \.br\ that the first replacement turned
            // into \E\.br\E\. Such text therefore stays a line-break escape.
            val.Replace(BinaryEscapeChar + "E" + BinaryEscapeChar + ".br" + BinaryEscapeChar + "E" + BinaryEscapeChar, BinaryEscapeChar + ".br" + BinaryEscapeChar);
            val.Replace(BinaryEscapeChar + "E" + BinaryEscapeChar + ".br" + BinaryEscapeChar, BinaryEscapeChar + ".br" + BinaryEscapeChar);
            val.Replace(BinaryEscapeChar + ".br" + BinaryEscapeChar + "E" + BinaryEscapeChar, BinaryEscapeChar + ".br" + BinaryEscapeChar);
            // CRLF becomes \.br\, which UnescapeText turns back into "\r\n".
            val.Replace("\r\n", BinaryEscapeChar + ".br" + BinaryEscapeChar);
            val.Replace(BinaryFieldSeparator.ToString(), BinaryEscapeChar + "F" + BinaryEscapeChar);
            val.Replace(BinaryComponentSeparator.ToString(), BinaryEscapeChar + "S" + BinaryEscapeChar);
            val.Replace(BinarySubComponentSeparator.ToString(), BinaryEscapeChar + "T" + BinaryEscapeChar);
            val.Replace(BinaryRepetionSeparator.ToString(), BinaryEscapeChar + "R" + BinaryEscapeChar);
            return val.ToString();
        }
    }
}
