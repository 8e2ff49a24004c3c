/*
 * Exception type for dictionary errors, carrying only a message string.
 */
using System;

namespace Dicom.Data
{
    public class DcmDictionaryException : Exception
    {
        public DcmDictionaryException(string msg) : base(msg)
        {
        }
    }
}
