namespace BRARETIA.Grouper
{
    /// <summary>
    /// A list with its grouping criteria, without the element type.
    /// </summary>
    public interface IInnerGroupComplex
    {
        IInnerGroupMap Map { get; }
    }
}
