/*
 * Replaces regex matches during an Aspose.Words search-and-replace with text looked up from a data
 * object. Replacing reads the match's "clearproperty" group, passes it to
 * Helper.GetPropertyString, and substitutes the result.
 */
using Aspose.Words;
using System;
using System.Text.RegularExpressions;

namespace BRARETIA.Word
{
    public class TextmarkNormalReplaceEvaluator: Aspose.Words.IReplacingCallback
    {
        /// <summary>
        /// Counts the matches this instance has replaced.
        /// </summary>
        private int _MatchNumber = 0;
        private object DataObject;
        public TextmarkNormalReplaceEvaluator(object dataObject)
        {
            DataObject = dataObject;
        }
        /// <summary>
        /// This is called during a search and replace operation on a range. See Range.Replace.
        /// </summary>
        ReplaceAction Aspose.Words.IReplacingCallback.Replacing(ReplacingArgs e)
        {
            Group groupClearProperty = e.Match.Groups["clearproperty"];
            // A blank group value becomes null, and any other value is trimmed.
            string clearPropertyNameEx = string.IsNullOrWhiteSpace(groupClearProperty.Value) ? null : groupClearProperty.Value.Trim();

            string newText = Helper.GetPropertyString(null, clearPropertyNameEx, DataObject);
            // A null result becomes an empty string, so the matched text is deleted.
            if (string.IsNullOrEmpty(newText))
                newText = string.Empty;
            e.Replacement = newText;
            this._MatchNumber++;
            return ReplaceAction.Replace;
        }
    }
}
