/*
 * Adds request and response classes whose sole change is setting ClassName to
 * ClassNames.DDISystemProtocol in the constructor, making IsSystemProtocol true.
 */
namespace BRARETIA.IO.DDI;

/// <summary>
/// Protokoll(-storage) request.
/// </summary>
public class DDISystemProtocolRequest : DDIRequest
{
    public DDISystemProtocolRequest( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDISystemProtocol;
    }
}

/// <summary>
/// Protokoll(-storage) response.
/// </summary>
public class DDISystemProtocolResponse : DDIResponse
{
    public DDISystemProtocolResponse( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDISystemProtocol;
    }
}
