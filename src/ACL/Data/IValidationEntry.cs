namespace ACL.Data
{
    /// <summary>
    /// One recorded failure or notice of an <see cref="IValidation"/>.
    /// </summary>
    public interface IValidationEntry
    {
        /// <summary>The object the entry is about, as passed to Fail or Info; may be null.</summary>
        object Object { get; }

        /// <summary>The message text as passed, with no separator added.</summary>
        string Message { get; }

        ValidationPriorities Priority { get; }

        /// <summary>A display text for <see cref="Object"/>.</summary>
        string ObjectPrintText { get; }

        bool IsHigh { get; }
        bool IsNormal { get; }
    }
}
