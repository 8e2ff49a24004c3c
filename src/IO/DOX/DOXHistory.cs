using System;
using BRARETIA.IO.Offis;

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// A history level. Every accessor lazily gives its element a default VR the first time it is
    /// read, so reading a property can modify the element.
    /// </summary>
    public class DOXHistory : DOXLevel, IComparable
    {
        #region element object-type
        /// <summary>
        /// Gets the object type for the history (image -> giving [integer][integer][string] back).
        /// </summary>
        /// <value>The object type for the history.</value>
        public string ObjectType
        {
            get
            {
                // A missing element gives null. With a present element, the cast requires Object
                // to be a string or null under the assigned VR.
                if (ElementObjectType == null) return null;

                if (ElementObjectType.VR == null)
                {
                    ElementObjectType.VR = DOXValueRepresentations.CS;
                }

                return (string)ElementObjectType.Object;
            }
        }
        #endregion

        #region element object-uid
        /// <summary>
        /// Gets the object UID for the history.
        /// </summary>
        /// <value>The object UID for the history.</value>
        public string ObjectUID
        {
            get
            {
                if (ElementObjectUID == null) return null;

                if (ElementObjectUID.VR == null)
                {
                    ElementObjectUID.VR = DOXValueRepresentations.UI;
                }

                return (string)ElementObjectUID.Object;
            }
        }
        #endregion

        #region element order-uid
        /// <summary>
        /// Gets the order UID for the history.
        /// </summary>
        /// <value>The order UID for the history.</value>
        public string OrderUID
        {
            get
            {
                if (ElementOrderUID == null) return null;

                if (ElementOrderUID.VR == null)
                {
                    ElementOrderUID.VR = DOXValueRepresentations.UI;
                }

                return (string)ElementOrderUID.Object;
            }
        }
        #endregion

        #region element hostname
        /// <summary>
        /// Gets the host name where this history instance is saved.
        /// </summary>
        /// <value>The host name where this history instance is saved.</value>
        public string Hostname
        {
            get
            {
                if (ElementHostname == null) return null;

                if (ElementHostname.VR == null)
                {
                    ElementHostname.VR = DOXValueRepresentations.ST;
                }

                return (string)ElementHostname.Object;
            }
        }
        #endregion

        #region element parent-uid
        /// <summary>
        /// Gets the parent UID for the history.
        /// </summary>
        /// <value>The parent UID for the history.</value>
        public string ParentUID
        {
            get
            {
                if (ElementParentUID == null) return null;

                if (ElementParentUID.VR == null)
                {
                    ElementParentUID.VR = DOXValueRepresentations.UI;
                }

                return (string)ElementParentUID.Object;
            }
        }
        #endregion

        #region element sender
        /// <summary>
        /// Gets the sender AE title that is responsible for this history.
        /// </summary>
        /// <value>The sender AE title that is responsible for this history.</value>
        public string Sender
        {
            get
            {
                if (ElementSender == null) return null;

                if (ElementSender.VR == null)
                {
                    ElementSender.VR = DOXValueRepresentations.ST;
                }

                return (string)ElementSender.Object;
            }
        }
        #endregion

        #region element history-uid
        /// <summary>
        /// Gets the history UID of this history.
        /// </summary>
        /// <value>The history UID of this history.</value>
        public string HistoryUID
        {
            get
            {
                if (ElementHistoryUID == null) return null;

                if (ElementHistoryUID.VR == null)
                {
                    ElementHistoryUID.VR = DOXValueRepresentations.UI;
                }

                return (string)ElementHistoryUID.Object;
            }
        }
        #endregion

        #region element history-dt
        /// <summary>
        /// Gets the history DateTime for this history.
        /// </summary>
        /// <value>The history DateTime for this history.</value>
        public DateTime HistoryDT
        {
            get
            {
                // DateTime.MinValue stands for both a missing element and an empty value, so
                // callers cannot tell those cases apart.
                if (ElementHistoryDT == null) return DateTime.MinValue;

                if (ElementHistoryDT.VR == null)
                {
                    ElementHistoryDT.VR = DOXValueRepresentations.DT;
                }

                object val = ElementHistoryDT.Object;
                if (val == null) return DateTime.MinValue;

                // This is an unboxing cast, so Object must be a DateTime under the DT VR or it
                // throws.
                return (DateTime)val;
            }
        }
        #endregion

        #region element action-type
        /// <summary>
        /// Gets the action type (update / delete / insert) for this history.
        /// </summary>
        /// <value>The action type (update / delete / insert) for this history.</value>
        public string ActionType
        {
            get
            {
                if (ElementActionType == null) return null;

                if (ElementActionType.VR == null)
                {
                    ElementActionType.VR = DOXValueRepresentations.CS;
                }

                return (string)ElementActionType.Object;
            }
        }
        #endregion

        #region element action-qualifier
        /// <summary>
        /// Gets the action qualifier for this history instance.
        /// </summary>
        /// <value>The action qualifier for this history instance.</value>
        public string ActionQualifier
        {
            get
            {
                if (ElementActionQualifier == null) return null;

                if (ElementActionQualifier.VR == null)
                {
                    ElementActionQualifier.VR = DOXValueRepresentations.ST;
                }

                return (string)ElementActionQualifier.Object;
            }
        }
        #endregion

        #region element action-reason
        /// <summary>
        /// Gets the action reason for this history instance.
        /// </summary>
        /// <value>The action reason for this history instance.</value>
        public string ActionReason
        {
            get
            {
                if (ElementActionReason == null) return null;

                if (ElementActionReason.VR == null)
                {
                    ElementActionReason.VR = DOXValueRepresentations.CS;
                }

                return (string)ElementActionReason.Object;
            }
        }
        #endregion

        #region element action-result
        /// <summary>
        /// Gets the action result for this history instance.
        /// </summary>
        /// <value>The action result for this history instance.</value>
        public string ActionResult
        {
            get
            {
                if (ElementActionResult == null) return null;

                if (ElementActionResult.VR == null)
                {
                    ElementActionResult.VR = DOXValueRepresentations.CS;
                }

                return (string)ElementActionResult.Object;
            }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel"/> class as a child of a primitive DOX data.
        /// </summary>
        /// <param name="parent">The primitive DOX Data parent container.</param>
        internal DOXHistory(Primitive parent) : base(parent)
        {
            this.QRLevel = DOXQRLevels.History;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel"/> class as a child of another data level.
        /// </summary>
        /// <param name="parent">The data level parent container.</param>
        internal DOXHistory(DOXLevel parent) : base(parent)
        {
            this.QRLevel = DOXQRLevels.History;
        }
        #endregion

        #region methods for comparsion

        /// <summary>
        /// Compares the <paramref name="history"/> instance with this instance.
        /// </summary>
        /// <param name="obj">The history object instance to compare.</param>
        /// <returns>
        /// A <see cref="int"/> indicating the comparison. A value smaller 0 if this instance is smaller than 
        /// <paramref name="obj"/>, 0 if <paramref name="obj"/> is equal to this instance and a value bigger than
        /// 0 if the <paramref name="obj"/> parameter is greater than this instance.
        /// </returns>
        public int CompareTo(object obj)
        {
            // A non-DOXHistory argument becomes null, which sorts before every object, so this
            // instance compares as -1.
            return this.CompareTo(obj as DOXHistory);
        }

        /// <summary>
        /// Compares the <paramref name="history"/> instance with this instance.
        /// </summary>
        /// <param name="history">The history instance to compare.</param>
        /// <returns>
        /// A <see cref="int"/> indicating the comparison. A value smaller 0 if this instance is smaller than 
        /// <paramref name="history"/>, 0 if <paramref name="history"/> is equal to this instance and a value bigger than
        /// 0 if the <paramref name="history"/> parameter is greater than this instance.
        /// </returns>
        public int CompareTo(DOXHistory history)
        {
            return DOXHistory.Compare(this, history);
        }

        /// <summary>
        /// Compares the specified history instances.
        /// </summary>
        /// <param name="historyA">The first history instance to compare.</param>
        /// <param name="historyB">The second history instance to compare.</param>
        /// <returns>A <see cref="int"/> indicating the comparison. A value smaller 0 if the <paramref name="historyA"/> value is
        /// smaller than the <paramref name="historyB"/> value respectively, 0 if the <paramref name="historyA"/> value is the
        /// same as the <paramref name="historyB"/> value respectively or a vlaue bigger than 0 if the <paramref name="historyA"/>
        /// value is bigger than the <paramref name="historyB"/> value respectively.
        /// </returns>
        public static int Compare(DOXHistory historyA, DOXHistory historyB)
        {
            // Nulls sort last: a null history compares greater than any non-null one.
            if (historyA == null && historyB == null) return 0;

            if (historyA == null) return 1;
            if (historyB == null) return -1;

            // Ordering is by ordinal HistoryUID only. Two histories with equal or both-null UIDs
            // compare as 0, and a null UID sorts before any non-null UID.
            return string.Compare(historyA.HistoryUID, historyB.HistoryUID, StringComparison.Ordinal);
        }
        #endregion
    }
}
