/*
 * Keeps one process-wide dictionary of DOXCid objects keyed by Id, filled lazily from the *.cid
 * files in CidDir on the first read of DefaultCidList. RegisterCid adds a cid, or replaces one
 * that has a lower Version, and also writes it to CidDir when that directory exists. CidDir has to
 * be set before the first access, because once the dictionary exists it is not loaded again.
 */
using ACL.Data;
using BRARETIA.IO.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BRARETIA.IO.DOX
{
    public abstract class DOXCidOrganizer
    {
        public static string CidDir;

        private static Dictionary<string, DOXCid> _DefaultCidList = null;
        public static Dictionary<string, DOXCid> DefaultCidList
        {
            get
            {
                if (_DefaultCidList == null) { LoadCids(); }
                return _DefaultCidList;
            }
        }

        public static DOXCid GetCid(string cidid)
        {
            if (String.IsNullOrEmpty(cidid)) return null;
            if (DefaultCidList.ContainsKey(cidid))
            {
                return DefaultCidList[cidid];
            }
            return null;
        }

        public static void RegisterCid(DOXCid cid)
        {
            if (cid                              == null) { return; }
            if (String.IsNullOrEmpty(cid.Id))             { return; }

            if (DefaultCidList.ContainsKey(cid.Id))
            {
                DOXCid existingcid = DefaultCidList[cid.Id];
                // Example: with an existing Version 2, an incoming Version 2 is ignored and an
                // incoming Version 3 replaces it.
                if (cid.Version <= existingcid.Version)
                {
                    return;
                }
                else
                {
                    DefaultCidList.Remove(cid.Id);
                }
            }

            if (Directory.Exists(CidDir))
            {
                string path = Path.Combine(CidDir, cid.Id + ".cid");
                cid.GenXml(path);
            }
            DefaultCidList.Add(cid.Id, cid);
        }
        private static void LoadCids()
        {
            if (_DefaultCidList != null) { return; }
            _DefaultCidList = new Dictionary<string, DOXCid>();
            // An unset CidDir leaves an empty but non-null cache, so setting CidDir afterwards
            // does not trigger a load in this process.
            if (String.IsNullOrEmpty(CidDir)) { return; }

            if (Directory.Exists(CidDir))
            {
                foreach (string path in Directory.GetFiles(CidDir, "*.cid"))
                {
                    DOXCid cid = new DOXCid();
                    IValidation ival = new Validation();
                    cid.LoadXml(path, ival);

                    if (string.IsNullOrEmpty(cid.Id))
                    {
                        Log.Log.Warning("Cid-Datei ohne id übersprungen: '" + path + "'");
                        continue;
                    }

                    // When two files carry the same Id, the first one returned by
                    // Directory.GetFiles is kept.
                    if (!_DefaultCidList.ContainsKey(cid.Id))
                    {
                        _DefaultCidList.Add(cid.Id, cid);
                    }
                }
            }
        }

        /// <remarks>
        /// Only for test purpose
        /// </remarks>
        internal static void DeleteCids()
        {
            // The cache is reset to an empty dictionary rather than null, so DefaultCidList does
            // not reload from disk afterwards.
            _DefaultCidList = new Dictionary<string, DOXCid>();
            if (String.IsNullOrEmpty(CidDir)) { return; }

            if (Directory.Exists(CidDir))
            {
                foreach (string path in Directory.GetFiles(CidDir, "*.cid"))
                {
                    File.Delete(path);
                }
            }
        }
    }
}
