using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0259
    /// </summary>
    public class Table0259
    {
        /// <summary>
        /// Value
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Description
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German translation
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Initializes an instance of the <see cref="Table0259"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0259(string value, string description, string germanInterpretation)
        {
            // Values are assigned before the instance joins List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, so a second instance built with the code "CT"
            // would still be appended. A lookup would keep returning the earlier one.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0259
        /// </summary>
        public static readonly List<Table0259> List = new List<Table0259>();

        /// <summary>
        /// Angioscopy
        /// </summary>
        public static readonly Table0259 AS = new Table0259("AS", "Angioscopy", "Angioscopy");

        /// <summary>
        /// Biomagnetic imaging
        /// </summary>
        public static readonly Table0259 BS = new Table0259("BS", "Biomagnetic imaging", "Biomagnetic imaging");

        /// <summary>
        /// Color flow Doppler
        /// </summary>
        public static readonly Table0259 CD = new Table0259("CD", "Color flow Doppler", "Color flow Doppler");

        /// <summary>
        /// Colposcopy
        /// </summary>
        public static readonly Table0259 CP = new Table0259("CP", "Colposcopy", "Colposcopy");

        /// <summary>
        /// Computed radiography
        /// </summary>
        public static readonly Table0259 CR = new Table0259("CR", "Computed radiography", "Computed radiography");

        /// <summary>
        /// Cystoscopy
        /// </summary>
        public static readonly Table0259 CS = new Table0259("CS", "Cystoscopy", "Cystoscopy");

        /// <summary>
        /// Computed tomography
        /// </summary>
        public static readonly Table0259 CT = new Table0259("CT", "Computed tomography", "Computed tomography");

        /// <summary>
        /// Duplex Doppler
        /// </summary>
        public static readonly Table0259 DD = new Table0259("DD", "Duplex Doppler", "Duplex Doppler");

        /// <summary>
        /// Diapanography
        /// </summary>
        public static readonly Table0259 DG = new Table0259("DG", "Diapanography", "Diapanography");

        /// <summary>
        /// Digital microscopy
        /// </summary>
        public static readonly Table0259 DM = new Table0259("DM", "Digital microscopy", "Digital microscopy");

        /// <summary>
        /// Echocardiography
        /// </summary>
        public static readonly Table0259 EC = new Table0259("EC", "Echocardiography", "Echocardiography");

        /// <summary>
        /// Endoscopy
        /// </summary>
        public static readonly Table0259 ES = new Table0259("ES", "Endoscopy", "Endoscopy");

        /// <summary>
        /// Fluorescein angiography
        /// </summary>
        public static readonly Table0259 FA = new Table0259("FA", "Fluorescein angiography", "Fluorescein angiography");

        /// <summary>
        /// Fundoscopy
        /// </summary>
        public static readonly Table0259 FS = new Table0259("FS", "Fundoscopy", "Fundoscopy");

        /// <summary>
        /// Laparoscopy
        /// </summary>
        public static readonly Table0259 LP = new Table0259("LP", "Laparoscopy", "Laparoscopy");

        /// <summary>
        /// Laser surface scan
        /// </summary>
        public static readonly Table0259 LS = new Table0259("LS", "Laser surface scan", "Laser surface scan");

        /// <summary>
        /// Magnetic resonance angiography
        /// </summary>
        public static readonly Table0259 MA = new Table0259("MA", "Magnetic resonance angiography", "Magnetic resonance angiography");

        /// <summary>
        /// Magnetic resonance spectroscopy
        /// </summary>
        public static readonly Table0259 MS = new Table0259("MS", "Magnetic resonance spectroscopy", "Magnetic resonance spectroscopy");

        /// <summary>
        /// Nuclear Medicine (radioisotope study)
        /// </summary>
        public static readonly Table0259 NM = new Table0259("NM", "Nuclear Medicine (radioisotope study)", "Nuclear Medicine (radioisotope study)");

        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0259 OT = new Table0259("OT", "Other", "Other");

        /// <summary>
        /// Positron emission tomography (PET)
        /// </summary>
        public static readonly Table0259 PT = new Table0259("PT", "Positron emission tomography (PET)", "Positron emission tomography (PET)");

        /// <summary>
        /// Radio fluoroscopy
        /// </summary>
        public static readonly Table0259 RF = new Table0259("RF", "Radio fluoroscopy", "Radio fluoroscopy");

        /// <summary>
        /// Single photon emission computed tomography (SPECT)
        /// </summary>
        public static readonly Table0259 ST = new Table0259("ST", "Single photon emission computed tomography (SPECT)", "Single photon emission computed tomography (SPECT)");

        /// <summary>
        /// Thermography
        /// </summary>
        public static readonly Table0259 TG = new Table0259("TG", "Thermography", "Thermography");

        /// <summary>
        /// Ultrasound
        /// </summary>
        public static readonly Table0259 US = new Table0259("US", "Ultrasound", "Ultrasound");

        /// <summary>
        /// X-ray Angiography
        /// </summary>
        public static readonly Table0259 XA = new Table0259("XA", "X-ray Angiography", "X-ray Angiography");

        /// <summary>
        /// Return the Table0259 for the matchname
        /// </summary>
        public static Table0259 GetTable0259(string matchname)
        {
            // An empty or null name yields null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Either the two-letter code or the full English description is accepted, ignoring
            // case, e.g. "ct" or "computed tomography" both return CT. Descriptions must match in
            // full, including punctuation, so "Positron emission tomography" without " (PET)"
            // finds nothing. When several entries match, the earliest in List wins. The German
            // label is never searched, although it holds the same English text in this table.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Yields the code such as "US", which is the form placed in a message.
            return Value;
        }
    }

}
