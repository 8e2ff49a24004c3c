/*
 * Holds one latency measurement and formats it as a tab-separated line whose layout depends on
 * whether it was taken on the client or the server side. Setting ClientAddress splits it into
 * ClientIP and ClientPort, which have no setters of their own. Entries order by time, then by
 * SessionID, with nulls last.
 */
using System;

namespace BRARETIA.Model.Service
{
    public class LatencyEntry : IComparable
    {
        public DateTime DateTime;
        public int Latency;
        public int TotalDuration;
        public int ContentLength;
        public string FileName;
        public string SessionID;
        public string SessionHash;
        private string _ClientAddress;
        private string _ClientIP;
        private string _ClientPort;
        public string HostIP;
        public string HostName;
        public bool IsServerSide;
        public int CommandID;

        public string ClientAddress
        {
            get { return _ClientAddress; }
            // Both derived parts are cleared first, so an empty address or one without a colon
            // leaves ClientIP and ClientPort null rather than holding values from an earlier
            // address.
            set
            {
                _ClientAddress = value;
                _ClientIP = null;
                _ClientPort = null;

                if (string.IsNullOrWhiteSpace(ClientAddress))
                {
                    return;
                }
                int index = ClientAddress.LastIndexOf(":", StringComparison.Ordinal);
                if (index == -1)
                {
                    return;
                }
                _ClientIP = ClientAddress.Substring(0, index);
                _ClientPort = ClientAddress.Substring(index + 1);
            }
        }
        public string ClientIP
        {
            get { return _ClientIP; }
        }
        public string ClientPort
        {
            get { return _ClientPort; }
        }

        /// <summary>
        /// Has no storage of its own; it is the inverse of IsServerSide, so setting either one sets
        /// both.
        /// </summary>
        public bool IsClientSide
        {
            get { return !IsServerSide; }
            set { IsServerSide = !value; }
        }

        public override string ToString()
        {
            if(IsClientSide)
                return $"{DateTime.ToString("HHmmss")}\tM\tL\t{Latency}\tT\t{TotalDuration}\tC\t{ContentLength}";

            return $"{DateTime.ToString("HHmmss")}\tR\t{ClientAddress}#{SessionID} /~{SessionHash}/call.{CommandID}.{Latency}";
        }

        #region IComparable Implementation
        /// <summary>
        /// An object that is not a LatencyEntry is treated as null, so this entry sorts before it
        /// and -1 is returned.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as LatencyEntry);
        }
        public int CompareTo(LatencyEntry latencyentry)
        {
            return Compare(this, latencyentry);
        }
        /// <summary>
        /// Null entries sort after non-null ones; equal times fall back to an ordinal SessionID
        /// comparison, in which a null SessionID sorts first.
        /// </summary>
        public static int Compare(LatencyEntry latencyentryA, LatencyEntry latencyentryB)
        {
            if (latencyentryA == null && latencyentryB == null)
            {
                return 0;
            }
            if (latencyentryA == null)
            {
                return 1;
            }
            if (latencyentryB == null)
            {
                return -1;
            }
            int compareDateTime = DateTime.Compare(latencyentryA.DateTime, latencyentryB.DateTime);
            if(compareDateTime != 0)
                return compareDateTime;

            return string.Compare(latencyentryA.SessionID, latencyentryB.SessionID, StringComparison.Ordinal);
        }
        #endregion
    }
}
