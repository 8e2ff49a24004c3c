using System;
using System.Collections.Generic;

namespace BRARETIA.IO
{
    /// <summary> 
    /// https://docs.oasis-open.org/wsdm/wsdl/mows-v1.1-cd-01.rev-4.html#_Toc151293646
    /// </summary>
    public class ResponseStatus : IEquatable<ResponseStatus>
    {
        /// <summary>
        /// Declared before the instances so each constructor can register itself while the statics
        /// initialize in text order.
        /// </summary>
        private static readonly Dictionary<string, ResponseStatus> _ByName = new Dictionary<string, ResponseStatus>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, ResponseStatus> _ByCode = new Dictionary<string, ResponseStatus>(StringComparer.OrdinalIgnoreCase);

        /// <summary> 
        /// The wsdm:Processing state, which represents that the req type has not yet transitioned to a state where any status
        /// information can be determined. 
        /// </summary>
        public static readonly ResponseStatus None = new ResponseStatus("None", "None");

        /// <summary> 
        /// The wsdm:Success processing state of the requested req, indicating that the requested action has
        /// completed successfully. 
        /// </summary>
        public static readonly ResponseStatus Success = new ResponseStatus("Success", "Success");
        /// <summary> 
        /// The wsdm:Pending processing state of the requested req, indicating that the requested action has not
        /// yet completed. Failure and Success are the only state transitions. 
        /// </summary>
        public static readonly ResponseStatus Pending = new ResponseStatus("Pending", "Pending");
        /// <summary> 
        /// The wsdm:Failure processing state of the requested req, indicating that the requested operation has
        /// completed with an error. 
        /// </summary>
        public static readonly ResponseStatus Failure = new ResponseStatus("Failure", "Failure");
        /// <summary> 
        /// The processing state of the requested resource is unknown, the DMW does not understand the
        /// requested operation, or the DMW choooses not to reveal the status of the requested operation.
        /// </summary>
        public static readonly ResponseStatus CannotUnderstand = new ResponseStatus("Cannot Understand", "CannotUnderstand");
        /// <summary> 
        /// The processing state of the requested resource set, indicating that the requested action has
        /// completed successfully, but resource availability information has not yet been determined. For
        /// example, the wsdm:RequestCalculateResources operation requests a resource availability estimate
        /// if status information is requested for the request before all operations have completed.
        /// </summary>
        public static readonly ResponseStatus CalculateResources = new ResponseStatus("Calculate Resources", "CalculateResources");

        /// <summary>
        /// Display name, which may contain spaces, for example "Cannot Understand".
        /// </summary>
        public readonly string Name;

        /// <summary>
        /// Wire code with no spaces. Response writes it in lowercase, so lookup has to ignore case.
        /// </summary>
        public readonly string Code;

        public static IReadOnlyCollection<ResponseStatus> List
        {
            get
            {
                return _ByName.Values;
            }
        }

        public bool IsNone
        {
            get
            {
                // Reference comparison is enough because the constructor is private and every
                // value is one of the static instances.
                return this == None;
            }
        }

        public bool IsSuccess
        {
            get
            {
                return this == Success;
            }
        }

        public bool IsPending
        {
            get
            {
                return this == Pending;
            }
        }

        public bool IsFailure
        {
            get
            {
                return this == Failure;
            }
        }

        public bool IsCannotUnderstand
        {
            get
            {
                return this == CannotUnderstand;
            }
        }

        public bool IsCalculateResources
        {
            get
            {
                return this == CalculateResources;
            }
        }

        private ResponseStatus(string name, string code)
        {
            this.Name = name;
            this.Code = code;
            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// Matches the code first and then the name, both ignoring case. Returns null for null,
        /// blank or unknown input, and callers replace that null with None. "cannotunderstand" and
        /// "Cannot Understand" both resolve.
        /// </summary>
        public static ResponseStatus Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            if (_ByCode.TryGetValue(input, out ResponseStatus value))
            {
                return value;
            }
            else if (_ByName.TryGetValue(input, out value))
            {
                return value;
            }

            return null;
        }

        public override string ToString()
        {
            return this.Name;
        }

        public bool Equals(ResponseStatus other)
        {
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            // Equality by name ignoring case, which matches GetHashCode.
            return string.Equals(this.Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return (obj is ResponseStatus other) && this.Equals(other);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name);
        }
    }
}
