/*
 * Request subclass that only forwards its Content to the base constructor.
 */
using ACL.Sys;
using BRARETIA.IO.Log;


namespace BRARETIA.IO.ISG
{
    public class ISGRequest : Request
    {
        public ISGRequest(Content content) : base(content)
        {

        }

    }
}
