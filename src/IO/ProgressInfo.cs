/*
 * Tracks a progress count against a total, optionally tied to a controller and a file upload, and
 * derives a percentage and a ready flag from them. When a file upload is attached, Length and
 * Value read the upload's Total and Transferred counts; writes still go to the stored fields,
 * which the getters then do not read. Value is clamped at zero on every write, while the Length
 * setter takes any value and only SetLength clamps. Percent, IsReady and ToString are all built
 * from whatever Length and Value currently read.
 */
using System;
using ACL.UI.Manager;
using ACL.UI.Web;

namespace BRARETIA.IO
{
    /// <summary>
    /// A class for sharing the progress value
    /// between the application and the webservices
    /// </summary>
    public class ProgressInfo
    {
        public readonly IController Controller;
        public readonly DateTime Start;
        public readonly IFileUpload FileUpload;

        /// <summary>
        /// Only Start is set here, so Length and Value both begin at 0 and IsReady reads true.
        /// </summary>
        private ProgressInfo()
        {
            Start = DateTime.Now;
        }

        public ProgressInfo(int length)
        {
            Start = DateTime.Now; _Length = length;
        }

        public ProgressInfo(int length, IController ctr)
            : this(length)
        {
            Controller = ctr;
        }

        /// <summary>
        /// With an upload attached, Length and Value come from it from now on; no stored length is
        /// given, so _Length stays 0.
        /// </summary>
        public ProgressInfo(IFileUpload fileupload, IController ctr) 
        {
            Start = DateTime.Now;
            FileUpload = fileupload;
            Controller = ctr;
        }

        private int _Length = 0;
        /// <summary>
        /// The length of the process
        /// </summary>
        public int Length
        {
            get
            {
                if (FileUpload != null)
                    return FileUpload.Total;
                return _Length;
            }
            set { _Length = value; }
        }

        public void SetLength(int value)
        {
            Length = (value < 0) ? 0 : value;
        }

        private int _Value = 0;
        /// <summary>
        /// The current progress value
        /// </summary>
        public int Value
        {
            get
            {
                if (FileUpload != null)
                    return FileUpload.Transferred;
                return _Value;
            }
            // Every write, including those from Incriment and Decriment, passes through this
            // clamp: with Value 2, Decriment(5) computes -3 and stores 0.
            set { _Value = (value < 0) ? 0 : value; }
        }

        public void SetValue(int value)
        {
            Value = value;
        }

        public void Decriment(int div=1)
        {
            Value -= div;
        }

        public void Incriment(int div=1)
        {
            Value += div;
        }

        /// <summary>
        /// Copies the current Length into Value; with an upload attached the copy lands in _Value
        /// and the upload's counts decide what is read.
        /// </summary>
        public void SetReady()
        {
            Value = Length;
        }

        /// <summary>
        /// The percent value (0..1)
        /// </summary>
        public decimal Percent
        {
            get
            {
                // Converting both to decimal first keeps the division exact, e.g. Value 3 and
                // Length 4 give 0.75 rather than an integer 0; a zero Length returns 0 before
                // dividing.
                decimal length = Length;
                decimal value = Value;
                if (length == 0) return 0;
                return value / length;
            }
        }

        /// <summary>
        /// Compares raw counts, so a Value above Length reads as not ready.
        /// </summary>
        public bool IsReady
        { get { return Length == Value; } }

        public override string ToString()
        {
            // For Value 3 and Length 4 this gives "3/4" followed by 75.00 percent formatted by the
            // current culture.
            return $"{Value}/{Length} ({Percent:P2})";
        }
    }
}
