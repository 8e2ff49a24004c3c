/*
 * Adapts a delegate into a read-only indexer, so each index read calls Getter afresh and nothing
 * is cached.
 */
using System;

namespace BRARETIA.KBV
{
	internal class IndexedProperty<TIndex, TResult> : IIndexedProperty<TIndex, TResult>
	{
		public readonly Func<TIndex, TResult> Getter;

		public IndexedProperty(Func<TIndex, TResult> getter)
		{
			Getter = getter;
		}

		#region IIndexedProperty<TIndex,TResult> Members

		public TResult this[TIndex index] => Getter(index);

		#endregion
	}
}
