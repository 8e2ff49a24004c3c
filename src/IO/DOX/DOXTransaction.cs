using System;
using BRARETIA.IO.Offis;

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// A transaction level, ordered only by its TransactionUID.
    /// </summary>
    public class DOXTransaction : DOXLevel, IComparable
    {
        #region element transaction-uid

        /// <summary>
        /// Gets the transaction UID of the transaction.
        /// </summary>
        /// <value>The transaction UID of the transaction.</value>
        public string TransactionUID
        {
            get
            {
                if (ElementTransactionUID == null) return null;

                if (ElementTransactionUID.VR == null)
                {
                    // This UID is read with ST rather than UI, unlike the history UIDs. Changing
                    // the VR could change how Object parses the value.
                    ElementTransactionUID.VR = DOXValueRepresentations.ST;
                }

                return (string)ElementTransactionUID.Object;
            }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel"/> class as a child of a primitive DOX data.
        /// </summary>
        /// <param name="parent">The primitive DOX Data parent container.</param>
        internal DOXTransaction(Primitive parent) : base(parent)
        {
            this.QRLevel = DOXQRLevels.Transaction;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel"/> class as a child of another data level.
        /// </summary>
        /// <param name="parent">The data level parent container.</param>
        internal DOXTransaction(DOXLevel parent) : base(parent)
        {
            this.QRLevel = DOXQRLevels.Transaction;
        }
        #endregion

        #region methods for comparsion

        /// <summary>
        /// Compares the <paramref name="transaction"/> instance with this instance.
        /// </summary>
        /// <param name="obj">The transaction object instance to compare.</param>
        /// <returns>
        /// A <see cref="int"/> indicating the comparison. A value smaller 0 if this instance is smaller than 
        /// <paramref name="obj"/>, 0 if <paramref name="obj"/> is equal to this instance and a value bigger than
        /// 0 if the <paramref name="obj"/> parameter is greater than this instance.
        /// </returns>
        public int CompareTo(object obj)
        {
            // A non-transaction argument becomes null, and nulls sort last, so the result is -1.
            return this.CompareTo(obj as DOXTransaction);
        }

        /// <summary>
        /// Compares the <paramref name="transaction"/> instance with this instance.
        /// </summary>
        /// <param name="transaction">The transaction instance to compare.</param>
        /// <returns>
        /// A <see cref="int"/> indicating the comparison. A value smaller 0 if this instance is smaller than 
        /// <paramref name="transaction"/>, 0 if <paramref name="transaction"/> is equal to this instance and a value bigger than
        /// 0 if the <paramref name="transaction"/> parameter is greater than this instance.
        /// </returns>
        public int CompareTo(DOXTransaction transaction)
        {
            return DOXTransaction.Compare(this, transaction);
        }

        /// <summary>
        /// Compares the specified transaction instances.
        /// </summary>
        /// <param name="transactionA">The first transaction instance to compare.</param>
        /// <param name="transactionB">The second transaction instance to compare.</param>
        /// <returns>A <see cref="int"/> indicating the comparison. A value smaller 0 if the <paramref name="transactionA"/> value is
        /// smaller than the <paramref name="transactionB"/> value respectively, 0 if the <paramref name="transactionA"/> value is the
        /// same as the <paramref name="transactionB"/> value respectively or a vlaue bigger than 0 if the <paramref name="transactionA"/>
        /// value is bigger than the <paramref name="transactionB"/> value respectively.
        /// </returns>
        public static int Compare(DOXTransaction transactionA, DOXTransaction transactionB)
        {
            if (transactionA == null && transactionB == null) return 0;

            if (transactionA == null) return 1;
            if (transactionB == null) return -1;

            // Ordinal comparison, so "10" sorts before "9". Null UIDs sort first and compare equal
            // to each other.
            return string.Compare(transactionA.TransactionUID, transactionB.TransactionUID, StringComparison.Ordinal);
        }
        #endregion
    }
}
