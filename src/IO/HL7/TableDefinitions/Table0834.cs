/*
 * Seven media-type entries with lowercase codes register in List in declaration order, from
 * "application" to "multipart". GetTable0834 resolves a code or description to its entry, and
 * ToString returns the lowercase code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0834
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0834(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Ordinal, case-insensitive equality means "IMAGE" and "Image data" both return Image, but
        /// "image/png" returns null because the whole string must match.
        /// </summary>
        public static Table0834? GetTable0834(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        /// <summary>
        /// Declared before the entries so the constructors find it initialized; static initializers
        /// run in source order.
        /// </summary>
        public static readonly List<Table0834> List = new List<Table0834>();

        public static readonly Table0834 Application = new Table0834("application", "Application data", "Application data");
        public static readonly Table0834 Audio = new Table0834("audio", "Audio data", "Audio data");
        public static readonly Table0834 Image = new Table0834("image", "Image data", "Image data");
        public static readonly Table0834 Model = new Table0834("model", "Model data", "Model data");
        public static readonly Table0834 Text = new Table0834("text", "Text data", "Text data");
        public static readonly Table0834 Video = new Table0834("video", "Video data", "Video data");
        public static readonly Table0834 Multipart = new Table0834("multipart", "MIME multipart package", "MIME multipart package");
        #endregion

        /// <summary>
        /// Returns Value as stored, so output stays lowercase even when the entry was found with an
        /// uppercase query.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
