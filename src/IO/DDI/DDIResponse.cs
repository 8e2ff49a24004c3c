/*
 * Extends Response with an optional DDI primitive carried as a child element, just as DDIRequest
 * does for requests. Derived response classes set ClassName in their constructors, and the Is
 * properties compare it with the ClassNames constants. Loading turns a known primitive element
 * into the matching primitive type, bound to this response, which then parses itself; other names
 * go to Response. Writing emits Response's elements first and then appends the primitive's
 * element.
 */
using System.Xml;
using ACL.Sys;

using ACL.Data;

namespace BRARETIA.IO.DDI;

/* ---------------------------------------------------------------------------
 *
 * DDI.Response inkl. xml-Methoden.
 *
 * ---------------------------------------------------------------------------
 */
public class DDIResponse : Response
{
    /// <summary>
    /// Written directly by LoadXmlElements, where each new primitive is constructed with this
    /// response rather than linked through the Primitive setter.
    /// </summary>
    private DDIPrimitive _Primitive = null;

    /// <summary>
    /// These comparisons run on every read, so they follow any later change to ClassName.
    /// </summary>
    public bool IsPing                  => ClassName == ClassNames.DDIPing;
    public bool IsStorageInformation    => ClassName == ClassNames.DDIStorageInformation;
    public bool IsSyslogStorage         => ClassName == ClassNames.DDISyslogStorage;
    public bool IsTaskManagement        => ClassName == ClassNames.DDITaskManagement;
    public bool IsSystemInformation     => ClassName == ClassNames.DDISystemInformation;
    public bool IsSystemProtocol        => ClassName == ClassNames.DDISystemProtocol;
    public bool IsVerification          => ClassName == ClassNames.DDIVerification;
    public DDIPrimitive Primitive       {
                                            get
                                            {
                                                return _Primitive;
                                            }

                                            // Stores the value and sets the primitive's Response
                                            // to this object. Null clears the field and leaves the
                                            // previous primitive's Response unchanged.
                                            set
                                            {
                                                _Primitive = value;
                                                if ( _Primitive != null )
                                                {
                                                    _Primitive.Response = this;
                                                }
                                            }
                                        }

    public DDIResponse ( Content content )
    : base( content )
    {
    }

    /// <summary>
    /// Response's own elements are written before the primitive's element. If no primitive is set,
    /// the output holds only those base elements.
    /// </summary>
    protected override void GenXmlElements
                               (
                                   XmlPosElement   xmlResponse,
                                   bool            verbose
                               )
    {
        if ( xmlResponse == null ) return;
        if ( xmlResponse.OwnerDocument is not XmlPosDocument doc ) return;
        base.GenXmlElements( xmlResponse, verbose );
        if ( Primitive != null )
        {
            var xmlPrimitive = Primitive.GenXml( doc, verbose ) as XmlPosElement;
            xmlResponse.AppendChild( xmlPrimitive );
        }
    }

    /// <summary>
    /// A recognised name discards any primitive loaded earlier for this response, so only the last
    /// primitive element in the XML survives. The primitive reads its own attributes and children
    /// into the shared validation. Names listed here take precedence over whatever Response might
    /// handle. Unmatched or null names go to base.LoadXmlElements, while a null element returns
    /// false directly.
    /// </summary>
    protected override bool LoadXmlElements
                                (
                                    string          name,
                                    XmlNode         element,
                                    IValidation     validation
                                )
    {
        if (element == null ) return false;
        switch ( name?.ToLower()  )
        {
            case "data": case "d":
                _Primitive = new DDIData( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "find": case "f":
                _Primitive = new DDIFind( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "store": case "s":
                _Primitive = new DDIStore( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "ge": case "get":
                _Primitive = new DDIGet( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "se": case "set":
                _Primitive = new DDISet( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "od": case "outdate":
                _Primitive = new DDIOutdate( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "de": case "delete":
                _Primitive = new DDIDelete( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "re": case "remove":
                _Primitive = new DDIRemove( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "ex": case "export":
                _Primitive = new DDIExport( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "send": case "sn":
                _Primitive = new DDISend( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "rs": case "restore":
                _Primitive = new DDIRestore( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "copy": case "cp":
                _Primitive = new DDICopy( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "up": case "update":
                _Primitive = new DDIUpdate( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "move": case "mv":
                _Primitive = new DDIMove( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "state": case "st":
                _Primitive = new DDIState( this );
                _Primitive.LoadXml( element, validation );
                return true;

            case "ac": case "action":
                _Primitive = new DDIAction( this );
                _Primitive.LoadXml( element, validation );
                return true;
        }

        return base.LoadXmlElements( name, element, validation );
    }
}
