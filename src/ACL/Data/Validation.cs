/*
 * Keeps failures and notices in two separate lists, in the order they are added. Ok and Error read
 * only the failure list, so notices never change them. Every Fail overload ends in the
 * four-argument one, and every Info overload ends in the three-argument one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ACL.Data
{
    /// <summary>
    /// The in-memory <see cref="IValidation"/>: it keeps every failure and notice in the order
    /// they were recorded.
    /// </summary>
    public class Validation : IValidation
    {
        public List<IValidationEntry> FailList { get; } = new List<IValidationEntry>();

        public List<IValidationEntry> InfoList { get; } = new List<IValidationEntry>();

        /// <summary>
        /// A Validation with notices but no failures is still Ok.
        /// </summary>
        public bool Ok => FailList.Count == 0;

        public bool Error => !Ok;

        /// <summary>All failure messages, one a line.</summary>
        public string FailText => string.Join(Environment.NewLine, FailList.Select(e => e.Message));

        public IValidation High => Filter(ValidationPriorities.High);
        public IValidation Normal => Filter(ValidationPriorities.Normal);
        public IValidation Low => Filter(ValidationPriorities.Low);

        public void Fail(object obj, string message) => Fail(obj, message, null, ValidationPriorities.Normal);

        public void Fail(object obj, string message, string tag) => Fail(obj, message, tag, ValidationPriorities.Normal);

        public void Fail(object obj, string message, string tag, ValidationPriorities priority)
        {
            FailList.Add(new ValidationEntry(obj, message, priority));
        }

        public void Info(object obj, string message) => Info(obj, message, null);

        public void Info(object obj, string message, string tag)
        {
            // Notices are stored with priority Low, but the Low view filters FailList only, so
            // they never appear there.
            InfoList.Add(new ValidationEntry(obj, message, ValidationPriorities.Low));
        }

        /// <summary>A copy that holds only the failures of the given priority.</summary>
        private Validation Filter(ValidationPriorities priority)
        {
            var filtered = new Validation();
            // The list is new but its entries are shared. Calling Fail on the copy does not reach
            // this instance. Failures Normal, High, Normal give a Normal view with two entries in
            // their original order.
            filtered.FailList.AddRange(FailList.Where(e => e.Priority == priority));
            return filtered;
        }

        /// <summary>
        /// A failed Validation prints one message per line, and an empty message gives an empty
        /// line.
        /// </summary>
        public override string ToString() => Ok ? "Ok" : FailText;
    }
}
