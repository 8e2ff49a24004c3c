namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// An HL7 data type made of components, written with the message's component and
    /// sub-component separators.
    /// </summary>
    public interface IComplex
    {
        string GetFieldValue(HL7Message message);
        void SetFieldValue(HL7Message message, string hl7value);
    }
}
