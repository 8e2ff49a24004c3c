using BRARETIA;
using BRARETIA.Sys;

namespace BRARETIA.KBV
{
    /// <summary>
    /// Read-only indexer contract; implementers decide what happens for an unknown index, since the
    /// interface defines no failure behavior.
    /// </summary>
    public interface IIndexedProperty<TIndex, TResult>
    {
        #region Public members

        /// <summary>
        /// Gets the property value at a specific index.
        /// </summary>
        /// <param name="index">The object to the secified property index.</param>
        public TResult this[TIndex index] { get; }

        #endregion // Public members
    }
}
