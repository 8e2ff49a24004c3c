/*
 * Response that only tags HL7Response with the HL7Message class name.
 */
namespace BRARETIA.IO.HL7
{
    public class HL7MessageResponse : HL7Response
    {
        public HL7MessageResponse(Content content) : base(content) { ClassName = ClassNames.HL7Message; }
    }
}
