/*
 * Turns a header XML tree into a graph of typed objects: a header, its interface description, the
 * providers and originators with their persons and organizations, addresses and local headers.
 * Every class here that defines LoadXml walks the node's attributes first and then its child
 * nodes. It hands each one to a private or overridable LoadXmlAttributes or LoadXmlElements, which
 * creates the matching child object, lets it load itself recursively, and returns whether the name
 * was recognised. Unrecognised names are only logged as warnings, and they are recorded on the
 * validation object when the matching Ehd flag is set and a validation object was passed. The
 * *CDTyp, *IdTyp, *NMTyp and version classes pin fixed attribute values and report mismatches
 * under a separate Ehd flag.
 */
using System.Collections.Generic;
using System.Xml;

namespace BRARETIA.IO.XDT
{
    /// <summary>
    /// Root of the header tree; its properties stay null, or its lists empty, until LoadXml sees
    /// the matching child element.
    /// </summary>
    public class HeaderTyp
    {
        /// <summary>
        /// Single-valued child: a second id element replaces the object built from the first, so
        /// the last occurrence wins.
        /// </summary>
        public IdTyp Id { get; private set; }
        public IdTyp SetId { get; private set; }
        public VersionNBRTyp VersionNBR { get; private set; }
        public DocumentTypeCDTyp DocumentTypeCd { get; private set; }
        public VZeitraumTyp ServiceTimeRange { get; private set; }
        public VDateTyp Origination { get; private set; }
        /// <summary>
        /// Initialised eagerly so callers never see null; it receives one entry per originator
        /// element, in document order.
        /// </summary>
        public List<OriginatorTyp> OriginatorList { get; private set; } = new List<OriginatorTyp>();
        public List<ProviderTyp> ProviderList { get; private set; } = new List<ProviderTyp>();
        public InterfaceTyp Interface { get; private set; }
        public List<LocalHeaderTyp> LocalHeaderList { get; private set; } = new List<LocalHeaderTyp>();

        public HeaderTyp() { }

