namespace BRARETIA.Grouper
{
    /// <summary>
    /// Marks a node of a group tree of any element type.
    /// </summary>
    public interface IMultiLevelGroup
    {
    }
}
