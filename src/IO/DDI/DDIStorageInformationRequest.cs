/*
 * Defines the storage information request and response types, which differ from their bases only
 * by setting ClassName to ClassNames.DDIStorageInformation, so IsStorageInformation returns true.
 */
namespace BRARETIA.IO.DDI;

/// <summary>
/// Storage information request.
/// </summary>
public class DDIStorageInformationRequest : DDIRequest
{
    public DDIStorageInformationRequest( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDIStorageInformation;
    }
}

/// <summary>
/// Storage information response.
/// </summary>
public class DDIStorageInformationResponse : DDIResponse
{
    public DDIStorageInformationResponse( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDIStorageInformation;
    }
}
