/*
 * Represents one task and converts it to and from a task XML element. Writing emits each field as
 * a child element, except State when it is null and each timestamp while it still holds
 * DateTime.MinValue. LoadXml accepts every element name the writer uses. Loading applies
 * attributes first and then child elements, matches each name case-insensitively against aliases,
 * and logs or records unknown names according to Content's flags. Equals and GetHashCode depend on
 * TaskUID alone.
 */
using System.Xml;
using ACL.Sys;
using ACL.Data;

namespace BRARETIA.IO.DDI;


/* ---------------------------------------------------------------------------
 *
 * DDI.Task inkl. xml-Methoden.
 *
 * ---------------------------------------------------------------------------
 */

public class DDITask
{
    /// <summary>
    /// Assignable only inside the assembly, normally through the internal constructor. This class
    /// never writes it to XML or reads it from XML.
    /// </summary>
    public DDIPrimitive Primitive { get; internal set; }
    public string       TaskUID  { get; set; }
    public string       ClassName  { get; set; }
    public decimal      Priority  { get; set; }
    public string       Description  { get; set; }
    /// <summary>
    /// Holds one of the shared TaskStates instances or null. It is null both when nothing was
    /// loaded and when the loaded text matched no state.
    /// </summary>
    public TaskStates   State  { get; set; }
    public uint         RetryCount  { get; set; }
    public uint         RetryTimeout  { get; set; }
    public uint         MaxNumRetries  { get; set; }
    public string       StudyUID  { get; set; }
    public string       SeriesUID  { get; set; }
    public string       LastError  { get; set; }
    /// <summary>
    /// DateTime.MinValue marks an unset time, and GenXmlElements leaves out a timestamp that still
    /// has this value.
    /// </summary>
    public DateTime     StartTimeStamp {get; set;} = DateTime.MinValue;
    public DateTime     EndTimeStamp {get; set;} = DateTime.MinValue;

    public DDITask()
    {
    }

    internal DDITask( DDIPrimitive primitive ) =>
        Primitive = primitive;

    /// <summary>
    /// Creates an unattached task element in xmlDoc and fills it with child elements only, since
    /// GenXmlAttributes adds nothing. The caller appends the result where it belongs.
    /// </summary>
    public XmlNode GenXml( XmlPosDocument xmlDoc, bool verbose )
    {
        var xmlTask = xmlDoc.CreateElement( "task") as XmlPosElement;

        GenXmlAttributes( xmlTask, verbose );
        GenXmlElements( xmlTask, verbose );
        return xmlTask;
    }

    private void GenXmlAttributes( XmlPosElement xmlTask, bool verbose )
    {
    }

    private void GenXmlElements( XmlPosElement xmlTask, bool verbose )
    {
        if ( xmlTask == null ) return;
        if ( xmlTask.OwnerDocument is not XmlPosDocument doc ) return;
        Content.GenElement( doc, xmlTask, "taskuid", TaskUID );
        Content.GenElement( doc, xmlTask, "classname", ClassName );
        // Formatted with exactly one digit after the separator, so a priority of 3 is written as
        // 3.0, using the current culture's separator.
        Content.GenElement( doc, xmlTask, "priority", Priority.ToString("0.0") );
        Content.GenElement( doc, xmlTask, "description", Description );
        // The code, not the Name, is written. TaskStates.Get looks up codes as well as names, so
        // the code maps back to the same instance on load.
        if ( State != null )
        {
            Content.GenElement( doc, xmlTask, "state", State.Code );
        }
        Content.GenElement( doc, xmlTask, "retrycount", RetryCount.ToString() );
        Content.GenElement( doc, xmlTask, "retrytimeout", RetryTimeout.ToString() );
        Content.GenElement( doc, xmlTask, "maxnumretries", MaxNumRetries.ToString() );
        Content.GenElement( doc, xmlTask, "studyuid", StudyUID );
        Content.GenElement( doc, xmlTask, "seriesuid", SeriesUID );
        Content.GenElement( doc, xmlTask, "lasterror", LastError );
        // Written as day.month.year followed by 24-hour time with seconds.
        if ( StartTimeStamp != DateTime.MinValue )
        {
            Content.GenElement( doc, xmlTask, "starttimestamp", StartTimeStamp.ToString("dd.MM.yyyy HH:mm:ss" ));
        }
        if ( EndTimeStamp != DateTime.MinValue )
        {
            Content.GenElement( doc, xmlTask, "endtimestamp", EndTimeStamp.ToString("dd.MM.yyyy HH:mm:ss" ));
        }
    }

    public IValidation LoadXml( XmlNode xmlTask )
    {
        var validation = new Validation();

        LoadXml( xmlTask, validation );
        return validation;
    }

