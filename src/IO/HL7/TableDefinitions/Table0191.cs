/*
 * Provides type codes for the kind of data carried in an encapsulated-data field, such as audio,
 * image, text or a MIME multipart package, with English and German texts. Several descriptions
 * note which HL7 versions a code belongs to. Each constant registers itself in List at type
 * initialization, and GetTable0191 resolves incoming text to the shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0191
    {
        public static readonly List<Table0191> List = new List<Table0191>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0191(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Registration is part of construction, so the order of List matches declaration
            // order, and that order decides which entry matches first.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0191 yourConstant = Table0191.GetTable0191("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0191 GetTable0191(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Because case is ignored, "Multipart", "MULTIPART" and "multipart" all return the
            // multipart entry. "tx" returns TX and "text" returns TEXT, because each is compared
            // against the whole code.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the code exactly as declared, so the multipart entry prints in lowercase
            // while the others print in uppercase.
            return this.Value;
        }
        public static readonly Table0191 AP = new Table0191("AP", "Other application data, typically uninterpreted binary data (HL7 V2.3 and later)", "AP");
        public static readonly Table0191 AU = new Table0191("AU", "Audio data (HL7 V2.3 and later)", "Audio-Daten");
        public static readonly Table0191 FT = new Table0191("FT", "Formatted text (HL7 V2.2 only)", "Formatierter Text");
        public static readonly Table0191 IM = new Table0191("IM", "Image data (HL7 V2.3 and later)", "Bilddaten");
        public static readonly Table0191 multipart = new Table0191("multipart", "MIME multipart package", "multipart");
        public static readonly Table0191 NS = new Table0191("NS", "Non-scanned image (HL7 V2.2 only)", "Nicht über Scanner erzeugtes Bild");
        public static readonly Table0191 SD = new Table0191("SD", "Scanned document (HL7 V2.2 only)", "Über Scanner eingelesenes Dokument");
        public static readonly Table0191 SI = new Table0191("SI", "Scanned image (HL7 V2.2 only)", "Über Scanner eingelesenes Bild");
        public static readonly Table0191 TEXT = new Table0191("TEXT", "Machine readable text document (HL7 V2.3.1 and later)", "maschinenlesbares Dokument");
        public static readonly Table0191 TX = new Table0191("TX", "Machine readable text document (HL7 V2.2 only)", "Maschinenlesbarer Text");
    }
}
