/*
 * Holds the connection settings of one remote AE and converts them to and from XML. GenXml builds
 * a remoteae element with one child element per setting, and LoadXml accepts every element name
 * GenXml writes, so a written element can be read back. LoadXml applies the node's attributes
 * first and then its child elements. Each name is matched case-insensitively against a list of
 * aliases, and a later match overwrites an earlier one. Names that match nothing are logged as
 * warnings and, depending on Content's flags, recorded as failures in the given validation.
 */
using System.Xml;
using ACL.Sys;
using ACL.Data;

namespace BRARETIA.IO.DDI;

/* ---------------------------------------------------------------------------
 *
 * DDI.RemoteAE inkl. xml-Methoden.
 *
 * ---------------------------------------------------------------------------
 */
public class DDIRemoteAE
{
    /// <summary>
    /// Set only by the internal constructor or by other code in this assembly; the public
    /// constructor leaves it null. This class never writes it to XML or reads it from XML.
    /// </summary>
    public DDIPrimitive Primitive { get; internal set; }
    public string       Name { get; set; }
    public string       AETitle { get; set; }
    public string       Host { get; set; }
    /// <summary>
    /// The numeric settings are unsigned, so no negative value can be stored. When unset they stay
    /// 0 and are still written to XML as 0.
    /// </summary>
    public uint         Port { get; set; }
    public string       CallingAETitle {get; set;}
    public uint         ArtimInterval { get; set;}
    public uint         DIMSEInterval {get; set;}
    public uint         PDUSize {get; set;}
    public string       ServiceContexts {get; set;}
    public string       Description { get; set; }

    public DDIRemoteAE()
    {
    }

    internal DDIRemoteAE( DDIPrimitive primitive ) =>
        Primitive = primitive;

    /// <summary>
    /// Creates a new remoteae element in xmlDoc and fills it. All settings go out as child
    /// elements, since GenXmlAttributes adds nothing. The element is returned unattached, so the
    /// caller must append it to a parent.
    /// </summary>
    public XmlNode GenXml( XmlPosDocument xmlDoc, bool verbose )
    {
        var xmlRemoteAE = xmlDoc.CreateElement( "remoteae") as XmlPosElement;

        GenXmlAttributes( xmlRemoteAE, verbose );
        GenXmlElements( xmlRemoteAE, verbose );
        return xmlRemoteAE;
    }

    private void GenXmlAttributes( XmlPosElement xmlRemoteAE, bool verbose )
    {
    }

    /// <summary>
    /// Writes the ten settings as child elements in a fixed order, and numbers go out through
    /// ToString. The early returns skip all writing when the element or its XmlPosDocument owner is
    /// missing, because every GenElement call needs doc.
    /// </summary>
    private void GenXmlElements( XmlPosElement xmlRemoteAE, bool verbose )
    {
        if ( xmlRemoteAE == null ) return;
        if ( xmlRemoteAE.OwnerDocument is not XmlPosDocument doc ) return;
        Content.GenElement( doc, xmlRemoteAE, "name", Name );
        Content.GenElement( doc, xmlRemoteAE, "aetitle", AETitle );
        Content.GenElement( doc, xmlRemoteAE, "host", Host );
        Content.GenElement( doc, xmlRemoteAE, "port", Port.ToString() );
        Content.GenElement( doc, xmlRemoteAE, "callingaetitle", CallingAETitle );
        Content.GenElement( doc, xmlRemoteAE, "artiminterval", ArtimInterval.ToString() );
        Content.GenElement( doc, xmlRemoteAE, "dimseinterval", DIMSEInterval.ToString() );
        Content.GenElement( doc, xmlRemoteAE, "pdusize", PDUSize.ToString() );
        Content.GenElement( doc, xmlRemoteAE, "servicecontexts", ServiceContexts );
        Content.GenElement( doc, xmlRemoteAE, "description", Description );
    }

    /// <summary>
    /// Loads into a fresh Validation and returns it, so a caller can check for failures without
    /// supplying a validation of its own.
    /// </summary>
    public IValidation LoadXml( XmlNode xmlRemoteAE )
    {
        var validation = new Validation();

        LoadXml( xmlRemoteAE, validation );
        return validation;
    }