    /// <summary>
    /// Attributes are read before child elements, so a child element overrides an attribute that
    /// sets the same field. With a null validation, unknown names are only logged.
    /// </summary>
    public void LoadXml( XmlNode node, IValidation validation )
    {
        if ( node == null ) return;
        foreach ( XmlAttribute xmlAttribute in node.Attributes )
        {
            if ( !LoadXmlAttributes( xmlAttribute.Name, xmlAttribute.Value, validation ) )
            {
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
    /// Returns true when the name is a known alias. An exception thrown while parsing a value is
    /// logged as critical and yields false, which LoadXml then also reports as an unknown
    /// attribute.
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
                case "uid": case "tuid": case "taskuid":
                    TaskUID = val;
                    return true;
                case "cn": case "cname": case "classname": case "c":
                    ClassName = val;
                    return true;
                case "priority": case "p":
                    Priority = Content.LoadDecimal( val );
                    return true;
                case "descr": case "description": case "d":
                    Description = val;
                    return true;
                case "state": case "s":
                    // TaskStates.Get matches names and codes ignoring case, so Created, created
                    // and CREATED all give Pending, and stoped is first mapped to stopped. Unknown
                    // text gives null, and the method still returns true.
                    State = TaskStates.Get( val );
                    return true;
                case "rc": case "retryc": case "rcount": case "retrycount":
                    RetryCount = Content.LoadUInt( val );
                    return true;
                case "rt": case "rtimeout": case "retryt": case "retrytimeout":
                    RetryTimeout = Content.LoadUInt( val );
                    return true;
                case "mnr": case "mr": case "numretries": case "maxretries": case "maxnumretries":
                    MaxNumRetries = Content.LoadUInt( val );
                    return true;
                case "study": case "studyuid":
                    StudyUID = val;
                    return true;
                case "seriesuid": case "series":
                    SeriesUID = val;
                    return true;
                case "le": case "error": case "lasterror": case "lerror":
                    LastError = val;
                    return true;
                case "sts": case "start": case "starttime": case "startdatetime": case "starttimestamp":
                    StartTimeStamp = Content.LoadDateTime( val );
                    return true;
                case "ets": case "end": case "endtime": case "enddatetime": case "endtimestamp":
                    EndTimeStamp = Content.LoadDateTime( val );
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
    /// Uses the same aliases as the attribute reader but takes InnerText, and accepts #comment so
    /// XML comments are not reported as unknown. Unlike LoadXmlAttributes there is no catch here,
    /// so any exception thrown by a Content.Load call reaches the caller of LoadXml.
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
            case "uid": case "tuid": case "taskuid":
                TaskUID = element.InnerText;
                return true;
            case "cn": case "cname": case "classname": case "c":
                ClassName = element.InnerText;
                return true;
            case "priority": case "p":
                Priority = Content.LoadDecimal( element.InnerText );
                return true;
            case "descr": case "description": case "d":
                Description = element.InnerText;
                return true;
            case "state": case "s":
                State = TaskStates.Get( element.InnerText );
                return true;
            case "rc": case "retryc": case "rcount": case "retrycount":
                RetryCount = Content.LoadUInt( element.InnerText );
                return true;
            case "rt": case "rtimeout": case "retryt": case "retrytimeout":
                RetryTimeout = Content.LoadUInt( element.InnerText );
                return true;
            case "mnr": case "mr": case "numretries": case "maxretries": case "maxnumretries":
                MaxNumRetries = Content.LoadUInt( element.InnerText );
                return true;
            case "study": case "studyuid":
                StudyUID = element.InnerText;
                return true;
            case "seriesuid": case "series":
                SeriesUID = element.InnerText;
                return true;
            case "le": case "error": case "lasterror": case "lerror":
                LastError = element.InnerText;
                return true;
            case "sts": case "start": case "starttime": case "startdatetime": case "starttimestamp":
                StartTimeStamp = Content.LoadDateTime( element.InnerText );
                return true;
            case "ets": case "end": case "endtime": case "enddatetime": case "endtimestamp":
                EndTimeStamp = Content.LoadDateTime( element.InnerText );
                return true;
            case "#comment":
                return true;
        }

        return false;
    }

    public override string ToString()
    {
        return "task: " + TaskUID;
    }

    /// <summary>
    /// Equals
    /// </summary>
    public override bool Equals( object obj )
    {
        // Two tasks are equal when their TaskUIDs match ordinally, case included, and all other
        // fields are ignored. Two tasks whose TaskUID is null count as equal.
        var objTask = obj as BRARETIA.IO.DDI.DDITask;
        if ( objTask == null ) return false;
        return string.Equals( objTask.TaskUID, TaskUID, StringComparison.Ordinal );
    }

    public override int GetHashCode()
    {
        // Consistent with Equals: tasks with a null or empty TaskUID all hash to 0, and the rest
        // use the string's own hash.
        if ( !string.IsNullOrEmpty( TaskUID ) )
        {
            return TaskUID.GetHashCode();
        }
        return 0;
    }
}
