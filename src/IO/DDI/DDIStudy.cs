/*
 * Models study lifecycle status data and audit log entries, and converts them to and from XML and
 * a comma-separated text form. DDISLMStatus holds a count, a date range and sizes, plus a status
 * taken from the fixed set of DDISLMStatusStatus instances. It writes only non-default values as
 * child elements and reads them back from attributes or elements under several alias names.
 * DDILogEntry writes itself as verbose or short-tag XML, or as one masked comma-separated text
 * record. LoadFromText recovers entries from mixed text: it first cuts out store and entry XML
 * blocks, then splits the rest at each date-and-level prefix.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using BRARETIA.IO.Log;

using ACL.Sys;
using ACL.Data;




namespace BRARETIA.IO.DDI
{

#region class. Status
///////////////////////////////////////////////////////////
//// class DDISLMStatus

public class DDISLMStatus
{
  ///////////////////////////////////////////////////////////
  
  // umbrella statistics
  public DDIStatistic Statistic { get; internal set; }  

  /// <summary>
  /// Null until set or loaded. A null status writes no status element, and loading an unknown
  /// status value also resets it to null.
  /// </summary>
  public DDISLMStatusStatus Status { get; set; } = null;
  /// <summary>
  /// Zero counts as unset: GenXmlElements omits the element, so a zero count and a missing element
  /// load back the same.
  /// </summary>
  public uint StudyCount { get; set; } = 0;
  /// <summary>
  /// DateTime.MinValue marks an unset date, and such a date is left out of the generated XML.
  /// </summary>
  public DateTime MinStudyDate { get; set; } = DateTime.MinValue;
  public DateTime MaxStudyDate { get; set; } = DateTime.MinValue;
  /// <summary>
  /// Both derived values are recomputed from the two dates through DDIStatistic helpers on every
  /// read; nothing is cached here.
  /// </summary>
  public TimeSpan StudyTimeSpan => DDIStatistic.GetTimeSpan( MinStudyDate , MaxStudyDate );
  public int StudyDays => DDIStatistic.GetDays( MinStudyDate, MaxStudyDate );
  /// <summary>
  /// Both sizes are 64-bit unsigned; zero is treated as unset and not written.
  /// </summary>
  public UInt64 SizeUncoded { get; set; } = 0;
  public UInt64 SizeCoded { get; set; } = 0;

  ///////////////////////////////////////////////////////////

  public DDISLMStatus() { }
  /// <summary>
  /// Ties the status to an owning statistic; the public constructor leaves Statistic null.
  /// </summary>
  internal DDISLMStatus( DDIStatistic statistic ) { Statistic = statistic;  }

  ///////////////////////////////////////////////////////////

  public XmlNode GenXml( XmlPosDocument xmlDoc ) 
      { 
      // The cast relies on CreateElement returning an XmlPosElement. The element is created but
      // not appended, so the caller attaches the returned node.
      XmlPosElement xmlSLMStatus = (XmlPosElement)xmlDoc.CreateElement("slmstatus");

      // The attribute step adds nothing, so all data ends up in child elements, whose names
      // LoadXmlElements accepts when reading back.
      GenXmlAttributes(xmlSLMStatus);
      GenXmlElements(xmlSLMStatus);

      return xmlSLMStatus; 
      }

  // no attributes
  private void GenXmlAttributes( XmlPosElement xmlSLMStatus)
      {
      }

  /// <summary>
  /// Each value is written only when it differs from its default, so the output carries just the
  /// fields that were set. Status is written by its Code, which DDISLMStatusStatus.Get resolves as
  /// its second lookup after the name.
  /// </summary>
  private void GenXmlElements( XmlPosElement xmlSLMStatus)
      {
      if (xmlSLMStatus == null ) return;

      // The owner document is needed as the factory for child elements; a missing element or owner
      // silently produces no children.
      var doc = (XmlPosDocument)xmlSLMStatus.OwnerDocument;
      if( doc == null ) return;

      // -- status --
      if ( Status != null)
      Content.GenElement( doc , xmlSLMStatus , "status" , Status.Code);

      // -- studycount --
      if ( StudyCount > 0)
      Content.GenElement( doc , xmlSLMStatus , "studycount" , StudyCount.ToString());

      // -- mindate --
      if ( MinStudyDate != DateTime.MinValue)
      Content.GenElement( doc , xmlSLMStatus , "minstudydate" , MinStudyDate.ToString( "dd.MM.yyyy HH:mm:ss"));

      // -- maxdate --
      if ( MaxStudyDate != DateTime.MinValue)
      Content.GenElement( doc , xmlSLMStatus , "maxstudydate" , MaxStudyDate.ToString( "dd.MM.yyyy HH:mm:ss"));

      // -- uncoded size --
      if ( SizeUncoded > 0)
      Content.GenElement( doc , xmlSLMStatus , "sizeuncoded" , SizeUncoded.ToString());

      // -- coded size --
      if ( SizeCoded > 0)
      Content.GenElement( doc , xmlSLMStatus , "sizecoded" , SizeCoded.ToString());
      }

  ///////////////////////////////////////////////////////////

  public IValidation LoadXml( XmlNode xmlSLMStatus ) 
      { 
      // Convenience overload: a fresh Validation collects any failures and is returned so the
      // caller can inspect them.
      IValidation val = new Validation();
      LoadXml( xmlSLMStatus , val);
      return val; 
      }

  ///////////////////////////////////////////////////////////

  public void LoadXml( XmlNode node , IValidation validation) 
      {
      // A null node leaves every property unchanged.
      if (node == null) return;

      // walk attributes
      foreach (XmlAttribute attr in node.Attributes)
          {
          // Attributes and elements share the same alias names. False means the name was not
          // recognized, or its value threw while parsing; either way it is logged as unknown. It
          // also fails validation only when Content.UnknownAttributeIsLoadError is set and a
          // validation was passed.
          bool loaded = LoadXmlAttributes( attr.Name , attr.Value, validation);
          if (!loaded) 
              {
              string msg = ".loadxml() unknown attribute '" + attr.Name + "'";
              Log.Log.Warning( msg);

              if( Content.UnknownAttributeIsLoadError && validation != null)
                  validation.Fail( this , GetType().FullName + msg,"");
              }
          }

      // walk tree elements
      foreach (XmlNode element in node.ChildNodes)
          {
          // Attributes are applied before child elements, so an element with the same meaning
          // overwrites the attribute value. XML comments are accepted silently by LoadXmlElements.
          bool loaded = LoadXmlElements( element.Name , element , validation);
          if (!loaded) 
              {
              string msg = ".loadxml() unknown element '" + element.Name + "'";
              Log.Log.Warning( msg);
              if( Content.UnknownElementIsLoadError && validation != null)
                  validation.Fail( this , GetType().FullName + msg,"");
              }
          }
      }

  ///////////////////////////////////////////////////////////

  private bool LoadXmlAttributes( string name, string val, IValidation validation) // throws Exception
      {
    try {
      // Matching is case-insensitive through ToLower. A null name matches no case and returns
      // false.
      switch( name?.ToLower() )
          {
          case "status":
          // An unrecognized status value sets Status to null, overwriting any earlier value, and
          // is reported as an unknown value. The method still returns true, so the caller does not
          // report the name as unknown as well.
          case "slmstatus":     Status = DDISLMStatusStatus.Get( val); 
                                if (Status == null)
                                    {
                                    string msg = $".loadxml() unknown attributevalue '{name}'='{val}'";
                                    Log.Log.Warning( msg);
                                    if( Content.UnknownAttributeValueIsLoadError && validation != null)
                                        validation.Fail( this , GetType().FullName + msg + "'" ,"");
                                    }
                                return true; 

          case "count": 
          // Parsing is left to the Content helpers. If one throws, the catch below logs it as
          // critical and the attribute falls through to false.
          case "studycount":    StudyCount = Content.LoadUInt( val); return true; 

          case "min":
          case "mindate":
          case "minstudydate":  MinStudyDate = Content.LoadDateTime( val); return true; 

          case "max":
          case "maxdate":
          case "maxstudydate":  MaxStudyDate = Content.LoadDateTime( val); return true; 

          case "uncoded":
          case "sizeuncoded":  SizeUncoded = Content.LoadULong( val); return true; 

          case "sizecoded":
          case "coded":  SizeCoded = Content.LoadULong( val); return true; 
          }
     } catch(Exception e) { Log.Log.Critical( "LoadXmlAttributes" , e); }

      // Reached for unmatched names and after a caught exception.
      return false;
      }

  ///////////////////////////////////////////////////////////

  protected virtual bool LoadXmlElements( string name , XmlNode element , IValidation validation) 
      {
      // Protected and virtual, so derived classes can add names; an override that calls this
      // method keeps the names handled here. Unlike the attribute path there is no try block, so
      // an exception from a Content helper propagates out of LoadXml.
      if (element == null) return false;

      switch (name?.ToLower())
          {
          case "status":
          // The element's InnerText is used, so any nested markup is flattened into one string.
          // Null handling matches the attribute path, but uses
          // Content.UnknownElementValueIsLoadError.
          case "slmstatus":     Status = DDISLMStatusStatus.Get( element.InnerText); 

                                if (Status == null)
                                    {
                                    string msg = $".loadxml() unknown elementvalue '{name}'='{element.InnerText}'";
                                    Log.Log.Warning( msg);
                                    if( Content.UnknownElementValueIsLoadError && validation != null)
                                        validation.Fail( this , GetType().FullName + msg ,"");
                                    }
                                
                                return true; 

          case "count": 
          case "studycount":    StudyCount = Content.LoadUInt( element.InnerText); return true; 

          case "min":
          case "mindate":
          case "minstudydate":  MinStudyDate = Content.LoadDateTime( element.InnerText); return true; 

          case "max":
          case "maxdate":
          case "maxstudydate":  MaxStudyDate = Content.LoadDateTime( element.InnerText); return true; 

          case "uncoded":
          case "sizeuncoded": SizeUncoded = Content.LoadULong(element.InnerText); return true; 

          case "coded":
          case "sizecoded": SizeCoded = Content.LoadULong(element.InnerText); return true; 

          // Comment nodes count as handled so that commented XML produces no warnings.
          case "#comment":  return true;
          }

      return false;
      }

  ///////////////////////////////////////////////////////////

  public override string ToString()
      {
      // Status converts through its ToString to its Name; a null status yields just "slmstatus:".
      return "slmstatus:" + Status;
      }
  }
#endregion
  


#region Status


  ///////////////////////////////////////////////////////////
  //// class DDISLMStatusStatus

  public class DDISLMStatusStatus :  IEquatable<DDISLMStatusStatus> 
  {
    /// <summary>
    /// Name is the first key tried by Get and the only field used for equality and hashing.
    /// </summary>
    public  readonly string Name;
    /// <summary>
    /// Code is what DDISLMStatus writes to XML and is the second key tried by Get. In every
    /// instance below it equals Name.
    /// </summary>
    public  readonly string Code;
    public  readonly string German ;
    public  readonly string Description;

    /// <summary>
    /// Exposes the values of the name dictionary, that is, every instance built by the private
    /// constructor, which here means the static fields below.
    /// </summary>
    public static IReadOnlyCollection<DDISLMStatusStatus> List => _ByName.Values;
    /// <summary>
    /// Both dictionaries must stay declared above the static instances. Static field initializers
    /// run in textual order, and the constructor registers into these dictionaries; declared later,
    /// they would still be null at that point.
    /// </summary>
    private static readonly Dictionary<string, DDISLMStatusStatus> _ByName 
                            = new Dictionary<string, DDISLMStatusStatus>(StringComparer.OrdinalIgnoreCase);

    private static readonly Dictionary<string, DDISLMStatusStatus> _ByCode 
                            = new Dictionary<string, DDISLMStatusStatus>(StringComparer.OrdinalIgnoreCase);


    /// <summary>
    /// Private, so only the static fields below create instances. Each one registers itself under
    /// its name and code, and a repeated key overwrites the earlier entry without an error.
    /// </summary>
    private DDISLMStatusStatus( string name , string code , string german , string description)
                               { 
                               Name = name;
                               Code = code;
                               German = german; 
                               Description = description;

                               _ByName[name] = this;
                               _ByCode[code] = this;
                               }

    /// <summary>
    /// Null, empty or whitespace input gives null. Otherwise lookup is case-insensitive, by name
    /// first and then by code, so "ready" and "READY" both return Ready; an unknown value gives
    /// null.
    /// </summary>
    public static DDISLMStatusStatus Get( string input )
        {
        if( String.IsNullOrWhiteSpace( input )) return null;

        // first try by name
        if (_ByName.TryGetValue( input , out var val)) return val; 

        // second try by code
        if (_ByCode.TryGetValue( input , out var val2)) return val2; 

        return null;
        }

    public override string ToString() => Name;

    /// <summary>
    /// Two instances are equal when their names match ignoring case, which agrees with the
    /// case-insensitive dictionaries.
    /// </summary>
    public bool Equals(DDISLMStatusStatus other)
        {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        return string.Equals( Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

    public override bool Equals(object obj) =>
        obj is DDISLMStatusStatus other && Equals(other);
    
    /// <summary>
    /// Hashes the name with the same case-insensitive comparer, so equal instances always hash
    /// alike.
    /// </summary>
    public override int GetHashCode() =>
        StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

    ///////////////////////////////////////////////////////////

    public static readonly DDISLMStatusStatus Known      = new DDISLMStatusStatus( "Known"
                                                                                 , "Known"
                                                                                 ,"bekannt"
                                                                                 , "Die Studie ist durch ihre StudyUID im System bekannt, es wurden jedoch noch keine Dokumente empfangen");
    public static readonly DDISLMStatusStatus New        = new DDISLMStatusStatus( "New"
                                                                                 , "New"
                                                                                 ,"neu"
                                                                                 , "Mindestens ein Dokument befindet sich im Empfang.");
    public static readonly DDISLMStatusStatus Updated    = new DDISLMStatusStatus( "Updated"
                                                                                 , "Updated"
                                                                                 ,"aktualisiert" 
                                                                                 , "Mindestens ein Dokument wurde verändert.");
    public static readonly DDISLMStatusStatus Received   = new DDISLMStatusStatus( "Received"
                                                                                 , "Received"
                                                                                 ,"Empfang"
                                                                                 , "Mindestens ein Dokument wurde empfangen und befindet sich im Eingangspuffer des Gateways oder im Speicher des Mediums.");
    public static readonly DDISLMStatusStatus Complete   = new DDISLMStatusStatus( "Complete"
                                                                                 , "Complete"
                                                                                 ,"komplett" 
                                                                                 , "Alle Dokumente der Studie sind vollständig empfangen und befinden sich im Mediumspeicher. Die Erkenntnis über die Vollständigkeit kommt aus verschiedenen Kriterien (siehe unten).");
    public static readonly DDISLMStatusStatus Processing = new DDISLMStatusStatus( "Processing"
                                                                                 , "Processing"
                                                                                 ,"Nachbearbeitung"
                                                                                 , "Die Nachbearbeitung der Studie ist gestartet. Diese umfasst alle Aktionen, die die für die erste Stufe des ILM konfiguriert wurden (siehe unten).");
    public static readonly DDISLMStatusStatus Ready      = new DDISLMStatusStatus( "Ready"
                                                                                 , "Ready"
                                                                                 ,"verfügbar"
                                                                                 , "Die Nachbearbeitung ist abgeschlossen, die Daten sind bereit dazu aus dem System abgerufen zu werden.");
    public static readonly DDISLMStatusStatus Validating = new DDISLMStatusStatus( "Validating"
                                                                                 , "Validating"
                                                                                 ,"validierend"
                                                                                 , "Befund wird importiert.");
    public static readonly DDISLMStatusStatus Validated  = new DDISLMStatusStatus( "Validated"
                                                                                 , "Validated"
                                                                                 ,"validiert" 
                                                                                 , "Die zweite Stufe des ILM wird aktiviert. Dieser Zustand kennzeichnet die Studie als \"zur Verwendung bereit\"..");
    public static readonly DDISLMStatusStatus Used       = new DDISLMStatusStatus( "Used"
                                                                                 ,  "Used"
                                                                                 ,"verwendet"
                                                                                 , "Die dritte Stufe des ILM wird aktiviert. Dieser Zustand kennzeichnet die Studie als \"verwendet\", z.B. als befundet.");
    public static readonly DDISLMStatusStatus Treated    = new DDISLMStatusStatus( "Treated"
                                                                                 , "Treated"
                                                                                 ,"behandelt"
                                                                                 , "Diese vierte Stufe des ILM kennzeichnet die Studie mit einem Zustand, in dem der Patient behandelt wurde. Dies kann z.B. dann der Fall sein, wenn dieser entlassen wurde.");
    public static readonly DDISLMStatusStatus Archived   = new DDISLMStatusStatus( "Archived"
                                                                                 , "Archived"
                                                                                 ,"archiviert"
                                                                                 , "Die Dokumente der Studie sind nur noch auf einem Langzeitarchivmedium vorhanden. Der Zeitraum bis zu diesem Zustand ist die fünfte und letzte Stufe des ILM.");
    public static readonly DDISLMStatusStatus Purged     = new DDISLMStatusStatus( "Purged"
                                                                                 , "Purged"
                                                                                 ,"aufgeräumt"
                                                                                 , "In diesem Zustand des ILM haben die Studien ihre nicht mehr benötigten Dokumente vom Kurzzeitspeicher gelöscht. Nur auf dem Langzeitspeicher sind sie noch verfügbar.");
    public static readonly DDISLMStatusStatus Outdated   = new DDISLMStatusStatus( "Outdated"
                                                                                 , "Outdated"
                                                                                 ,"abgelaufen"
                                                                                 , "In diesem Zustand des ILM haben alle Dokumente der Serie ihre Lebensalter erreicht (z.B. die Aufbewahrungsfrist)");
    public static readonly DDISLMStatusStatus Deleted    = new DDISLMStatusStatus( "Deleted"
                                                                                 , "Deleted"
                                                                                 ,"Gelöscht"
                                                                                 , "Die Daten wurden aus dem System gelöscht und die Archivmedien wurden vernichtet.");
    public static readonly DDISLMStatusStatus Missing    = new DDISLMStatusStatus( "Missing"
                                                                                 , "Missing"
                                                                                 ,"vermisst"
                                                                                 , "Mindestens ein Dokument der Studie wird vermisst und kann nicht abgerufen werden.");
    public static readonly DDISLMStatusStatus Suspended  = new DDISLMStatusStatus( "Suspended"
                                                                                 , "Suspended"
                                                                                 ,"suspendiert"
                                                                                 , "Die Studie oder ein Teil davon wurde für ungültig erklärt und darf nicht weiter verwendet werden.");
    public static readonly DDISLMStatusStatus Failed     = new DDISLMStatusStatus( "Failed"
                                                                                 , "Failed"
                                                                                 ,"fehlgeschlagen"
                                                                                 , "???");
  }
#endregion

#region class. LogEntry
///////////////////////////////////////////////////////////
//// class DDILogEntry

public class DDILogEntry
{
  ///////////////////////////////////////////////////////////

  private const string _Mask = "&*;"; 
  /// <summary>
  /// A fixed format with no comma or hyphen, so a date can sit in a comma-separated record and be
  /// joined into DateRange with '-'.
  /// </summary>
  private const string DateFormat = "dd.MM.yyyy HH:mm:ss"; 

  ///////////////////////////////////////////////////////////

  public DDIPrimitive Primitive { get; internal set; }

  /// <summary>
  /// Builds a single formatted date or "first-second" from Date and Date2, and null when neither is
  /// set. When only Date2 is set it is returned alone, and parsing that back through the setter
  /// assigns it to Date.
  /// </summary>
  public string DateRange 
      { get
        {
        string result = null;
        if( Date == DateTime.MinValue && Date2 == DateTime.MinValue) result = null;
        else
          {
          if( Date != DateTime.MinValue && Date2 == DateTime.MinValue) result = Date.ToString( DateFormat);
          else
              {
              if( Date2 != DateTime.MinValue && Date == DateTime.MinValue) result = Date2.ToString( DateFormat);
              else
                  {
                  if( Date != DateTime.MinValue && Date2 != DateTime.MinValue) result = Date.ToString( DateFormat) + "-" + Date2.ToString( DateFormat);
                  }
              }
          }
        return result;
        } 
      // An empty or null value leaves both dates untouched. Any value is split on '-', and parts
      // beyond the second are ignored.
      private set
          {
          if (String.IsNullOrEmpty(value)) return;
          // Splitting on '-' is reliable only because DateFormat contains no hyphen.
          string [] parts = value.Split('-');

          if( parts.Length == 0) return;
          if( parts.Length == 1)  Date = Content.LoadDateTime( parts.FirstOrDefault());

          else {  Date = Content.LoadDateTime( parts.FirstOrDefault()); 
                  Date2 = Content.LoadDateTime( parts[1]);
                }
          }
      }

  public string Sender { get; set; }
  /// <summary>
  /// DateTime.MinValue on either date means unset.
  /// </summary>
  public DateTime Date { get; set; } = DateTime.MinValue;
  public DateTime Date2 { get; set; } = DateTime.MinValue;
  /// <summary>
  /// Level and Destination are compared with null throughout, so null means absent and their
  /// elements are skipped.
  /// </summary>
  public AuditLevels Level { get; set; }
  public AuditDestinations Destination { get; set; }
  public string Message { get; set; }
  public string StackTrace { get; set; }
  public string Info { get; set; }

  ///////////////////////////////////////////////////////////

  public DDILogEntry() { }
  /// <summary>
  /// Ties the entry to an owning primitive; the public constructor leaves Primitive null.
  /// </summary>
  internal DDILogEntry( DDIPrimitive primitive) { Primitive = primitive; }

  ///////////////////////////////////////////////////////////

  public string GenXml( bool verbose) 
      { 
      // A standalone document with a declaration is built only to host the element.
      XmlPosDocument xmlDoc = new XmlPosDocument();
      var xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName,null);
      xmlDoc.AppendChild( xmlDeclaration);

      XmlNode logentry = GenXml( xmlDoc , verbose);
      xmlDoc.AppendChild( logentry);

      // Only the element's OuterXml is returned, so the declaration is not part of the result.
      return logentry.OuterXml;
      }

  public XmlNode GenXml( XmlPosDocument xmlDoc , bool verbose) 
      { 
      // Verbose output uses full tag names and compact output single letters. The loader accepts
      // both spellings, so either form reads back.
      string tag = verbose ? "logentry" : "lge"; 
      XmlPosElement logentry = (XmlPosElement)xmlDoc.CreateElement( tag);

      GenXmlAttributes( logentry , verbose);
      GenXmlElements( logentry , verbose);

      return logentry; 
      }

  // no attributes
  private void GenXmlAttributes( XmlPosElement xmlLogEntry , bool verbose)
      {
      }

  private void GenXmlElements( XmlPosElement xmlLogEntry , bool verbose)
      {
      if (xmlLogEntry == null) return;

      // Unlike DDISLMStatus, the date range and the string fields are passed to Content.GenElement
      // even when null. Only Level and Destination are checked first, because their Name is read.
      var doc = (XmlPosDocument)xmlLogEntry.OwnerDocument;
      if( doc == null) return;

      // -- dateranges --
      Content.GenElement( doc , xmlLogEntry , verbose ? "date" : "d" , DateRange);

      // -- level --
      if( Level != null) Content.GenElement( doc , xmlLogEntry , verbose ?  "level" : "l" , Level.Name);

      // -- destination --
      if( Destination != null) Content.GenElement( doc , xmlLogEntry , verbose ?  "destination" : "e" , Destination.Name);

      // -- sender --
      Content.GenElement( doc , xmlLogEntry , verbose ? "sender" : "s" , Sender);

      // -- message --
      Content.GenElement( doc , xmlLogEntry , verbose ? "message" : "m" , Message);

      // -- info --
      Content.GenElement( doc , xmlLogEntry , verbose ? "info" : "i" , Info);

      // -- stacktrace --
      Content.GenElement( doc , xmlLogEntry , verbose  ? "stack" : "t" , StackTrace);
      }

  ///////////////////////////////////////////////////////////

  public void LoadXmlText( string xmltext , IValidation validation) 
      {
      // Empty or null text fails the validation when one is given and loads nothing.
      if (string.IsNullOrEmpty( xmltext))
          {
          if( validation != null) validation.Fail( this , "can not read from empty string" , "");
          return;
          }

      XmlPosDocument xmlDoc = new XmlPosDocument();
      // A parse error is logged and recorded, but loading still continues below on whatever the
      // document holds.
      try { xmlDoc.LoadXml( xmltext); }

      catch( System.Exception e) 
          { 
          if( validation != null) validation.Fail( this , "exception content.loadxml( text ): " + e , "");
          Log.Log.Critical( "exception content.loadxml( text ): " , e);
          }

      // Loading starts at the document's first child, so the text is expected to begin directly
      // with the entry element, as ReadXmlEntryFromText supplies it.
      LoadXml( xmlDoc.FirstChild);
      }

  ///////////////////////////////////////////////////////////

  public void LoadXml( XmlNode node) 
      {
      // This overload takes no validation: unknown names are only logged as warnings and never
      // fail the load.
      if (node == null) return;

      // walk attributes
      foreach (XmlAttribute attr in node.Attributes)
          {
          bool loaded = LoadXmlAttributes( attr.Name , attr.Value);
          if (!loaded)  Log.Log.Warning( ".loadxml() unknown attribute '" + attr.Name + "'");
          }

      // walk tree elements
      foreach (XmlNode element in node.ChildNodes)
          {
          bool loaded = LoadXmlElements( element.Name , element);
          if (!loaded)  Log.Log.Warning( ".loadxml() unknown element '" + element.Name + "'");
          }
     }


  ///////////////////////////////////////////////////////////

  private bool LoadXmlAttributes( string name, string val) // throws Exception
      {
    try {
      // The aliases cover both the verbose and the one-letter names written by GenXml, plus some
      // additional spellings.
      switch( name?.ToLower() )
          {
          case "dt"           :
          case "date"         :
          case "time"         :
          case "datetime"     :
          case "timestamp"    :
          // Goes through the DateRange setter, so "a-b" fills both Date and Date2.
          case "d"            : DateRange = val; 
                                return true; 

          case "al"           :
          case "level"        :
          case "alevel"       :
          case "auditlevel"   :
          case "l"            : Level = AuditLevels.Get( val); 
                                return true;

          case "dest"          :
          case "destination"   :
          case "e"             : Destination = AuditDestinations.Get( val); 
                                 return true;

          case "sender"        :
          case "source"        : 
          case "s"             : Sender = val; 
                                 return true;

          case "text"          :
          case "mes"           :
          case "txt"           :
          case "message"       :
          case "m"             : Message = val; 
                                 return true;

          case "info"           :
          case "i"            : Info = val; 
                                 return true;

          case "st"            :
          case "stack"         :
          case "trace"         :
          case "stacktrace"    :
          case "t"             : StackTrace = val;
                                 return true;

          }
     } catch(Exception e) { Log.Log.Critical( "LoadXmlAttributes" , e); }

      // Reached for unmatched names and after a caught exception, which the caller then also logs
      // as unknown.
      return false;
      }

  ///////////////////////////////////////////////////////////

  private  bool LoadXmlElements( string name , XmlNode element) 
      {
      // Element handling mirrors the attribute aliases but reads InnerText, and it has no try
      // block.
      if (element == null) return false;

      switch (name?.ToLower())
          {
          case "dt"             :
          case "date"           :
          case "time"           :
          case "datetime"       :
          case "timestamp"      :
          case "d"              : DateRange = element.InnerText; 
                                  return true; 

          case "al"             :
          case "level"          :
          case "alevel"         :
          case "auditlevel"     :
          case "l"              : Level = AuditLevels.Get( element.InnerText); 
                                 return true;

          case "dest"          :
          case "destination"   :
          case "e"             : Destination = AuditDestinations.Get( element.InnerText); 
                                 return true;

          case "sender"        :
          case "source"        : 
          case "s"             : Sender = element.InnerText; 
                                 return true;

          case "text"          :
          case "mes"           :
          case "txt"           :
          case "message"       :
          case "m"             : Message = element.InnerText; 
                                 return true;

          case "info"           :
          case "i"              : Info = element.InnerText; 
                                 return true;

          case "st"             :
          case "stack"          :
          case "trace"          :
          case "stacktrace"     :
          case "t"              : StackTrace = element.InnerText; 
                                 return true;

          // Comment nodes are accepted so they produce no warning.
          case "#comment": 
                                 return true;
          }

      return false;
      }

  ///////////////////////////////////////////////////////////
  
  public string GenText()
      {
      // The text record is the prefix with four fields followed by the body with three.
      return GenText( this);
      }

  private static string GenText( DDILogEntry entry)
      {
      string pref = GenTextPrefix( entry.Date, entry.Level, entry.Destination, entry.Sender);
      string body = GenTextBody( entry.Message, entry.Info, entry.StackTrace);

      return pref + body;
      }

  public string GenPrefix()
      {  
      return GenTextPrefix( this.Date, this.Level, this.Destination, this.Sender);
      }

  /// <summary>
  /// Only the sender is masked here. The date uses a comma-free format with the invariant culture,
  /// and the destination is written through Tools.ObjString.
  /// </summary>
  public static string GenTextPrefix( DateTime date, AuditLevels level, AuditDestinations destination, string sender)
      {
      System.Text.StringBuilder result = new StringBuilder();
      // Layout: date, level as a number, destination, sender, each followed by a comma. A null
      // destination or sender leaves its field empty but keeps the comma.
      result.Append( date.ToString( DateFormat, System.Globalization.CultureInfo.InvariantCulture));
      result.Append(",");

      result.Append( ( (int) level).ToString());
      result.Append(",");

      if( destination != null) result.Append( Tools.ObjString( destination));
      result.Append(",");

      // Commas in the sender are masked, so the reader's comma split keeps the field whole.
      if( sender != null) result.Append( MaskText( sender));
      result.Append(",");

      return result.ToString();
      }

  // replace "," by "&,;" to avoid conflicts at import
  private static string MaskText( string text)
      {
      string search = ",";
      string result = text;
      // The '*' placeholder in _Mask is replaced by the comma itself, giving the escaped form that
      // LoadFromPart's split skips over.
      string replace = _Mask.Replace( "*", search);
      result = result?.Replace( search, replace);
      return result;
      }

  /// <summary>
  /// Reverses MaskText. The callers pass parts from a split, which are never null.
  /// </summary>
  private static string DemaskText( string text)
      {
      string search = ",";
      string result = text;
      string replace = _Mask.Replace( "*", search);
      result = result.Replace( replace, search);
      return result;
      }

  public string GenTextBody()
      {
      return GenTextBody( this.Message, this.Info, this.StackTrace);
      }

  /// <summary>
  /// Writes the masked message, then an optional info block and an optional stack block, each
  /// followed by a comma, so a record always ends with three commas after the message. Example:
  /// message "x", info "a", no stack gives "x," + line break + "&gt;a" + "," + ",".
  /// </summary>
  public static string GenTextBody( string message, string info, string stacktrace)
      {
      System.Text.StringBuilder result = new StringBuilder();

      result.Append( MaskText( message));
      result.Append(",");

      // info or 'stacktrace'
      if(!string.IsNullOrEmpty( info))
          {
          result.Append( Environment.NewLine);
          // Info lines are marked with '>', which LoadFromPart uses to tell them apart from stack
          // lines.
          result.Append( GenSepText( MaskText( info), ">"));
          }
      result.Append(",");

      if(!string.IsNullOrEmpty( stacktrace))
          {
          result.Append( Environment.NewLine);
          // Stack lines are marked with '!'.
          result.Append( GenSepText( MaskText( stacktrace), "!"));
          }
      result.Append(",");

      return result.ToString();
      }
      
  /// <summary>
  /// Prefixes every line with sep. For "a" + line break + "b" and "&gt;", the result is "&gt;a" +
  /// line break + "&gt;b". Empty text or an empty separator is returned unchanged.
  /// </summary>
  private static string GenSepText( string text, string sep)
      {
      if( string.IsNullOrEmpty( text)) return text;
      if( string.IsNullOrEmpty( sep)) return text;

      // Surrounding whitespace and line breaks are trimmed first, so no empty leading or trailing
      // marker line is produced.
      text = text.Trim( '\r' , '\n' , '\t' , ' ');

      text = text.Replace( Environment.NewLine, Environment.NewLine + sep); 

      // The first line has no preceding line break, so it gets the separator here unless it
      // already starts with it.
      if(!text.StartsWith( sep, StringComparison.OrdinalIgnoreCase)) text = sep + text;

      return text;
      }

  /// <summary>
  /// A missing file gives null, whereas LoadFromText gives an empty list for empty text.
  /// </summary>
  public static List<DDILogEntry> LoadTextFromFile( string filename)
      {
      if( string.IsNullOrEmpty( filename) ||  !System.IO.File.Exists( filename)) return null;

      string result = null;

      try
          {
          // The file is read as UTF-8 in one piece.
          using (StreamReader sr = new StreamReader( filename, System.Text.Encoding.UTF8)) 
              {
              result = sr.ReadToEnd();
              sr.Close();
              }

     
          // Parsing runs inside the try, so any exception from it is logged at debug level and
          // also yields null.
          return LoadFromText( result);
          }

      catch( Exception ex)
          {
          Log.Log.Debug( ex.Message, ex);
          return null;
          }
      }

  private static DDILogEntry ReadXmlEntryFromText( ref string text, string identifer)
      {
      int start = text.IndexOf( "<" + identifer + ">",  StringComparison.OrdinalIgnoreCase);
      // The closing tag is searched from start on. It is identifer.Length + 3 characters, so end
      // then points just past it. For "lge" that is 3 + 3 = 6 characters after the index of "</lge>".
      int end = text.IndexOf( "</" + identifer + ">", Math.Max( start, 0), StringComparison.OrdinalIgnoreCase);

      if( start == -1 || end == -1) return null;
      end += identifer.Length + 3;

      // Example: for "ab<lge><m>hi</m></lge>cd", start is 2 and "</lge>" is at 16, so end becomes
      // 22, and the 20 characters "<lge><m>hi</m></lge>" are taken. Only start tags written
      // without attributes are found.
      string xmltext = text.Substring( start, end - start);

      DDILogEntry entry = new DDILogEntry();
      var val = new Validation();
      // The validation is local and discarded, so a failed load still returns an entry with
      // whatever fields were read.
      entry.LoadXmlText( xmltext , val);

      // The block is cut out of the caller's text through ref, so each call finds the next block,
      // and later passes never see it again.
      text = text.Substring( 0, start) + text.Substring( end, text.Length - end);

      return entry;
      }

  /// <summary>
  /// Same extraction as ReadXmlEntryFromText, but the block is loaded as a DDIStore.
  /// </summary>
  private static DDIStore ReadXmlStoreFromText( ref string text, string identifer)
      {
      int start = text.IndexOf( "<" + identifer + ">", StringComparison.OrdinalIgnoreCase);
      int end = text.IndexOf( "</" + identifer + ">", Math.Max( start, 0), StringComparison.OrdinalIgnoreCase);

      if( start == -1 || end == -1) return null;
      end += identifer.Length + 3;

      string xmltext = text.Substring( start, end - start);

      // The store is created without a request, only to collect the log entries it holds.
      DDIStore store = new DDIStore( (DDIRequest)null);
      var val = new Validation();
      store.LoadXmlText( xmltext , val);

      text = text.Substring( 0, start) + text.Substring( end, text.Length - end);

      return store;
      }

  public static List<DDILogEntry> LoadFromText( string text)
      {
      // Empty or null text yields an empty list, never null.
      if( string.IsNullOrEmpty( text)) return new List<DDILogEntry>();

      List<DDILogEntry> result = new List<DDILogEntry>();

      // Stores are read first, so entries nested inside a store are taken together with it and
      // removed from text before standalone entries are searched. A start tag without its
      // closing tag gives null and stays in text, so its loop stops there.
      while( text.Contains( "<store>",  StringComparison.OrdinalIgnoreCase))
          {
          DDIStore xmlstore = ReadXmlStoreFromText( ref text, "store");
          if( xmlstore == null) break;
          if( xmlstore != null && xmlstore.HasLogEntries) result.AddRange( xmlstore.LogEntryList);
          }

      // The same store extraction for the short "st" tag.
      while( text.Contains( "<st>", StringComparison.OrdinalIgnoreCase))
          {
          DDIStore xmlstore = ReadXmlStoreFromText( ref text, "st");
          if( xmlstore == null) break;
          if( xmlstore != null && xmlstore.HasLogEntries) result.AddRange( xmlstore.LogEntryList);
          }

      // Standalone entries in verbose form are taken next, then short-form "lge" entries.
      while( text.Contains( "<logentry>",  StringComparison.OrdinalIgnoreCase))
          {
          DDILogEntry entry = ReadXmlEntryFromText( ref text, "logentry");
          if( entry == null) break;
          if( entry != null) result.Add( entry);
          }

      while( text.Contains( "<lge>",  StringComparison.OrdinalIgnoreCase))
          {
          DDILogEntry entry = ReadXmlEntryFromText( ref text, "lge");
          if( entry == null) break;
          if( entry != null) result.Add( entry);
          }

      string commas = @"[,]";
      // The date may be quoted, and its one- or two-digit day, month and time parts match what the
      // exact parse in LoadFromPart accepts.
      string datepattern = @"""{0,1}(?<Date>\d{1,2}\.\d{1,2}\.\d{4} \d{1,2}\:\d{1,2}\:\d{1,2})""{0,1}";
      // The level may also be quoted, and the whole level group is optional through {0,1}, so an
      // empty level field still starts a record.
      string levelpattern = @"""{0,1}(?<Level>" + AuditLevels.RegexPattern + @"{0,1})""{0,1}";
      Regex regex = new Regex( datepattern + commas + levelpattern + commas , RegexOptions.Compiled);

      // Matching runs on the text after all XML blocks were removed, so XML and text records can
      // be mixed in one input.
      MatchCollection matchesCol = regex.Matches( text);

      // pos holds the start of the current record, with -1 meaning no record has started yet. Text
      // before the first match is never read.
      int pos = -1;

      foreach( Match m in matchesCol)
          {
          if( pos == -1)
              {
              pos = m.Index;
              }
          else
              {
              // Each record runs from one date-and-level match to the start of the next. A piece
              // that fails to parse gives null and is skipped.
              DDILogEntry e = LoadFromPart( text.Substring( pos, m.Index - pos));
              if( e != null) result.Add( e);
              pos = m.Index;
              }
          }

      // The last record runs to the end of the text.
      if( pos != -1)
          {
          DDILogEntry last = LoadFromPart( text.Substring( pos));
          if( last != null) result.Add( last);
          }

      // The result lists store entries first, then XML entries, then text records, not in their
      // order within the input.
      return result;
      }

  private static DDILogEntry LoadFromPart( string text)
      {
      // Returns null for empty input, or when parsing throws.
      if( String.IsNullOrEmpty( text)) return null;

      try
          {
          DDILogEntry result = new DDILogEntry();

          // Splits on commas not followed by ';' and not preceded by "/&", so a masked "&,;" stays
          // inside its field. "D,L,E,S,M," + line break + ">i," + line break + "!t," splits into
          // D, L, E, S, M, line break + ">i", line break + "!t" and a trailing empty part.
          string[] parts = Regex.Split( text, @"(?<!/&)[,](?!;)");

          for( int i = 0; i < parts.Length; i++)
              {
              switch( i)
                  {
                  // Date
                  case 0:
                      DateTime date = DateTime.MinValue;
                      // Inside the switch, continue moves on to the next part. The date is read in the
                      // fixed format that the regex matches, without its optional quotes and
                      // independent of the culture. An unparseable date leaves Date at
                      // DateTime.MinValue and does not stop the entry.
                      if( !DateTime.TryParseExact( parts[ i].Trim( '"'), "d.M.yyyy H:m:s", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date)) continue;
                      result.Date = date;
                      continue;


                  // Level
                  case 1: result.Level = AuditLevels.Get( parts[ i].Trim( '"'));
                      break;

                  // Destination
                  case 2:
                      // Unlike the level, the destination is looked up without trimming quotes.
                      result.Destination = AuditDestinations.Get( parts[ i]);
                      break;

                  // Sender
                  case 3:
                      // Sender and message are unmasked so escaped commas become plain commas
                      // again.
                      string sender = DemaskText( parts[ i]);
                      result.Sender = sender;
                      break;

                  // Message
                  case 4:
                      string message = DemaskText( parts[ i]);
                      result.Message = message;
                      break;
                  }
              }

          // A trailing comma and trailing line breaks are removed from the message.
          if (!string.IsNullOrEmpty( result.Message))
              {
              if( result.Message.EndsWith( ",", StringComparison.Ordinal)) result.Message = result.Message.Substring( 0, result.Message.Length - ",".Length);
              result.Message = result.Message.TrimEnd( '\r', '\n');
              }

          // With fewer than six parts the record has no info or stack fields.
          if( parts.Length < 6) return result;

          // Info & Stack: the info lines are the sixth field and the stack lines the seventh.
          string part = DemaskText( parts[ 5] + ( parts.Length > 6 ? parts[ 6] : null));

          // When the joined text is exactly this literal, the record is returned without info or
          // stack.
          if( part == ",,\r\n") return result;

          // Empty lines are dropped, so the line break that opens each block leaves no empty
          // entry.
          parts = part.Split( new string[] { Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);

          foreach( string s in parts)
              {
              // Lines marked '>' go to Info and lines marked '!' go to StackTrace, each without
              // its marker. Unmarked lines are added to Info, and every line is followed by a line
              // break.
              if( s.StartsWith( ">", StringComparison.Ordinal)) result.Info = result.Info + s.Substring( ">".Length) + Environment.NewLine;
              else
                  if( s.StartsWith( "!", StringComparison.Ordinal)) result.StackTrace = result.StackTrace + s.Substring( "!".Length) + Environment.NewLine;
                  else
                      result.Info = result.Info + s + Environment.NewLine;
              }

          // The final trailing comma and line breaks are removed from both blocks, as for the
          // message.
          if (!string.IsNullOrEmpty( result.Info))
              {
              if( result.Info.EndsWith( ",", StringComparison.Ordinal)) result.Info = result.Info.Substring( 0, result.Info.Length - ",".Length);
              result.Info = result.Info.TrimEnd( '\r', '\n');
              }

          if (!string.IsNullOrEmpty( result.StackTrace))
              {
              if( result.StackTrace.EndsWith( ",", StringComparison.Ordinal)) result.StackTrace = result.StackTrace.Substring( 0, result.StackTrace.Length - ",".Length);
              result.StackTrace = result.StackTrace.TrimEnd( '\r', '\n');
              }

          return result;
          }

      catch( Exception e)
          {
          // Any parse failure is logged at debug level, and the record is dropped by returning
          // null.
          Log.Log.Debug( e.Message, e);
          }

      return null;
      }
      
  ///////////////////////////////////////////////////////////
  
  public override string ToString()
      {
      // Gives "Sender (Message)", with " [Level]" added when a level is set.
      string level = Level != null ? " [" + Level.Name + "]" : null;
      return $"{Sender} ({Message}){level}" ;
      }
  }
#endregion
}
