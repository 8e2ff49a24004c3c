/*
 * Gives typed, flattened views over a content's requests and responses. RequestList and
 * ResponseList hide the base lists and keep only the DOXRequest and DOXResponse items. Every other
 * property derives from them: it gathers each item's levels, CIDs or layouts in item order, then
 * picks the first or last element or wraps the levels in a DOXLevelMatrix or DOXLevelTimebar. Each
 * view is rebuilt from the base lists on every access, except the two timebars, which are cached
 * after their first successful build. The request and response halves mirror each other member for
 * member.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.DOX
{
    public class DOXContent : Content
    {
        /// <summary>
        /// Hides the base list with a typed copy. Items that are not DOXRequest are dropped, and
        /// ToList makes a new list on every read. Adding to or removing from the result therefore
        /// leaves the content unchanged, while the request objects themselves are shared.
        /// </summary>
        public new List<DOXRequest> RequestList
        {
            get
            {
                return base.RequestList.OfType<DOXRequest>().ToList();
            }
        }

        public DOXRequest FirstRequest
        {
            get
            {
                List<DOXRequest> list = RequestList;
                // ToList never yields null, so the usual way to get null here is an empty list
                // passed through FirstOrDefault.
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXRequest LastRequest
        {
            get
            {
                List<DOXRequest> list = RequestList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }

        public List<DOXLevel> RequestLevelList
        {
            get
            {
                // Returns null, not an empty list, when HasRequests is false. When requests exist
                // but none has levels, the result is an empty list instead.
                if (!HasRequests)
                    return null;

                // Levels are joined in request order and, within a request, in list order;
                // requests with a null LevelList are skipped. Example: three requests with levels
                // [L1, L2], null and [L3] give [L1, L2, L3], so RequestFirstLevel is L1 and
                // RequestLastLevel is L3.
                return
                        RequestList
                            .Where(r => r.LevelList != null)
                            .SelectMany(r => r.LevelList)
                            .ToList();
            }
        }

        public DOXLevel RequestFirstLevel
        {
            get
            {
                List<DOXLevel> list = RequestLevelList;
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXLevel RequestLastLevel
        {
            get
            {
                List<DOXLevel> list = RequestLevelList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }

        public DOXLevelMatrix RequestLevelMatrix
        {
            get
            {
                List<DOXLevel> list = RequestLevelList;
                // A null or empty level list gives no matrix. Otherwise a new DOXLevelMatrix is
                // built on each read, unlike the cached timebar below.
                if (list.IsNullOrEmpty())
                    return null;

                return new DOXLevelMatrix(this, list);
            }
        }

        /// <summary>
        /// Cache for RequestLevelTimebar. Once set it is never cleared, so levels added later are
        /// not reflected in it.
        /// </summary>
        private DOXLevelTimebar _RequestLevelTimebar = null;

        public DOXLevelTimebar RequestLevelTimebar
        {
            get
            {
                if (_RequestLevelTimebar == null)
                {
                    List<DOXLevel> list = RequestLevelList;
                    // Returning before the assignment leaves the cache null, so a later read tries
                    // again once levels exist.
                    if (list.IsNullOrEmpty())
                        return null;

                    _RequestLevelTimebar = new DOXLevelTimebar(list);
                }
                return _RequestLevelTimebar;
            }
        }

        public List<DOXCid> RequestCidList
        {
            get
            {
                // This guard tests the filtered DOXRequest list rather than HasRequests, which the
                // level and layout lists use, and RequestList is built a second time below.
                if (RequestList.IsNullOrEmpty())
                    return null;

                // CIDs are flattened like levels: in request order, skipping requests whose
                // CidList is null.
                return
                    RequestList
                        .Where(r => r.CidList != null)
                        .SelectMany(r => r.CidList)
                        .ToList();
            }
        }

        public DOXCid RequestFirstCid
        {
            get
            {
                List<DOXCid> list = RequestCidList;
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXCid RequestLastCid
        {
            get
            {
                List<DOXCid> list = RequestCidList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }

        public List<DOXLayout> RequestLayoutList
        {
            get
            {
                if (!HasRequests)
                    return null;

                // Layouts are flattened the same way: in request order, skipping requests without
                // a LayoutList.
                return
                        RequestList
                            .Where(r => r.LayoutList != null)
                            .SelectMany(r => r.LayoutList)
                            .ToList();
            }
        }

        public DOXLayout RequestFirstLayout
        {
            get
            {
                List<DOXLayout> list = RequestLayoutList;
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXLayout RequestLastLayout
        {
            get
            {
                List<DOXLayout> list = RequestLayoutList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }
        /// <summary>
        /// Response counterpart of RequestList: each read returns a new list holding only the
        /// DOXResponse items.
        /// </summary>
        public new List<DOXResponse> ResponseList
        {
            get
            {
                return base.ResponseList.OfType<DOXResponse>().ToList();
            }
        }

        public DOXResponse FirstResponse
        {
            get
            {
                List<DOXResponse> list = ResponseList;
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXResponse LastResponse
        {
            get
            {
                List<DOXResponse> list = ResponseList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }

        public List<DOXLevel> ResponseLevelList
        {
            get
            {
                // As on the request side, this is null when HasResponses is false and may be empty
                // otherwise.
                if (!HasResponses)
                    return null;

                return
                    ResponseList
                        .Where(r => r.LevelList != null)
                        .SelectMany(r => r.LevelList)
                        .ToList();
            }
        }

        public DOXLevel ResponseFirstLevel
        {
            get
            {
                List<DOXLevel> list = ResponseLevelList;
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXLevel ResponseLastLevel
        {
            get
            {
                List<DOXLevel> list = ResponseLevelList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }

        public DOXLevelMatrix ResponseLevelMatrix
        {
            get
            {
                List<DOXLevel> list = ResponseLevelList;
                if (list.IsNullOrEmpty())
                    return null;

                return new DOXLevelMatrix(this, list);
            }
        }

        /// <summary>
        /// Cache for ResponseLevelTimebar, with the same set-once behaviour as the request cache.
        /// </summary>
        DOXLevelTimebar _ResponseLevelTimebar = null;

        public DOXLevelTimebar ResponseLevelTimebar
        {
            get
            {
                if (_ResponseLevelTimebar == null)
                {
                    List<DOXLevel> list = ResponseLevelList;
                    if (list.IsNullOrEmpty())
                        return null;

                    _ResponseLevelTimebar = new DOXLevelTimebar(list);
                }
                return _ResponseLevelTimebar;
            }
        }

        public List<DOXCid> ResponseCidList
        {
            get
            {
                // Guarded by the filtered response list rather than by HasResponses.
                if (ResponseList.IsNullOrEmpty())
                    return null;

                return
                    ResponseList
                        .Where(r => r.CidList != null)
                        .SelectMany(r => r.CidList)
                        .ToList();
            }
        }

        public DOXCid ResponseFirstCid
        {
            get
            {
                List<DOXCid> list = ResponseCidList;
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXCid ResponseLastCid
        {
            get
            {
                List<DOXCid> list = ResponseCidList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }

        public List<DOXLayout> ResponseLayoutList
        {
            get
            {
                if (!HasResponses)
                    return null;

                return
                    ResponseList
                        .Where(r => r.LayoutList != null)
                        .SelectMany(r => r.LayoutList)
                        .ToList();
            }
        }

        public DOXLayout ResponseFirstLayout
        {
            get
            {
                List<DOXLayout> list = ResponseLayoutList;
                return (list == null) ? null : list.FirstOrDefault();
            }
        }

        public DOXLayout ResponseLastLayout
        {
            get
            {
                List<DOXLayout> list = ResponseLayoutList;
                return (list == null) ? null : list.LastOrDefault();
            }
        }
    }
}
