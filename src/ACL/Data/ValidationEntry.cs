namespace ACL.Data
{
    /// <summary>
    /// The entry that <see cref="Validation"/> records.
    /// </summary>
    public class ValidationEntry : IValidationEntry
    {
        public object Object { get; }
        public string Message { get; }
        public string Tag { get; }
        public ValidationPriorities Priority { get; }

        public string ObjectPrintText => ACL.Sys.Tools.ObjString(Object);

        public bool IsHigh => Priority == ValidationPriorities.High;
        public bool IsNormal => Priority == ValidationPriorities.Normal;
        public bool IsLow => Priority == ValidationPriorities.Low;

        public ValidationEntry(object obj, string message, string tag, ValidationPriorities priority)
        {
            Object = obj;
            Message = message;
            Tag = tag;
            Priority = priority;
        }

        public override string ToString() => Message;
    }
}
