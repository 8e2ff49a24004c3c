/*
 * Builds an HL7 request marked with the HL7Store class name and adds no properties of its own.
 */
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.HL7
{
    public class HL7StoreRequest : HL7Request
    {
        #region Constructor
        public HL7StoreRequest(Content content)
            : base(content)
        {
            this.ClassName = ClassNames.HL7Store;
        }
        #endregion
    }
}
