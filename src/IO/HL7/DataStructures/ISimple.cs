namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// An HL7 data type that is one value, without components.
    /// </summary>
    public interface ISimple
    {
        string GetFieldValue(HL7Message message);
        void SetFieldValue(HL7Message message, string hl7value);
    }
}
