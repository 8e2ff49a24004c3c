using System.Collections.Generic;

namespace ACL.Data
{
    /// <summary>
    /// Collects the failures and notices of a load or check. Failures make the validation not Ok;
    /// notices (Info) do not.
    /// </summary>
    public interface IValidation
    {
        /// <summary>Records a failure of priority Normal.</summary>
        void Fail(object obj, string message);

        /// <summary>Records a failure of priority Normal with a tag (field, xml path).</summary>
        void Fail(object obj, string message, string tag);

        void Fail(object obj, string message, string tag, ValidationPriorities priority);

        /// <summary>Records a notice, which does not make the validation fail.</summary>
        void Info(object obj, string message);

        void Info(object obj, string message, string tag);

        /// <summary>True when no failure of any priority was recorded.</summary>
        bool Ok { get; }

        /// <summary>True when a failure was recorded; always the opposite of <see cref="Ok"/>.</summary>
        bool Error { get; }

        List<IValidationEntry> FailList { get; }

        List<IValidationEntry> InfoList { get; }

        /// <summary>The failures of priority High only.</summary>
        IValidation High { get; }

        /// <summary>The failures of priority Normal only.</summary>
        IValidation Normal { get; }

        /// <summary>The failures of priority Low only.</summary>
        IValidation Low { get; }
    }
}
