/*
 * A WIA request that replaces the class name set by WIARequest with the WIAImageScan class name
 * and otherwise behaves like it.
 */
using ACL.Data;

namespace BRARETIA.IO.WIA
{
    public class WIAImageScanRequest : WIARequest
    {
        public WIAImageScanRequest(Content content)
            : base(content)
        {
            ClassName = ClassNames.WIAImageScan;
        }
    }
}
