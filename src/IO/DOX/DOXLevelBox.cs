using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// A set-like holder of level references: nulls are ignored and duplicates are checked by
    /// reference or Equals. It does not change the Parent of the levels it holds.
    /// </summary>
    public class DOXLevelBox
    {
        #region count

        /// <summary>
        /// Gets the number of levels contained in this level box.
        /// </summary>
        /// <value>The number of levels.</value>
        public int Count
        {
            get
            {
                List<DOXLevel> levels = LevelList;
                if (levels == null) return 0;

                return levels.Count();
            }
        }
        #endregion

        #region add / remove

        /// <summary>
        /// The list containing all levels contained in this box.
        /// </summary>
        public readonly List<DOXLevel> LevelList = new List<DOXLevel>();

        /// <summary>
        /// Adds the specified level to this box.
        /// </summary>
        /// <param name="level">The level to add to this box.</param>
        public void Add(DOXLevel level)
        {
            if (level == null) return;

            // The Contains check costs O(n) per add and keeps each level at most once.
            if (!LevelList.Contains(level))
            {
                LevelList.Add(level);
            }
        }

        /// <summary>
        /// Removes the specified level from this box.
        /// </summary>
        /// <param name="level">The level to remove from this box.</param>
        public void Remove(DOXLevel level)
        {
            if (level == null) return;

            // Removing a level that is not present does nothing.
            if (LevelList.Contains(level))
            {
                LevelList.Remove(level);
            }
        }

        /// <summary>
        /// Determines whether this box contains the specified level.
        /// </summary>
        /// <param name="level">The level to check.</param>
        /// <returns><c>true</c> if this box contains the specified level; otherwise, <c>false</c>.</returns>
        public bool Contains(DOXLevel level)
        {
            if (level == null) return false;

            return LevelList.Contains(level);
        }
        #endregion
    }
}
