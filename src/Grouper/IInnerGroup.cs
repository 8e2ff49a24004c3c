namespace BRARETIA.Grouper
{
    /// <summary>
    /// A grouping criterion of any element type, as an <see cref="IInnerGroupMap"/> holds it.
    /// </summary>
    public interface IInnerGroup
    {
        IInnerGroupMap Map { get; }
    }
}
