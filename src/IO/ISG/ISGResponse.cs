/*
 * Response subclass that only forwards its Content to the base constructor.
 */
namespace BRARETIA.IO.ISG
{
    public class ISGResponse : Response
    {
        public ISGResponse(Content content) : base(content)
        {
        }
    }
}
