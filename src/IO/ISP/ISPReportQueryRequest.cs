/*
 * A request that differs from ISPRequest only by declaring itself a report query through
 * ClassName.
 */
using ACL.Data;
using ACL.Sys;

namespace BRARETIA.IO.ISP
{
    public class ISPReportQueryRequest : ISPRequest
    {
        public ISPReportQueryRequest(Content content) : base(content)
        {
            ClassName = ClassNames.ISPReportQuery;
        }
    }
}
