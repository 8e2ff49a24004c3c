using System.Collections.Generic;

namespace BRARETIA.Grouper
{
    /// <summary>
    /// The chosen grouping criteria in their nesting order, without the element type, so a view
    /// can add, move and remove them.
    /// </summary>
    public interface IInnerGroupMap
    {
        List<IInnerGroup> GroupList { get; }
        void Add(IInnerGroup innerGroup);
        bool CanAdd(IInnerGroup innerGroup);
        void MoveBackward(IInnerGroup innerGroup);
        bool CanMoveBackward(IInnerGroup innerGroup);
        void MoveForward(IInnerGroup innerGroup);
        bool CanMoveForward(IInnerGroup innerGroup);
        void Remove(IInnerGroup innerGroup);
        bool CanRemove(IInnerGroup innerGroup);
        bool Contains(IInnerGroup innerGroup);
    }
}
