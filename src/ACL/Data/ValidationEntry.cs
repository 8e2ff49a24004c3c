/*
 * Holds one recorded failure or notice, unchanged after construction. The priority flags and the
 * display text are worked out from the stored values on every read.
 */
namespace ACL.Data
{
    /// <summary>
    /// The entry that <see cref="Validation"/> records.
    /// </summary>
    public class ValidationEntry : IValidationEntry
    {
        public object Object { get; }
        public string Message { get; }
        public ValidationPriorities Priority { get; }

        /// <summary>
        /// A null Object gives "&lt;null&gt;" here.
        /// </summary>
        public string ObjectPrintText => ACL.Sys.Tools.ObjString(Object);

        public bool IsHigh => Priority == ValidationPriorities.High;
        public bool IsNormal => Priority == ValidationPriorities.Normal;

        public ValidationEntry(object obj, string message, ValidationPriorities priority)
        {
            Object = obj;
            Message = message;
            Priority = priority;
        }

        public override string ToString() => Message;
    }
}
