/*
 * Pairs a request and a response class that differ from their bases only by setting ClassName to
 * ClassNames.DDISyslogStorage, which makes IsSyslogStorage true.
 */
namespace BRARETIA.IO.DDI;

/// <summary>
/// Protocoll(-storage) request.
/// </summary>
public class DDISyslogStorageRequest : DDIRequest
{
    public DDISyslogStorageRequest( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDISyslogStorage;
    }
}

/// <summary>
/// Protocoll(-storage) response.
/// </summary>
public class DDISyslogStorageResponse : DDIResponse
{
    public DDISyslogStorageResponse( Content content )
    :
    base( content )
    {
        ClassName = ClassNames.DDISyslogStorage;
    }
}
