/*
 * Response that only tags HL7Response with the HL7Query class name.
 */
namespace BRARETIA.IO.HL7
{
    public class HL7QueryResponse : HL7Response
    {
        public HL7QueryResponse(Content content) : base(content) { ClassName = ClassNames.HL7Query; }
    }
}
