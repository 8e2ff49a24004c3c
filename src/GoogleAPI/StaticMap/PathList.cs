/*
 * List of paths whose Code joins each Path's path= parameter with '&'. An empty list gives null.
 */
using System.Collections.Generic;
using System.Text;


namespace BRARETIA.GoogleAPI.StaticMap
{
    public class PathList : List<Path>
    {
        public PathList()
        {
            
        }
        public PathList(IEnumerable<Path> collection) : base(collection)
        {
        }
        public PathList(int capacity) : base(capacity)
        {
        }
        
        public string Code
        {
            get
            {
                if (this.Count == 0) return null;

                var qb = new StringBuilder();

                foreach (var path in this)
                {
                    // The separator is added only after text exists, so no leading '&' is written.
                    if (qb.Length > 0) qb.Append("&");
                    qb.Append(path.Code);
                }

                return qb.ToString();
            }
        }
    }
}
