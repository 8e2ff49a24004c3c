/*
 * Request that only tags HL7Request with the HL7Message class name.
 */
namespace BRARETIA.IO.HL7
{
    public class HL7MessageRequest : HL7Request
    {
        public HL7MessageRequest(Content content) : base(content) { ClassName = ClassNames.HL7Message; }
    }
}