        /// <summary>
        /// A null node returns at once and leaves every property at its default. Unknown content
        /// never throws here, so a partly unknown document still loads whatever parts are
        /// recognised.
        /// </summary>
        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                // LocalName is matched, so a namespace prefix on the attribute does not affect
                // recognition, while the warning quotes the full prefixed Name.
                if (!LoadXmlAttributes( attribute.LocalName, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    // The failure is recorded only when both hold: the global flag is set and the
                    // caller supplied a validation object; otherwise the log entry is the only
                    // trace.
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            // ChildNodes holds every node kind (elements, comments, text), so each kind must be
            // accepted by LoadXmlElements or it produces an unknown-element warning.
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        /// <summary>
        /// No attribute is accepted on the header element, so any attribute there goes down the
        /// unknown-attribute path in LoadXml.
        /// </summary>
        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            // With a null node nothing is built, and the caller treats the name as unknown.
            if (element == null) { return false; }
            // Matching is case-insensitive: for example "Service_TMR" lowercases to "service_tmr"
            // and takes that branch. A null name switches on null and lands in default.
            switch (name?.ToLower())
            {
                case "id":
                    // A fresh object is created before loading, so a repeated element never merges
                    // into the earlier one.
                    this.Id = new IdTyp();
                    Id.LoadXml( element, validation );
                    return true;
                case "set_id":
                    this.SetId = new IdTyp();
                    SetId.LoadXml( element, validation );
                    return true;
                case "version_nbr":
                    this.VersionNBR = new VersionNBRTyp();
                    VersionNBR.LoadXml( element, validation );
                    return true;
                case "document_type_cd":
                    this.DocumentTypeCd = new DocumentTypeCDTyp();
                    DocumentTypeCd.LoadXml( element, validation );
                    return true;
                case "service_tmr":
                    this.ServiceTimeRange = new VZeitraumTyp();
                    ServiceTimeRange.LoadXml( element, validation );
                    return true;
                case "origination_dttm":
                    this.Origination = new VDateTyp();
                    Origination.LoadXml( element, validation );
                    return true;
                // Repeatable child: each originator element is loaded into its own object and
                // appended, never replaced.
                case "originator":
                    var originator = new OriginatorTyp();
                    originator.LoadXml( element, validation );
                    OriginatorList.Add( originator );
                    return true;
                case "provider":
                    var provider = new ProviderTyp();
                    provider.LoadXml( element, validation );
                    ProviderList.Add( provider );
                    return true;
                case "interface":
                    this.Interface = new InterfaceTyp();
                    Interface.LoadXml( element, validation );
                    return true;
                case "local_header":
                    var localHeader = new LocalHeaderTyp();
                    localHeader.LoadXml( element, validation );
                    LocalHeaderList.Add( localHeader );
                    return true;
                // Comment nodes report the name "#comment" and are accepted silently. Text or
                // other non-element nodes fall to default and are logged as unknown.
                case "#comment":
                    return true;
                // Returning false is the only way an element reaches the warning and optional
                // validation failure in LoadXml.
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Interface section of the header, loaded with the same attribute-then-children pattern; its
    /// id, name and version use subclasses that check fixed attribute values.
    /// </summary>
    public class InterfaceTyp
    {
        /// <summary>
        /// Typed as InterfaceIdTyp rather than IdTyp, so the stricter v check and the fixed RT
        /// apply to this id.
        /// </summary>
        public InterfaceIdTyp Id { get; private set; }
        public InterfaceNMTyp Name { get; private set; }
        public InterfaceVersionTyp Version { get; private set; }
        public List<OriginatorTyp> OriginatorList { get; private set; } = new List<OriginatorTyp>();
        public DescriptionTyp Description { get; private set; }
        public List<LocalHeaderTyp> LocalHeaderList { get; private set; } = new List<LocalHeaderTyp>();

        public InterfaceTyp() { }

        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.LocalName, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            switch (name?.ToLower())
            {
                case "id":
                    this.Id = new InterfaceIdTyp();
                    Id.LoadXml( element, validation );
                    return true;
                // The element name contains a dot and is matched literally after lowercasing, so
                // "Interface.NM" is also accepted.
                case "interface.nm":
                    this.Name = new InterfaceNMTyp();
                    Name.LoadXml( element, validation );
                    return true;
                // The version element goes to InterfaceVersionTyp, which accepts only a short list
                // of v values.
                case "version":
                    this.Version = new InterfaceVersionTyp();
                    Version.LoadXml( element, validation );
                    return true;
                case "originator":
                    var originator = new OriginatorTyp();
                    originator.LoadXml( element, validation );
                    OriginatorList.Add( originator );
                    return true;
                case "description":
                    this.Description = new DescriptionTyp();
                    Description.LoadXml( element, validation );
                    return true;
                case "local_header":
                    var localHeader = new LocalHeaderTyp();
                    localHeader.LoadXml( element, validation );
                    LocalHeaderList.Add( localHeader );
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// IdTyp variant for the interface id: RT is fixed and a v attribute must equal one exact text.
    /// </summary>
    public class InterfaceIdTyp : IdTyp
    {
        /// <summary>
        /// Reads of RT on this type return this constant whatever rt value the XML carried.
        /// </summary>
        public override string RT
        { get { return "1.2.276.0.76.5.109"; } }

        public InterfaceIdTyp() : base() { }

        /// <summary>
        /// Overrides the virtual hook called from IdTyp.LoadXml, so the check runs without a
        /// LoadXml of its own.
        /// </summary>
        protected override bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            switch (name?.ToLower())
            {
                case "v":
                    // Plain string equality, so case, spacing and every character must match
                    // exactly.
                    if (val == "ICD-10-GM Stammdatei")
                    {
                        return base.LoadXmlAttributes( name, val, validation );
                    }
                    else
                    {
                        // The message carries both the attribute name and the rejected value, e.g.
                        // name "v" with a different value appears verbatim in the log.
                        string msg = ( "Unbekannter Attributwert im Xml" ) + " '" + name + "'='" + val + "'";
                        BRARETIA.IO.Log.Log.Warning( msg );
                        // This uses a separate flag from the unknown-attribute flag, so a wrong
                        // value of a known attribute can be treated differently from an unknown
                        // attribute.
                        if (Ehd.UnknownAttributeValueIsLoadError && validation != null)
                        {
                            validation.Fail( this, GetType().FullName + msg + "'", "" );
                        }
                        // Returning true marks the attribute as handled, which stops LoadXml from
                        // logging a second, unknown-attribute warning for the same value.
                        return true;
                    }
                default:
                    // Every other attribute name (ex, rt, rtv and the rest) gets the normal IdTyp
                    // handling.
                    return base.LoadXmlAttributes( name, val, validation );
            }
        }
    }

    /// <summary>
    /// String element for the interface name, with V pinned to a constant and the incoming v value
    /// checked against that same text.
    /// </summary>
    public class InterfaceNMTyp : VStringTyp
    {
        /// <summary>
        /// Reads of V on this type return this constant regardless of what was loaded.
        /// </summary>
        public override string V
        { get { return "ICD-10-GM Stammdatei"; } }

        public InterfaceNMTyp() : base() { }

        protected override bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            switch (name?.ToLower())
            {
                case "v":
                    // Only the exact constant text is handed to the base loader; any variation is
                    // reported below.
                    if (val == "ICD-10-GM Stammdatei")
                    {
                        return base.LoadXmlAttributes( name, val, validation );
                    }
                    else
                    {
                        string msg = ( "Unbekannter Attributwert im Xml" ) + " '" + name + "'='" + val + "'";
                        BRARETIA.IO.Log.Log.Warning( msg );
                        if (Ehd.UnknownAttributeValueIsLoadError && validation != null)
                        {
                            validation.Fail( this, GetType().FullName + msg + "'", "" );
                        }
                        // Handled after reporting, so the mismatch yields one warning and not two.
                        return true;
                    }
                default:
                    return base.LoadXmlAttributes( name, val, validation );
            }

        }
    }

    /// <summary>
    /// String element for the interface version; unlike the name, V is not pinned, only the
    /// accepted v values are limited.
    /// </summary>
    public class InterfaceVersionTyp : VStringTyp
    {
        public InterfaceVersionTyp() : base() { }

        protected override bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            switch (name?.ToLower())
            {
                case "v":
                    // Exact match against three values: "1.3" goes on to the base loader, while
                    // "1.5" or "1.4 " with a trailing space is reported as an unknown value.
                    if (val == "1.2" || val == "1.3" || val == "1.4")
                    {
                        return base.LoadXmlAttributes( name, val, validation );
                    }
                    else
                    {
                        string msg = ( "Unbekannter Attributwert im Xml" ) + " '" + name + "'='" + val + "'";
                        BRARETIA.IO.Log.Log.Warning( msg );
                        if (Ehd.UnknownAttributeValueIsLoadError && validation != null)
                        {
                            validation.Fail( this, GetType().FullName + msg + "'", "" );
                        }
                        // The rejected value is not passed to the base loader, so it is not stored
                        // through this path.
                        return true;
                    }
                default:
                    return base.LoadXmlAttributes( name, val, validation );
            }

        }
    }

    /// <summary>
    /// Free description with a value and a link, both taken from attributes; the element's content
    /// is not read.
    /// </summary>
    public class DescriptionTyp
    {
        public string V { get; private set; }
        public string URL { get; private set; }

        public DescriptionTyp() { }

        /// <summary>
        /// Same walk as the other LoadXml methods; because only comment children are accepted, text
        /// inside the description element is logged as an unknown element.
        /// </summary>
        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.LocalName, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        /// <summary>
        /// Stores the v and url attributes as raw strings, with no format check on the link.
        /// </summary>
        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            try
            {
                // Case-insensitive, so "URL", "Url" and "url" all fill the same property.
                switch (name?.ToLower())
                {
                    case "v":
                        V = val;
                        return true;
                    case "url":
                        URL = val;
                        return true;
                }
            }
            catch (System.Exception ex)
            {
                // An exception is logged as critical and control falls through to return false, so
                // the attribute is also reported as unknown.
                BRARETIA.IO.Log.Log.Critical( "LoadXmlAttributes", ex );
            }
            // Reached for every attribute name other than v and url.
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            // Only comment children are tolerated; any element or text child returns false.
            if ((name?.ToLower()) == "#comment")
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// A participating provider; it holds the same shape of data as OriginatorTyp, and its type
    /// code is read from the provider.type_cd element.
    /// </summary>
    public class ProviderTyp
    {
        /// <summary>
        /// Loaded as ProviderTypeCDTyp, so its s attribute must carry that type's fixed value.
        /// </summary>
        public ProviderTypeCDTyp Typ { get; private set; }
        public FunctionCDTyp FunctionCD { get; private set; }
        /// <summary>
        /// Same time-range type as the header's service range; a repeated participation_tmr element
        /// replaces the earlier one.
        /// </summary>
        public VZeitraumTyp Participation { get; private set; }
        /// <summary>
        /// Persons and organizations are kept in separate lists in document order, so their
        /// relative order is not preserved.
        /// </summary>
        public List<PersonTyp> PersonList { get; private set; } = new List<PersonTyp>();
        public List<OrganizationTyp> OrganizationList { get; private set; } = new List<OrganizationTyp>();
        public List<LocalHeaderTyp> LocalHeaderList { get; private set; } = new List<LocalHeaderTyp>();

        public ProviderTyp() { }

        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.LocalName, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            // Lowercased name lookup; "Provider.Type_CD" matches the first case.
            switch (name?.ToLower())
            {
                case "provider.type_cd":
                    this.Typ = new ProviderTypeCDTyp();
                    Typ.LoadXml( element, validation );
                    return true;
                case "function_cd":
                    this.FunctionCD = new FunctionCDTyp();
                    FunctionCD.LoadXml( element, validation );
                    return true;
                case "participation_tmr":
                    this.Participation = new VZeitraumTyp();
                    Participation.LoadXml( element, validation );
                    return true;
                case "person":
                    var person = new PersonTyp();
                    person.LoadXml( element, validation );
                    PersonList.Add( person );
                    return true;
                case "organization":
                    var organization = new OrganizationTyp();
                    organization.LoadXml( element, validation );
                    OrganizationList.Add( organization );
                    return true;
                case "local_header":
                    var localHeader = new LocalHeaderTyp();
                    localHeader.LoadXml( element, validation );
                    LocalHeaderList.Add( localHeader );
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Code element for the provider type: S is fixed and an incoming s attribute must equal it.
    /// </summary>
    public class ProviderTypeCDTyp : VSStringTyp
    {
        /// <summary>
        /// Reads of S on this type always give this constant, even when the XML carried another
        /// value.
        /// </summary>
        public override string S { get { return "1.2.276.0.76.5.104"; } }

        public ProviderTypeCDTyp() : base() { }

        protected override bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            switch (name?.ToLower())
            {
                case "s":
                    // Exact comparison with the same constant the S getter returns; anything else
                    // is reported.
                    if (val == "1.2.276.0.76.5.104")
                    {
                        return base.LoadXmlAttributes( name, val, validation );
                    }
                    else
                    {
                        string msg = ( "Unbekannter Attributwert im Xml" ) + " '" + name + "'='" + val + "'";
                        BRARETIA.IO.Log.Log.Warning( msg );
                        if (Ehd.UnknownAttributeValueIsLoadError && validation != null)
                        {
                            validation.Fail( this, GetType().FullName + msg + "'", "" );
                        }
                        // A mismatched s counts as handled, so LoadXml does not add an
                        // unknown-attribute warning.
                        return true;
                    }
                default:
                    return base.LoadXmlAttributes( name, val, validation );
            }
        }
    }

    /// <summary>
    /// Originator entry, referenced from both the header and the interface section; it mirrors
    /// ProviderTyp except for its type-code element and type.
    /// </summary>
    public class OriginatorTyp
    {
        /// <summary>
        /// Typed as OriginatorTypeCDTyp, whose fixed S differs from the provider's.
        /// </summary>
        public OriginatorTypeCDTyp Typ { get; private set; }
        public FunctionCDTyp FunctionCD { get; private set; }
        public VZeitraumTyp Participation { get; private set; }
        public List<PersonTyp> PersonList { get; private set; } = new List<PersonTyp>();
        public List<OrganizationTyp> OrganizationList { get; private set; } = new List<OrganizationTyp>();
        public List<LocalHeaderTyp> LocalHeaderList { get; private set; } = new List<LocalHeaderTyp>();

        public OriginatorTyp() { }

        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.LocalName, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            switch (name?.ToLower())
            {
                // A provider.type_cd element here is not accepted and goes to default as unknown.
                case "originator.type_cd":
                    this.Typ = new OriginatorTypeCDTyp();
                    Typ.LoadXml( element, validation );
                    return true;
                case "function_cd":
                    this.FunctionCD = new FunctionCDTyp();
                    FunctionCD.LoadXml( element, validation );
                    return true;
                case "participation_tmr":
                    this.Participation = new VZeitraumTyp();
                    Participation.LoadXml( element, validation );
                    return true;
                case "person":
                    var person = new PersonTyp();
                    person.LoadXml( element, validation );
                    PersonList.Add( person );
                    return true;
                case "organization":
                    var organization = new OrganizationTyp();
                    organization.LoadXml( element, validation );
                    OrganizationList.Add( organization );
                    return true;
                case "local_header":
                    var localHeader = new LocalHeaderTyp();
                    localHeader.LoadXml( element, validation );
                    LocalHeaderList.Add( localHeader );
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Code element for the originator type, pinned to its own constant and checked the same way as
    /// the provider type code.
    /// </summary>
    public class OriginatorTypeCDTyp : VSStringTyp
    {
        public override string S { get { return "1.2.276.0.76.5.103"; } }

        public OriginatorTypeCDTyp() : base() { }

        protected override bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            switch (name?.ToLower())
            {
                case "s":
                    // Only this one value reaches the base loader; for example the provider's code
                    // is rejected here.
                    if (val == "1.2.276.0.76.5.103")
                    {
                        return base.LoadXmlAttributes( name, val, validation );
                    }
                    else
                    {
                        string msg = ( "Unbekannter Attributwert im Xml" ) + " '" + name + "'='" + val + "'";
                        BRARETIA.IO.Log.Log.Warning( msg );
                        if (Ehd.UnknownAttributeValueIsLoadError && validation != null)
                        {
                            validation.Fail( this, GetType().FullName + msg + "'", "" );
                        }
                        return true;
                    }
                default:
                    return base.LoadXmlAttributes( name, val, validation );
            }
        }
    }

    /// <summary>
    /// Function code shared by providers and originators, fixed to one S value and checked on load.
    /// </summary>
    public class FunctionCDTyp : VSStringTyp
    {
        public override string S { get { return "1.2.276.0.76.5.105"; } }

        public FunctionCDTyp() : base() { }

        protected override bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            switch (name?.ToLower())
            {
                case "s":
                    // Exact match on the s attribute; other attributes bypass this check through
                    // default.
                    if (val == "1.2.276.0.76.5.105")
                    {
                        return base.LoadXmlAttributes( name, val, validation );
                    }
                    else
                    {
                        string msg = ( "Unbekannter Attributwert im Xml" ) + " '" + name + "'='" + val + "'";
                        BRARETIA.IO.Log.Log.Warning( msg );
                        if (Ehd.UnknownAttributeValueIsLoadError && validation != null)
                        {
                            validation.Fail( this, GetType().FullName + msg + "'", "" );
                        }
                        return true;
                    }
                default:
                    return base.LoadXmlAttributes( name, val, validation );
            }
        }
    }

    /// <summary>
    /// Identifier with ex, rt and rtv attributes; subclasses override LoadXmlAttributes or RT to
    /// pin values.
    /// </summary>
    public class IdTyp
    {
        public string EX { get; private set; }
        /// <summary>
        /// Virtual so a subclass can replace the getter with a constant, as InterfaceIdTyp does.
        /// </summary>
        public virtual string RT { get; private set; }
        public string RTV { get; private set; }

        public IdTyp() { }

        /// <summary>
        /// Not virtual, but it calls the virtual LoadXmlAttributes, so a subclass's value checks
        /// run through this same loop.
        /// </summary>
        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.LocalName, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        /// <summary>
        /// Extension point: overrides run first and delegate here for names they do not check.
        /// </summary>
        protected virtual bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            try
            {
                // Each recognised attribute simply overwrites its property with the raw text; no
                // value check is made at this level.
                switch (name?.ToLower())
                {
                    case "ex":
                        EX = val;
                        return true;
                    case "rt":
                        RT = val;
                        return true;
                    case "rtv":
                        RTV = val;
                        return true;
                }
            }
            catch (System.Exception ex)
            {
                // Logged as critical and then falls through to false, so the caller also warns
                // about an unknown attribute.
                BRARETIA.IO.Log.Log.Critical( "LoadXmlAttributes", ex );
            }
            return false;
        }

        /// <summary>
        /// An id element may hold comments but no other child nodes.
        /// </summary>
        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            if ((name?.ToLower()) == "#comment")
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Document type code: only S is pinned here and no LoadXmlAttributes override exists, so an
    /// incoming s attribute gets the base handling without a comparison.
    /// </summary>
    public class DocumentTypeCDTyp : VSStringTyp
    {
        public override string S { get { return "1.2.276.0.76.5.100"; } }

        public DocumentTypeCDTyp() : base() { }
    }

    /// <summary>
    /// Holds no data: any attribute and any non-comment child is reported as unknown, so a person
    /// element only yields log entries.
    /// </summary>
    public class PersonTyp
    {
        public PersonTyp() { }

        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                // Uses Name rather than LocalName, so a prefixed attribute keeps its prefix; since
                // nothing is accepted, the outcome is the same.
                if (!LoadXmlAttributes( attribute.Name, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                // Name is used here as well; a comment node's Name is also "#comment", so comments
                // are still accepted.
                if (!LoadXmlElements( item.Name, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            if ((name?.ToLower()) == "#comment")
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Postal address made of eight optional string parts, each loaded from a child element of the
    /// same name.
    /// </summary>
    public class AddrTyp
    {
        /// <summary>
        /// Each part stays null when its element is absent; callers must test for null before use.
        /// </summary>
        public VStringTyp STR { get; private set; }
        public VStringTyp HNR { get; private set; }
        public VStringTyp POB { get; private set; }
        public VStringTyp ZIP { get; private set; }
        public VStringTyp CTY { get; private set; }
        public VStringTyp STA { get; private set; }
        public VStringTyp CNT { get; private set; }
        public VStringTyp ADL { get; private set; }

        public AddrTyp() { }

        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.Name, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            // Case-insensitive match; a repeated part, e.g. two zip elements, keeps only the last.
            switch (name?.ToLower())
            {
                case "str":
                    this.STR = new VStringTyp();
                    STR.LoadXml( element, validation );
                    return true;
                case "hnr":
                    this.HNR = new VStringTyp();
                    HNR.LoadXml( element, validation );
                    return true;
                case "pob":
                    this.POB = new VStringTyp();
                    POB.LoadXml( element, validation );
                    return true;
                case "zip":
                    this.ZIP = new VStringTyp();
                    ZIP.LoadXml( element, validation );
                    return true;
                case "cty":
                    this.CTY = new VStringTyp();
                    CTY.LoadXml( element, validation );
                    return true;
                case "sta":
                    this.STA = new VStringTyp();
                    STA.LoadXml( element, validation );
                    return true;
                case "cnt":
                    this.CNT = new VStringTyp();
                    CNT.LoadXml( element, validation );
                    return true;
                case "adl":
                    this.ADL = new VStringTyp();
                    ADL.LoadXml( element, validation );
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Organization with one id and repeatable names, addresses, telecom entries and local headers.
    /// </summary>
    public class OrganizationTyp
    {
        /// <summary>
        /// Plain IdTyp, so no fixed RT and no value check on its attributes.
        /// </summary>
        public IdTyp Id { get; private set; }
        public List<VStringTyp> NameList { get; private set; } = new List<VStringTyp>();
        public List<AddrTyp> AddrList { get; private set; } = new List<AddrTyp>();
        public List<VStringTyp> TelecomList { get; private set; } = new List<VStringTyp>();
        public List<LocalHeaderTyp> LocalHeaderList { get; private set; } = new List<LocalHeaderTyp>();

        public OrganizationTyp() { }

        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.Name, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                if (!LoadXmlElements( item.LocalName, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            switch (name?.ToLower())
            {
                case "id":
                    this.Id = new IdTyp();
                    Id.LoadXml( element, validation );
                    return true;
                // Dotted element name matched literally; each occurrence adds a name, so several
                // names are kept in order.
                case "organization.nm":
                    var nameVal = new VStringTyp();
                    nameVal.LoadXml( element, validation );
                    NameList.Add( nameVal );
                    return true;
                case "addr":
                    var addr = new AddrTyp();
                    addr.LoadXml( element, validation );
                    AddrList.Add( addr );
                    return true;
                // Telecom entries are kept as plain string elements with no format check.
                case "telecom":
                    var telecom = new VStringTyp();
                    telecom.LoadXml( element, validation );
                    TelecomList.Add( telecom );
                    return true;
                case "local_header":
                    var localHeader = new LocalHeaderTyp();
                    localHeader.LoadXml( element, validation );
                    LocalHeaderList.Add( localHeader );
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Placeholder for local header extensions: nothing is stored, and every attribute and every
    /// non-comment child is reported as unknown.
    /// </summary>
    public class LocalHeaderTyp
    {
        public LocalHeaderTyp() { }

        public void LoadXml( System.Xml.XmlNode node, ACL.Data.IValidation validation )
        {
            if (node == null) { return; }
            foreach (System.Xml.XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes( attribute.Name, attribute.Value, validation ))
                {
                    string message = "Unbekanntes Attribut im Xml '" + attribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
            foreach (System.Xml.XmlNode item in node.ChildNodes)
            {
                // Matched by full Name, so a prefixed child would keep its prefix; only "#comment"
                // is accepted either way.
                if (!LoadXmlElements( item.Name, item, validation ))
                {
                    string message = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning( message );
                    if (Ehd.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail( this, GetType().FullName + message, "" );
                    }
                }
            }
        }

        private bool LoadXmlAttributes( string name, string val, ACL.Data.IValidation validation )
        {
            return false;
        }

        private bool LoadXmlElements( string name, System.Xml.XmlNode element, ACL.Data.IValidation validation )
        {
            if (element == null) { return false; }
            // Lowercasing makes no difference for comments, whose name is already lowercase.
            if ((name?.ToLower()) == "#comment")
            {
                return true;
            }
            return false;
        }
    }
}
