/*
 * Declares the system information request and response, whose constructors only set ClassName to
 * ClassNames.DDISystemInformation, so their IsSystemInformation check returns true.
 */
namespace BRARETIA.IO.DDI;

/// <summary>
/// System(-storage) information request.
/// </summary>
public class DDISystemInformationRequest : DDIRequest
{
    public DDISystemInformationRequest( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDISystemInformation;
    }
}

/// <summary>
/// System(-storage) information response.
/// </summary>
public class DDISystemInformationResponse : DDIResponse
{
    public DDISystemInformationResponse( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDISystemInformation;
    }
}
