namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Segment names of the typed segments that write their name from this enum.
    /// </summary>
    public enum SegmentType
    {
        TCD,
        TQ1,
        TQ2,
        TXA,
        UB1,
        UB2,
    }
}
