using System;

namespace Dicom.Data
{
    /// <summary>
    /// A DICOM value representation of a data dictionary entry, e.g. "US" or "LO". <see cref="NONE"/>
    /// marks an entry without a value (items and delimiters).
    /// </summary>
    public class DicomVR
    {
        /// <summary>No value representation.</summary>
        public static readonly DicomVR NONE = new DicomVR("NONE");

        /// <summary>The two-letter code of the value representation.</summary>
        public readonly string VR;

        public DicomVR(string vr)
        {
            VR = vr;
        }

        public override string ToString()
        {
            return VR;
        }
    }
}
