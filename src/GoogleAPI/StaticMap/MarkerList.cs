/*
 * List of markers whose Code joins each Marker's markers= parameter with '&', as in
 * "markers=...&markers=...". An empty list gives null.
 */
using System.Collections.Generic;
using System.Text;


namespace BRARETIA.GoogleAPI.StaticMap
{
    public class MarkerList : List<Marker>
    {
        public MarkerList()
        {
        }
        public MarkerList(IEnumerable<Marker> collection) : base(collection)
        {
        }
        public MarkerList(int capacity) : base(capacity)
        {
        }

        public string Code
        {
            get
            {
                if (this.Count == 0) return null;

                var qb = new StringBuilder();

                foreach (var marker in this)
                {
                    // A separator is added only once text exists, so no leading '&' is written.
                    if (qb.Length > 0) qb.Append("&");
                    qb.Append(marker.Code);
                }

                return qb.ToString();
            }
        }
    }
}