    /// <summary>
    /// Attributes are applied before child elements, so when both name the same setting the element
    /// wins: &lt;remoteae port="1000"&gt;&lt;port&gt;2000&lt;/port&gt;&lt;/remoteae&gt; ends with
    /// Port 2000. A null validation is allowed; unknown names are then only logged.
    /// </summary>
    public void LoadXml( XmlNode node, IValidation validation )
    {
        if ( node == null ) return;
        foreach ( XmlAttribute xmlAttribute in node.Attributes )
        {
            if ( !LoadXmlAttributes( xmlAttribute.Name, xmlAttribute.Value, validation ) )
            {
                // The message starts with a dot so that, prefixed with the type's full name, it
                // reads e.g. BRARETIA.IO.DDI.DDIRemoteAE.loadxml() unknown attribute 'foo'. The
                // warning log gets the message without that prefix.
                var msg = ".loadxml() unknown attribute '" + xmlAttribute.Name + "'";
                BRARETIA.IO.Log.Log.Warning( msg );
                if ( Content.UnknownAttributeIsLoadError && validation != null )
                {
                    validation.Fail( this, GetType().FullName + msg );
                }
            }
        }

        foreach ( XmlNode xmlNode in node.ChildNodes )
        {
            if ( !LoadXmlElements( xmlNode.Name, xmlNode, validation ) )
            {
                var msg = ".loadxml() unknown element '" + xmlNode.Name + "'";
                BRARETIA.IO.Log.Log.Warning( msg );
                if ( Content.UnknownElementIsLoadError && validation != null )
                {
                    validation.Fail( this, GetType().FullName + msg );
                }
            }
        }
    }

    /// <summary>
    /// Returns true when name is a known alias and its value was stored. The name is lowered before
    /// matching, so PORT and Port both reach the port case, and a null name matches nothing. If
    /// parsing a value throws, the exception is logged as critical and false is returned, so
    /// LoadXml also reports that attribute as unknown.
    /// </summary>
    private bool LoadXmlAttributes
        (
            string          name,
            string          val,
            IValidation     validation
        )
    {
        try
        {
            switch ( name?.ToLower() )
            {
                case "name": case "n":
                    Name = val;
                    return true;
                case "ae": case "aet": case "aetitle":
                    AETitle = val;
                    return true;
                case "host": case "h":
                    Host = val;
                    return true;
                case "port": case "p":
                    Port = Content.LoadUInt( val );
                    return true;
                case "caet": case "callingaet": case "callingaetitle":
                    CallingAETitle = val;
                    return true;
                case "ai": case "ainterval": case "artim": case "artiminterval":
                    ArtimInterval = Content.LoadUInt( val );
                    return true;
                case "di": case "dinterval": case "dimse": case "dimseinterval":
                    DIMSEInterval = Content.LoadUInt( val );
                    return true;
                case "pdu": case "pdusize": case "psize":
                    PDUSize = Content.LoadUInt( val );
                    return true;
                case "sc": case "servicecontext": case "servicecontexts":
                    ServiceContexts = val;
                    return true;
                case "descr": case "description": case "d":
                    Description = val;
                    return true;
            }
        }
        catch ( System.Exception e )
        {
            BRARETIA.IO.Log.Log.Critical( "LoadXmlAttributes", e );
        }

        return false;
    }

    /// <summary>
    /// Uses the same aliases as the attribute reader but takes the element's InnerText. It also
    /// accepts #comment, so XML comments inside the element are not reported as unknown. Because
    /// the method is virtual, a subclass can accept more names; returning false makes LoadXml treat
    /// the node as unknown.
    /// </summary>
    protected virtual bool LoadXmlElements
        (
            string          name,
            XmlNode         element,
            IValidation     validation
        )
    {
        if ( element == null ) return false;
        switch ( name?.ToLower() )
        {
            case "name": case "n":
                Name = element.InnerText;
                return true;
            case "ae": case "aet": case "aetitle":
                AETitle = element.InnerText;
                return true;
            case "host": case "h":
                Host = element.InnerText;
                return true;
            case "port": case "p":
                Port = Content.LoadUInt( element.InnerText );
                return true;
            case "caet": case "callingaet": case "callingaetitle":
                CallingAETitle = element.InnerText;
                return true;
            case "ai": case "ainterval": case "artim": case "artiminterval":
                ArtimInterval = Content.LoadUInt( element.InnerText );
                return true;
            case "di": case "dinterval": case "dimse": case "dimseinterval":
                DIMSEInterval = Content.LoadUInt( element.InnerText );
                return true;
            case "pdu": case "pdusize": case "psize":
                PDUSize = Content.LoadUInt( element.InnerText );
                return true;
            case "sc": case "servicecontext": case "servicecontexts":
                ServiceContexts = element.InnerText;
                return true;
            case "descr": case "description": case "d":
                Description = element.InnerText;
                return true;
            case "#comment":
                return true;
        }

        return false;
    }

    /// <summary>
    /// A null Name yields just the prefix, "remoteae: ".
    /// </summary>
    public override string ToString()
    {
        return "remoteae: " + Name;
    }
}
