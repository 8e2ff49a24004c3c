namespace BRARETIA.Grouper
{
    /// <summary>
    /// Whether an <see cref="InnerGroupComplex{T}"/> shows its flat list or its groups.
    /// </summary>
    public enum InnerGroupAnzeige
    {
        List,
        Group,
    }
}
