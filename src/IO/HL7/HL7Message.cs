/*
 * Models one HL7 v2 message as an ordered list of segments plus a set of metadata: patient and
 * case IDs, connection endpoints, message date, time, type and sender. It converts between three
 * forms. GenXml and LoadXml handle an XML form, GenBinary and LoadBinary handle
 * delimiter-separated text, and the typed accessors return segment-specific classes. Both loaders
 * refill SegmentList and then call RecycleMetaInfos, which fills any metadata value still unset
 * from the MSH, PID and PV1 segments. The separator fields are shared state: LoadBinary takes them
 * from the MSH header, and EscapeText, UnescapeText and the Get/Set helpers read them. A typed
 * accessor swaps the generic list entry for its converted object on first access, so reading a
 * property can change SegmentList.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml;

using BRARETIA.IO.Log;

using ACL.Sys;
using ACL.Data;

#endregion

namespace BRARETIA.IO.HL7
{
	public class HL7Message
	{
		#region Constants

		/// <summary>
		/// LoadXml and LoadBinary report the first two texts when a load ends with no segments or
		/// with no MSH segment.
		/// </summary>
		internal const string Error_WithoutSegments = "message without segments";
		internal const string Error_WithoutMSH = "message without msh";
		internal const string Error_LoadBinary_MetainfoInsideSegments = "metainfo inside segment not allowed";
		internal const string Error_LoadBinary_MetainfoUnknown = "unknown metainfo";
		internal const string Error_LoadBinary_SegmentToShort = "segment too short";
		internal const string Error_LoadBinary_SegmentWrongType = "wrong segment type";
		internal const string Error_LoadBinary_SegmentFieldSeparator = "wrong field separator";
		internal const string Error_LoadBinary_SegmentMSH = "MSH-segment too short";

		/// <summary>
		/// Matches one metainfo line of the text form: "# ", a name made only of letters, "&gt;"
		/// and then any characters as the value. For example, "# PatID&gt;12345" gives metaname
		/// "PatID" and metavalue "12345".
		/// </summary>
		internal const string BinaryMetainfoPattern = "^(?<cross># ){1}(?<metaname>[a-zA-Z]{1,}){1}(?<arrow>[>]{1}){1}(?<metavalue>[\\S\\W]{0,}){1}";

		/// <summary>
		/// HL7's explicit null is two double-quote characters. EscapeText turns an empty string
		/// into this value, and UnescapeText turns it back into an empty string.
		/// </summary>
		public const string HL7Null = "\"\"";
		/// <summary>
		/// An absent value is represented by null, which is different from the explicit HL7Null.
		/// </summary>
		public const string HL7Empty = null;

		/// <summary>
		/// Messages in a stream are separated by '\n', while each segment inside a message ends
		/// with '\r'. LoadBinary splits only on the segment separator.
		/// </summary>
		public const char BinaryMessageSeparator = '\n';
		public const char BinarySegmentSeparator = '\r';
		/// <summary>
		/// These defaults are the same characters as the initial values of the instance separator
		/// fields and as the "^~\\&amp;" fallback used by EncodingCharacters.
		/// </summary>
		public const char DefaultBinaryFieldSeparator = '|';
		public const char DefaultBinaryComponentSeparator = '^';
		public const char DefaultBinaryRepetionSeparator = '~';
		public const char DefaultBinaryEscapeChar = '\\';
		public const char DefaultBinarySubComponentSeparator = '&';

		#endregion Constants

		#region Public

		public bool RocheHack;

		/// <summary>
		/// Each constructor sets at most one of Request and Response. Content and Parent check
		/// Request first.
		/// </summary>
		public readonly Request Request = null;

		public readonly Response Response = null;

		public Content Content
		{
			get
			{
				// Returns the Content of whichever owner is set, or null for a message created
				// with no owner.
				if (this.Request == null)
					return (this.Response == null ? null : this.Response.Content);
				else
					return (this.Request == null ? null : this.Request.Content);
			}
		}

		/// <summary>
		/// Typed as object because the owner may be either a Request or a Response. The result is
		/// null when neither is set.
		/// </summary>
		public object Parent
		{
			get
			{
				if (this.Request == null)
					return this.Response;
				else
					return this.Request;
			}
		}

		public string AddPatID
		{
			get;
			set;
		}

		public string CaseNo
		{
			get;
			set;
		}

		public uint ConnectionID
		{
			get;
			set;
		}

		public string LocalName
		{
			get;
			set;
		}


		public string LocalIP
		{
			get;
			set;
		}


		public uint LocalPort
		{
			get;
			set;
		}


		/// <summary>
		/// Combines only the date part of MessageDate with MessageTime. Any time of day stored in
		/// MessageDate is dropped. While MessageTime still holds the TimeSpan.MinValue sentinel,
		/// the result is midnight of MessageDate.
		/// </summary>
		public DateTime MessageDateTime
		{
			get
			{
				DateTime d = MessageDate.Date;
				if (MessageTime != TimeSpan.MinValue)
					d = d.Add(MessageTime);

				return d;
			}
		}


		public string MessageType
		{
			get;
			set;
		}

		public bool MessageTypeIsADT
		{
			get 
			{

				// An empty or whitespace-only type is logged with the patient and case numbers and
				// counts as not ADT. Otherwise the check is a case-insensitive prefix test, so
				// "adt^A01" also matches.
				if (string.IsNullOrWhiteSpace(MessageType))
				{
					Log.Log.Notice("MessageType ist leer PatientenID:" + this.PatID + " CaseNr: " + this.CaseNo);
					return false;
				}
				
					return MessageType?.StartsWith("ADT", StringComparison.OrdinalIgnoreCase) ?? false;
				
			}
		}

		public bool MessageSenderIsISP
		{
			get 
			{
				
				// An empty sender is logged and treated as no match.
				if (string.IsNullOrWhiteSpace(Sender))
				{
					
					Log.Log.Notice("MessageSender ist leer PatientenID:" + this.PatID + " CaseNr: " + this.CaseNo);
					return false;
				}

				// Sender is searched for either of two spellings, given as literals.
				// string.Contains compares ordinally, so the check is case-sensitive.
				bool r = Sender?.Contains("ISP") ?? false;
				if (!r)
					r = Sender?.Contains("IS-P") ?? false;

				return r;
			}
		}

		public string PatID
		{
			get;
			set;
		}


		public string PatName
		{
			get;
			set;
		}


		public DateTime BirthDate
		{
			get;
			set;
		}

		public string RemoteIP
		{
			get;
			set;
		}


		public uint RemotePort
		{
			get;
			set;
		}


		public string Sender
		{
			get;
			set;
		}


		/// <summary>
		/// Returns the four encoding characters in MSH-2 order: component, repetition, escape,
		/// subcomponent.
		/// </summary>
		public string EncodingCharacters
		{
			get
			{
				StringBuilder result = new StringBuilder();
				result.Append(BinaryComponentSeparator);
				result.Append(BinaryRepetionSeparator);
				result.Append(BinaryEscapeChar);
				result.Append(BinarySubComponentSeparator);


				if (result.Length != 4)
				{
					result = new StringBuilder("^~\\&");
					BinaryComponentSeparator = result[0];
					BinaryRepetionSeparator = result[1];
					BinaryEscapeChar = result[2];
					BinarySubComponentSeparator = result[3];
				}

				return result.ToString();
			}
			set
			{
				// Any value that is not exactly four characters long, including null, is replaced
				// by the default "^~\\&" before the separators are assigned.
				if (string.IsNullOrEmpty(value) == true || value.Length != 4)
					value = "^~\\&";

				BinaryComponentSeparator = value[0];
				BinaryRepetionSeparator = value[1];
				BinaryEscapeChar = value[2];
				BinarySubComponentSeparator = value[3];
			}
		}


		/// <summary>
		/// Message has least one Segment
		/// </summary>
		public bool HasSegments
		{
			get
			{
				List<HL7Segment> list = this.SegmentList;
				if (list == null)
					return false;
				else
					return list.Any();
			}
		}


		/// <summary>
		/// First Segment
		/// </summary>
		public HL7Segment FirstSegment
		{
			get
			{
				List<HL7Segment> list = this.SegmentList;
				if (list == null)
					return null;
				else
					return list.FirstOrDefault();
			}
		}


		/// <summary>
		/// Last Segment
		/// </summary>
		public HL7Segment LastSegment
		{
			get
			{
				List<HL7Segment> list = this.SegmentList;
				if (list == null)
					return null;
				else
					return list.LastOrDefault();
			}
		}

		/// <summary>
		/// Message contains DG1 segment (Diagnosis Code)
		/// </summary>
		public HL7Segment DG1
		{
			// Untyped lookup that returns the first segment whose type matches case-insensitively,
			// or null if there is none. These properties never change SegmentList.
			get { return this["DG1"]; }
		}


		/// <summary>
		/// Typed lookups go through ConvertTo, which swaps the generic entry in SegmentList for the
		/// converted object. Later reads then return the same instance.
		/// </summary>
		public ERRSegment ERR
		{
			get { HL7Segment segment = this["ERR"]; return this.ConvertTo<ERRSegment>(segment); }
		}


		public EVNSegment EVN
		{
			get { HL7Segment segment = this["EVN"]; return this.ConvertTo<EVNSegment>(segment); }
		}


		/// <summary>
		/// Full set of segments with type FT1 (Financial Transaction Segment)
		/// </summary>
		public List<FT1Segment> FT1List
		{
			// ToArray takes a snapshot before Select runs. This matters because ConvertTo inserts
			// into and removes from SegmentList, and doing that during a lazy Where enumeration of
			// the same list would throw InvalidOperationException.
			get { return this.SegmentList.Where(s => string.Equals(s.Type, "FT1", StringComparison.OrdinalIgnoreCase)).ToArray().Select(s => this.ConvertTo<FT1Segment>(s)).ToList(); }
		}


		/// <summary>
		/// Message contains GT1 segment (Guarantor)
		/// </summary>
		public HL7Segment GT1
		{
			get { return this["GT1"]; }
		}


		public IN1Segment IN1
		{
			get { HL7Segment segment = this["IN1"]; return this.ConvertTo<IN1Segment>(segment); }
		}


		/// <summary>
		/// Message contains MRG segment (Merge A39)
		/// </summary>
		public HL7Segment MRG
		{
			get { return this["MRG"]; }
		}


		public MSHSegment MSH
		{
			get { HL7Segment segment = this["MSH"]; return this.ConvertTo<MSHSegment>(segment); }
		}


		public MSASegment MSA
		{
			get { HL7Segment segment = this["MSA"]; return this.ConvertTo<MSASegment>(segment); }
		}


		public HL7Segment NK1
		{
			get { return this["NK1"]; }
		}


		public ORCSegment ORC
		{
			get { HL7Segment segment = this["ORC"]; return this.ConvertTo<ORCSegment>(segment); }
		}

		public List<ORCSegment> ORCList
		{
			// Returns every ORC segment in list order, converting each one in place the same way
			// FT1List does.
			get { return this.SegmentList.Where(s => string.Equals(s.Type, "ORC", StringComparison.OrdinalIgnoreCase)).ToArray().Select(s => this.ConvertTo<ORCSegment>(s)).ToList(); }
		}


		public OBRSegment OBR
		{
			get { HL7Segment segment = this["OBR"]; return this.ConvertTo<OBRSegment>(segment); }
		}


		/// <summary>
		/// Full set of segments with type OBR (Observation Request Segment)
		/// </summary>
		public List<OBRSegment> OBRList
		{
			get { return this.SegmentList.Where(s => string.Equals(s.Type, "OBR", StringComparison.OrdinalIgnoreCase)).ToArray().Select(s => this.ConvertTo<OBRSegment>(s)).ToList(); }
		}

		/// <summary>
		/// Full set of segments with type OBX (Observation/Result Segment)
		/// </summary>
		public List<OBXSegment> OBXList
		{
			get { return this.SegmentList.Where(s => string.Equals(s.Type, "OBX", StringComparison.OrdinalIgnoreCase)).ToArray().Select(s => this.ConvertTo<OBXSegment>(s)).ToList(); }
		}

		public PIDSegment PID
		{
			get { HL7Segment segment = this["PID"]; return this.ConvertTo<PIDSegment>(segment); }
		}


		/// <summary>
		/// Message contains PR1 segment (Procedures)
		/// </summary>
		public HL7Segment PR1
		{
			get { return this["PR1"]; }
		}


		public PV1Segment PV1
		{
			get { HL7Segment segment = this["PV1"]; return this.ConvertTo<PV1Segment>(segment); }
		}


		/// <summary>
		/// Message contains PV2 segment (Patient Visit - Additional Information)
		/// </summary>
		public HL7Segment PV2
		{
			get { return this["PV2"]; }
		}

		/// <summary>
		/// Full set of segments with type ROL (Role)
		/// </summary>
		public List<ROLSegment> ROLList
		{
			get { return this.SegmentList.Where(s => string.Equals(s.Type, "ROL", StringComparison.OrdinalIgnoreCase)).ToArray().Select(s => this.ConvertTo<ROLSegment>(s)).ToList(); }
		}


		public SACSegment SAC
		{
			get { HL7Segment segment = this["SAC"]; return this.ConvertTo<SACSegment>(segment); }
		}


		/// <summary>
		/// Full set of segments with type SAC (Specimen Container Detail)
		/// </summary>
		public List<SACSegment> SACList
		{
			get { return this.SegmentList.Where(s => string.Equals(s.Type, "SAC", StringComparison.OrdinalIgnoreCase)).ToArray().Select(s => this.ConvertTo<SACSegment>(s)).ToList(); }
		}


		/// <summary>
		/// Message contains TXA segment (Transcription Document Header)
		/// </summary>
		public HL7Segment TXA
		{
			get { return this["TXA"]; }
		}


		public HL7Segment ZBE
		{
			get { return this["ZBE"]; }
		}


		/// <summary>
		/// ElementAtOrDefault returns null for any index outside the list, including negative ones.
		/// </summary>
		public HL7Segment this[int segmentIndex]
		{
			get
			{
				List<HL7Segment> list = this.SegmentList;
				if (list == null)
					return null;
				else
					return list.ElementAtOrDefault(segmentIndex);
			}
		}


		public HL7Segment this[string segmentType]
		{
			get
			{
				List<HL7Segment> list = this.SegmentList;
				if (list == null)
					return null;
				else
					return list.FirstOrDefault(s => string.Equals(s.Type, segmentType, StringComparison.OrdinalIgnoreCase));
			}
		}


		/// <summary>
		/// The null-conditional access gives a null field when no segment exists at that position.
		/// </summary>
		public HL7Field this[int segmentIndex, int fieldNo]
		{
			get { return this[segmentIndex]?[fieldNo]; }
		}


		/// <summary>
		/// Returns null when no segment of that type exists.
		/// </summary>
		public HL7Field this[string segmentType, int fieldNo]
		{
			get { return this[segmentType]?[fieldNo]; }
		}
		
		#endregion

		#region Binary settings

		// HL7-Constructs must be determined AFTER the messagePreprocessing, because a situation can occure, 
		// where the first Block of the HL7-Message contains unusual HL7-PreProcessing symbols.		
		internal char BinaryFieldSeparator = '|';
		/// <summary>
		/// The field separator is set together with these. LoadBinary overwrites all five from the
		/// MSH header, and the EncodingCharacters setter overwrites the last four. Escaping,
		/// unescaping and splitting all depend on the current values, so they must be set before
		/// text is processed.
		/// </summary>
		internal char BinaryComponentSeparator = '^';
		internal char BinaryRepetionSeparator = '~';
		internal char BinaryEscapeChar = '\\';
		internal char BinarySubComponentSeparator = '&';
		#endregion Binary settings


		/// <summary>
		/// MinValue means "not set". RecycleMetaInfos, the DDI step in LoadBinary and the
		/// generators all test for this sentinel.
		/// </summary>
		public DateTime MessageDate { get; set; } = DateTime.MinValue;

		/// <summary>
		/// TimeSpan.MinValue is the "not set" sentinel for the time.
		/// </summary>
		public TimeSpan MessageTime { get; set; } = TimeSpan.MinValue;

		/// <summary>
		/// The list reference never changes. Its contents are changed by AppendSegment, ConvertTo,
		/// LoadBinary (which clears it first) and the segment-list element of LoadXml.
		/// </summary>
		public readonly List<HL7Segment> SegmentList = new List<HL7Segment>();


		#region Constructor
		public HL7Message()
		{

		}

		public HL7Message(Request request)
		{
			this.Request = request;
		}

		public HL7Message(Response response)
		{
			this.Response = response;
		}

		#endregion

		#region Methods

		/// <summary>
		/// When HL7Segment.ConvertTo returns the same instance, the segment already has type T and
		/// the list is left alone. Otherwise the new object is inserted at the old position before
		/// the old one is removed, which keeps the segment order. Callers in this class pass only
		/// segments taken from SegmentList, so IndexOf always finds the position.
		/// </summary>
		private T ConvertTo<T>(HL7Segment segment) where T : HL7Segment
		{
			if (segment == null)
				return default;

			T t = HL7Segment.ConvertTo<T>(segment);
			if (t == null)
				return t;

			if (segment == t)
				return t;

			int index = this.SegmentList.IndexOf(segment);
			this.SegmentList.Insert(index, t);
			this.SegmentList.Remove(segment);
			return t;
		}

		public void AppendSegment(HL7Segment segment)
		{
			// A null segment is ignored.
			if (segment == null)
				return;

			// A segment that is already in the list only has its Message relinked. It is never
			// added a second time.
			if (this.SegmentList.Contains(segment) == true)
				segment.Message = this;
			else
			{
				segment.Message = this;
				this.SegmentList.Add(segment);
			}
		}



		/// <summary>
		/// The copy shares the same Request or Response reference and copies the metadata values.
		/// With deep set to false, no segments are copied and the result has an empty list. The
		/// separator fields are not copied, so the clone starts with the defaults.
		/// </summary>
		public HL7Message Clone(bool deep)
		{
			HL7Message result = null;

			if (this.Request != null)
				result = new HL7Message(this.Request);
			else if (this.Response != null)
				result = new HL7Message(this.Response);
			else
				result = new HL7Message((Request)null);

			result.AddPatID = this.AddPatID;
			result.CaseNo = this.CaseNo;
			result.ConnectionID = this.ConnectionID;
			result.LocalName = this.LocalName;
			result.LocalIP = this.LocalIP;
			result.LocalPort = this.LocalPort;
			result.MessageDate = this.MessageDate;
			result.MessageTime = this.MessageTime;
			result.MessageType = this.MessageType;
			result.PatID = this.PatID;
			result.PatName = this.PatName;
			result.BirthDate = this.BirthDate;
			result.RemoteIP = this.RemoteIP;
			result.RemotePort = this.RemotePort;
			result.Sender = this.Sender;

			if (deep == true)
				foreach (HL7Segment segment in this.SegmentList)
				{
					HL7Segment clone = segment.Clone(deep);
					result.AppendSegment(clone);
				}

			return result;
		}

		#endregion Methods


		#region Xml
		/// <summary>
		/// The element is named "message" in verbose mode and "m" otherwise. Attributes are written
		/// first, then child elements.
		/// </summary>
		public System.Xml.XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
		{
			string elementName = "m";
			if (verbose == true)
				elementName = "message";

			XmlPosElement xmlMessage = (XmlPosElement)xmlDoc.CreateElement(elementName);
			this.GenXmlAttributes(xmlMessage, verbose);
			this.GenXmlElements(xmlMessage, verbose);
			return xmlMessage;
		}

		private void GenXmlAttributes(XmlPosElement xmlMessage, bool verbose)
		{
			if (xmlMessage == null)
				return;

			// Verbose mode writes only the segment count as an attribute, because the metadata
			// goes into a header element instead.
			if (verbose == true)
			{
				if (this.SegmentList != null && this.SegmentList.Count > 0)
					xmlMessage.SetAttribute("count", this.SegmentList.Count.ToString());
			}
			else
			{
				// The compact form writes each metadata value as an attribute and skips unset
				// ones: empty strings, zero numbers and MinValue dates.
				if (this.SegmentList != null && this.SegmentList.Count > 0)
					xmlMessage.SetAttribute("c", this.SegmentList.Count.ToString());

				if (string.IsNullOrEmpty(this.MessageType) == false)
					xmlMessage.SetAttribute("messagetype", this.MessageType);

				if (this.MessageDate != DateTime.MinValue)
					xmlMessage.SetAttribute("messagedate", this.MessageDate.ToString("dd.MM.yyyy"));


				// The time is taken from MessageDateTime, which formats the combined date and
				// time, so only the time of day appears.
				if (this.MessageTime != TimeSpan.MinValue)
					xmlMessage.SetAttribute("messagetime", this.MessageDateTime.ToString("HH:mm:ss"));


				if (this.ConnectionID > 0)
					xmlMessage.SetAttribute("connectionid", this.ConnectionID.ToString());


				if (string.IsNullOrEmpty(this.RemoteIP) == false)
					xmlMessage.SetAttribute("remoteip", this.RemoteIP);

				if (this.RemotePort > 0)
					xmlMessage.SetAttribute("remoteport", this.RemotePort.ToString());

				if (string.IsNullOrEmpty(this.LocalName) == false)
					xmlMessage.SetAttribute("localname", this.LocalName);

				if (string.IsNullOrEmpty(this.LocalIP) == false)
					xmlMessage.SetAttribute("localip", this.LocalIP);

				if (this.LocalPort > 0)
					xmlMessage.SetAttribute("localport", this.LocalPort.ToString());

				if (string.IsNullOrEmpty(this.PatID) == false)
					xmlMessage.SetAttribute("patid", this.PatID);

				if (string.IsNullOrEmpty(this.PatName) == false)
					xmlMessage.SetAttribute("patname", this.PatName);

				if (this.BirthDate != DateTime.MinValue)
					xmlMessage.SetAttribute("birthdate", this.BirthDate.ToString("dd.MM.yyyy HH:mm:ss"));

				if (string.IsNullOrEmpty(this.Sender) == false)
					xmlMessage.SetAttribute("sender", this.Sender);

				if (string.IsNullOrEmpty(this.AddPatID) == false)
					xmlMessage.SetAttribute("addpatid", this.AddPatID);

				if (string.IsNullOrEmpty(this.CaseNo) == false)
					xmlMessage.SetAttribute("caseno", this.CaseNo);
			}
		}

		private void GenXmlElements(XmlPosElement xmlMessage, bool verbose)
		{
			if (xmlMessage == null)
				return;

			XmlPosDocument xmlDoc = (XmlPosDocument)xmlMessage.OwnerDocument;
			if (xmlDoc == null)
				return;

			if (verbose == true)
			{
				// The verbose header holds the same metadata as child elements. LoadXmlElements
				// reads it back through its "header" case.
				XmlPosElement header = (XmlPosElement)xmlDoc.CreateElement("header");
				xmlMessage.AppendChild(header);

				if (string.IsNullOrEmpty(this.MessageType) == false)
					Content.GenElement(xmlDoc, header, "messagetype", this.MessageType);

				if (this.MessageDate != DateTime.MinValue)
					Content.GenElement(xmlDoc, header, "messagedate", this.MessageDateTime.ToString("dd.MM.yyyy"));

				if (this.MessageTime != TimeSpan.MinValue)
					Content.GenElement(xmlDoc, header, "messagetime", this.MessageDateTime.ToString("HH:mm:ss"));

				if (this.ConnectionID > 0)
					Content.GenElement(xmlDoc, header, "connectionid", this.ConnectionID.ToString());

				// Unlike the number and date values, remoteip and the other string values here are
				// passed on without an emptiness check.
				Content.GenElement(xmlDoc, header, "remoteip", this.RemoteIP);

				if (this.RemotePort > 0)
					Content.GenElement(xmlDoc, header, "remoteport", this.RemotePort.ToString());

				Content.GenElement(xmlDoc, header, "localname", this.LocalName);
				Content.GenElement(xmlDoc, header, "localip", this.LocalIP);

				if (this.LocalPort > 0)
					Content.GenElement(xmlDoc, header, "localport", this.LocalPort.ToString());

				Content.GenElement(xmlDoc, header, "patid", this.PatID);
				Content.GenElement(xmlDoc, header, "patname", this.PatName);

				if (this.BirthDate != DateTime.MinValue)
					Content.GenElement(xmlDoc, header, "birthdate", this.BirthDate.ToString("dd.MM.yyyy HH:mm:ss"));

				Content.GenElement(xmlDoc, header, "sender", this.Sender);
				Content.GenElement(xmlDoc, header, "addpatid", this.AddPatID);
				Content.GenElement(xmlDoc, header, "caseno", this.CaseNo);
			}

			// Segments are appended in list order. A segment whose GenXml returns null is left
			// out.
			foreach (HL7Segment segment in this.SegmentList)
			{
				XmlNode xmlSegment = segment.GenXml(xmlDoc, verbose);
				if (xmlSegment != null)
					xmlMessage.AppendChild(xmlSegment);
			}
		}

		/// <summary>
		/// Attributes are read first, then child elements. An unrecognised name is logged, and it
		/// also fails validation when the matching Content setting is on. All validation calls are
		/// skipped when validation is null. After loading, RecycleMetaInfos fills the gaps before
		/// the segment and MSH checks run.
		/// </summary>
		public void LoadXml(XmlNode node, IValidation validation)
		{
			if (node == null)
				return;

			foreach (XmlAttribute attr in node.Attributes)
				if (this.LoadXmlAttributes(attr.Name, attr.Value, validation) == false)
				{
					string logMessage = ".loadxml() unknown attribute '" + attr.Name + "'";
					Log.Log.Warning(logMessage);
					if (Content.UnknownAttributeIsLoadError == true)
						if (validation != null)
							validation.Fail(this, this.GetType().FullName + logMessage);
				}

			foreach (XmlNode element in node.ChildNodes)
				if (this.LoadXmlElements(element.Name, element, validation) == false)
				{
					string logMessage = ".loadxml() unknown element '" + element.Name + "'";
					Log.Log.Warning(logMessage);
					if (Content.UnknownElementIsLoadError == true)
						if (validation != null)
							validation.Fail(this, this.GetType().FullName + logMessage);
				}

			this.RecycleMetaInfos();

			if (this.SegmentList.IsNullOrEmpty())
				if (validation != null)
					validation.Fail(this, Error_WithoutSegments);

			// Reading MSH converts that list entry into an MSHSegment as a side effect.
			if (this.MSH == null)
				if (validation != null)
					validation.Fail(this, Error_WithoutMSH);
		}

		/// <summary>
		/// Names are lower-cased, and several aliases map to each property. "count"/"c" and
		/// "descr"/"d" are accepted and ignored, because GenXmlAttributes writes a count that has
		/// no property to load into. If parsing throws, the exception is logged and the method
		/// returns false, so the caller reports the attribute as unknown.
		/// </summary>
		private bool LoadXmlAttributes(string name, string val, IValidation validation)
		{
			try
			{
				switch (name?.ToLower())
				{
					case "patid2":
					case "addpat":
					case "addpatid":
					case "addpatientid":
						this.AddPatID = val;
						return true;

					case "casenr":
					case "caseno":
					case "aufnr":
						this.CaseNo = val;
						return true;

					case "connectionid":
					case "cid":
					case "connection":
						this.ConnectionID = Content.LoadUInt(val);
						return true;

					case "lname":
					case "ln":
					case "localname":
						this.LocalName = val;
						return true;

					case "lip":
					case "li":
					case "localip":
						this.LocalIP = val;
						return true;

					case "lport":
					case "lp":
					case "localport":
						this.LocalPort = Content.LoadUInt(val);
						return true;

					case "mdate":
					case "md":
					case "date":
					case "messagedate":
						this.MessageDate = Content.LoadDateTime(val);
						return true;

					case "mtime":
					case "mt":
					case "time":
					case "messagetime":
						this.MessageTime = Content.LoadTimeSpan(val);
						return true;

					case "mtype":
					case "type":
					case "messagetype":
						this.MessageType = val;
						return true;

					case "clinicid":
					case "patid":
					case "pid":
					case "pi":
					case "patientid":
						this.PatID = val;
						return true;

					case "pname":
					case "pn":
					case "patname":
					case "patientname":
						this.PatName = val;
						return true;

					case "bdate":
					case "pdate":
					case "bd":
					case "birthdate":
					case "patdate":
					case "patientdate":
						this.BirthDate = Content.LoadDateTime(val);
						return true;

					case "remoteip":
					case "rip":
					case "ri":
						this.RemoteIP = val;
						return true;

					case "rport":
					case "remoteport":
					case "rp":
						this.RemotePort = Content.LoadUInt(val);
						return true;

					case "sender":
					case "s":
						this.Sender = val;
						return true;

					// The segment count is derived from the loaded segments, so the attribute
					// value is dropped.
					case "count":
					case "c":
						return true;

					case "descr":
					case "d":
						return true;

					default:
						break;
				}
			}
			catch (Exception e)
			{
				Log.Log.Critical("LoadXmlAttributes", e);
			}

			return false;
		}

		/// <summary>
		/// Uses the same aliases as the attributes but reads InnerText. Here "s" means a segment,
		/// while as an attribute it means the sender. Unrecognised names return false so the caller
		/// can log them.
		/// </summary>
		private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
		{
			if (element == null)
				return false;

			switch (name?.ToLower())
			{
				// The verbose header written by GenXmlElements is read by recursing into its
				// children with this same method.
				case "header":
				case "h":
					foreach (XmlNode child in element.ChildNodes)
						if (this.LoadXmlElements(child.Name, child, validation) == false)
						{
							string logMessage = ".loadxml() unknown subelement" + " '" + child.Name + "' in '" + element.Name + "'";
							Log.Log.Warning(logMessage);
							if (Content.UnknownElementIsLoadError == true)
								if (validation != null)
									validation.Fail(this, this.GetType().FullName + logMessage);
						}

					return true;

				case "patid2":
				case "addpat":
				case "addpatid":
				case "addpatientid":
					this.AddPatID = element.InnerText;
					return true;

				case "casenr":
				case "caseno":
				case "aufnr":
					this.CaseNo = element.InnerText;
					return true;

				case "connectionid":
				case "cid":
				case "connection":
					this.ConnectionID = Content.LoadUInt(element.InnerText);
					return true;

				case "lname":
				case "ln":
				case "localname":
					this.LocalName = element.InnerText;
					return true;

				case "lip":
				case "li":
				case "localip":
					this.LocalIP = element.InnerText;
					return true;

				case "lport":
				case "lp":
				case "localport":
					this.LocalPort = Content.LoadUInt(element.InnerText);
					return true;

				case "mdate":
				case "md":
				case "date":
				case "messagedate":
					this.MessageDate = Content.LoadDateTime(element.InnerText);
					return true;

				case "mtime":
				case "mt":
				case "time":
				case "messagetime":
					this.MessageTime = Content.LoadTimeSpan(element.InnerText);
					return true;

				case "mtype":
				case "type":
				case "messagetype":
					this.MessageType = element.InnerText;
					return true;

				case "clinicid":
				case "patid":
				case "pid":
				case "pi":
				case "patientid":
					this.PatID = element.InnerText;
					return true;

				case "pname":
				case "pn":
				case "patname":
				case "patientname":
					this.PatName = element.InnerText;
					return true;

				case "pdate":
				case "bdate":
				case "bd":
				case "birthdate":
				case "patdate":
				case "patientdate":
					this.BirthDate = Content.LoadDateTime(element.InnerText);
					return true;

				case "remoteip":
				case "rip":
				case "ri":
					this.RemoteIP = element.InnerText;
					return true;

				case "rport":
				case "remoteport":
				case "rp":
					this.RemotePort = Content.LoadUInt(element.InnerText);
					return true;

				case "sender":
					this.Sender = element.InnerText;
					return true;

				case "segments":
				case "slist":
				case "seglist":
				case "segmentlist":
					// Clearing first makes a segment-list element replace any segments read
					// earlier instead of adding to them.
					this.SegmentList?.Clear();
					foreach (XmlNode child in element.ChildNodes)
						if (this.LoadXmlElements(child.Name, child, validation) == false)
						{
							string logMessage = ".loadxml() unknown subelement" + " '" + child.Name + "' in '" + element.Name + "'";
							Log.Log.Warning(logMessage);
							if (Content.UnknownElementIsLoadError == true)
								if (validation != null)
									validation.Fail(this, this.GetType().FullName + logMessage);
						}

					return true;

				case "seg":
				case "segment":
				case "s":
					// The segment gets this message as owner before LoadXml runs, and is then
					// appended in document order.
					var segment = new HL7Segment(this);
					segment.LoadXml(element, validation);
					this.AppendSegment(segment);
					return true;

				// XML comments are accepted silently.
				case "#comment":
					return true;

				default:
					break;
			}

			return false;
		}
		#endregion Xml


		#region Binary
		/// <summary>
		/// HL7Content.BinaryEncoding sets the byte encoding. Disposing the StreamWriter also closes
		/// the underlying stream, so the caller cannot write to it afterwards.
		/// </summary>
		public void GenBinary(Stream binarystream, bool genMetaInfos, char messageSeparator, bool writeMessageSeparator)
		{
			if (binarystream == null)
				return;

			using (StreamWriter sw = new StreamWriter(binarystream, HL7Content.BinaryEncoding))
			{
				string binaryText = this.GenBinary(genMetaInfos, messageSeparator, writeMessageSeparator);
				sw.Write(binaryText.ToString());
				sw.Flush();
			}
		}

		/// <summary>
		/// Metainfo lines have the form "# Name&gt;value\r", the format matched by
		/// BinaryMetainfoPattern, and are written only for values that are set. For example, PatID
		/// "12345" becomes "# PatID&gt;12345\r". LoadBinaryMetainfo matches these names after
		/// lower-casing them. Each segment's own GenBinary text follows, then the message separator
		/// if one was requested.
		/// </summary>
		public string GenBinary(bool genMetaInfos, char messageSeparator, bool writeMessageSeparator)
		{
			StringBuilder result = new StringBuilder();

			if (genMetaInfos == true)
			{
				if (this.MessageDate != DateTime.MinValue)
					result.Append("# MessageDate>" + this.MessageDate.ToString("dd.MM.yyyy") + "\r");

				if (this.MessageTime != TimeSpan.MinValue)
					result.Append("# MessageTime>" + this.MessageDateTime.ToString("HH:mm:ss") + "\r");

				if (string.IsNullOrEmpty(this.RemoteIP) == false)
					result.Append("# RemoteIP>" + this.RemoteIP + "\r");

				if (this.ConnectionID != 0)
					result.Append("# ConnectionID>" + this.ConnectionID + "\r");

				if (this.RemotePort != 0)
					result.Append("# RemotePort>" + this.RemotePort + "\r");

				if (string.IsNullOrEmpty(this.LocalIP) == false)
					result.Append("# LocalIP>" + this.LocalIP + "\r");

				if (this.LocalPort != 0)
					result.Append("# LocalPort>" + this.LocalPort + "\r");

				if (string.IsNullOrEmpty(this.LocalName) == false)
					result.Append("# LocalName>" + this.LocalName + "\r");

				if (string.IsNullOrEmpty(this.PatID) == false)
					result.Append("# PatID>" + this.PatID + "\r");

				if (string.IsNullOrEmpty(this.PatName) == false)
					result.Append("# PatName>" + this.PatName + "\r");

				if (this.BirthDate != DateTime.MinValue)
					result.Append("# BirthDate>" + this.BirthDate.ToString("dd.MM.yyyy HH:mm:ss") + "\r");

				if (string.IsNullOrEmpty(this.MessageType) == false)
					result.Append("# MessageType>" + this.MessageType + "\r");

				if (string.IsNullOrEmpty(this.Sender) == false)
					result.Append("# Sender>" + this.Sender + "\r");

				if (string.IsNullOrEmpty(this.AddPatID) == false)
					result.Append("# AddPatID>" + this.AddPatID + "\r");

				if (string.IsNullOrEmpty(this.CaseNo) == false)
					result.Append("# CaseNo>" + this.CaseNo + "\r");
			}

			foreach (HL7Segment segment in this.SegmentList)
				result.Append(segment.GenBinary());

			if (writeMessageSeparator == true)
				result.Append(messageSeparator);

			return result.ToString();
		}

		public void LoadBinary(string binaryText, IValidation validation)
		{
			// Clearing first means a failed load never leaves segments from an earlier load.
			this.SegmentList.Clear();

			// Empty input returns with no validation failure.
			if (string.IsNullOrEmpty(binaryText) == true)
				return;

			// Text without any '\r' is rejected, including a single segment that has no
			// terminator.
			if (binaryText.Contains(BinarySegmentSeparator.ToString()) == false)
			{
				if (validation != null)
					validation.Fail(this, Error_WithoutSegments);

				return;
			}

			// RemoveEmptyEntries drops the blank pieces left by consecutive or trailing '\r'
			// characters.
			string[] lines = binaryText.Split(new char[] { BinarySegmentSeparator }, StringSplitOptions.RemoveEmptyEntries);
			if (lines.Length == 0)
			{
				if (validation != null)
					validation.Fail(this, Error_WithoutSegments);

				return;
			}

			// firstSegment becomes true once an MSH line has set the separators. From then on,
			// each segment's fourth character must equal the field separator. ddiSegment makes
			// only the first DDI line feed the metadata; later DDI lines go down the generic path.
			bool firstSegment = false;
			bool ddiSegment = false;
			foreach (string line in lines)
				if (string.IsNullOrEmpty(line) == false)
					if (Regex.IsMatch(line, BinaryMetainfoPattern) == true)
					{
						// Metainfo lines are accepted only before the first appended segment. A
						// later one fails validation and stops the load. DDI lines are never
						// appended, so metainfo that follows only a DDI line is still accepted.
						if (this.SegmentList.Any() == true)
						{
							if (validation != null)
								validation.Fail(this, Error_LoadBinary_MetainfoInsideSegments);

							break;
						}
						else
						{
							Match match = Regex.Match(line, BinaryMetainfoPattern);
							Group metaname = match.Groups["metaname"];
							Group metavalue = match.Groups["metavalue"];

							if (metaname != null && metavalue != null)
							{
								string name = metaname.Value;
								string val = metavalue.Value;

								// An unknown name fails with Low priority, and the load continues.
								if (this.LoadBinaryMetainfo(name, val) == false)
									if (validation != null)
										validation.Fail(this, "unknown metainfo '" + name + "'", "", ValidationPriorities.Low);
							}
						}
					}
					else if (line.Length < 3)
					{
						// Segment types have three characters, so a shorter line stops the load.
						if (validation != null)
							validation.Fail(this, "segment too short '" + line + "'");

						break;
					}
					else if (char.IsLetter(line, 0) == false || char.IsLetterOrDigit(line, 1) == false || char.IsLetterOrDigit(line, 2) == false)
					{
						// The type must be a letter followed by two letters or digits. For
						// example, "PV1" and "ZBE" pass, while "1AB" fails and stops the load.
						if (validation != null)
							validation.Fail(this, "wrong segment type '" + line + "'");

						break;
					}
					else if (firstSegment == true && line.Length >= 4 && line[3] != BinaryFieldSeparator)
					{
						// A separator mismatch is reported but does not stop the load. The line
						// itself is dropped, because the final else branch is not entered.
						if (validation != null)
							validation.Fail(this, "wrong field separator '" + line + "'");
					}
					else
					{
						if (firstSegment == false && line.StartsWith("MSH", StringComparison.OrdinalIgnoreCase) == true)
						{
							// At least eight characters are needed: "MSH", the field separator and
							// the four encoding characters. For example, "MSH|^~\&" yields '|',
							// '^', '~', '\' and '&'.
							if (line.Length < 8)
							{
								if (validation != null)
									validation.Fail(this, "MSH-segment too short '" + line + "'");

								break;
							}

							BinaryFieldSeparator = line[3];
							BinaryComponentSeparator = line[4];
							BinaryRepetionSeparator = line[5];
							BinaryEscapeChar = line[6];
							BinarySubComponentSeparator = line[7];
							firstSegment = true;
						}

						// The first DDI line is parsed into a DDISegment that is not appended. Its
						// values only fill metadata that is still empty, so earlier metainfo lines
						// take precedence.
						if (ddiSegment == false && line.StartsWith("DDI", StringComparison.OrdinalIgnoreCase) == true)
						{
							DDISegment ddi = new DDISegment(this);
							ddi.LoadBinary(line, validation);

							// Date and time are taken together, and only while MessageDate is
							// unset.
							if (this.MessageDate == DateTime.MinValue && ddi.MessageDateTime != DateTime.MinValue)
							{
								DateTime d = ddi.MessageDateTime;
								this.MessageTime = d.TimeOfDay;
								this.MessageDate = d.Date;
							}

							if (string.IsNullOrEmpty(this.RemoteIP) == true && string.IsNullOrEmpty(ddi.RemoteIP) == false)
								this.RemoteIP = ddi.RemoteIP;

							if (this.ConnectionID == 0 && ddi.ConnectionID != 0)
								this.ConnectionID = ddi.ConnectionID;

							if (this.RemotePort == 0 && ddi.RemotePort != 0)
								this.RemotePort = ddi.RemotePort;

							if (string.IsNullOrEmpty(this.LocalIP) == true && string.IsNullOrEmpty(ddi.LocalIP) == false)
								this.LocalIP = ddi.LocalIP;

							if (this.LocalPort == 0 && ddi.LocalPort != 0)
								this.LocalPort = ddi.LocalPort;

							if (string.IsNullOrEmpty(this.LocalName) == true && string.IsNullOrEmpty(ddi.LocalName) == false)
								this.LocalName = ddi.LocalName;

							if (string.IsNullOrEmpty(this.PatID) == true && string.IsNullOrEmpty(ddi.PatID) == false)
								this.PatID = ddi.PatID;

							if (string.IsNullOrEmpty(this.PatName) == true && string.IsNullOrEmpty(ddi.PatName) == false)
								this.PatName = ddi.PatName;

							if (string.IsNullOrEmpty(this.MessageType) == true && string.IsNullOrEmpty(ddi.MessageType) == false)
								this.MessageType = ddi.MessageType;

							if (string.IsNullOrEmpty(this.Sender) == true && string.IsNullOrEmpty(ddi.Sender) == false)
								this.Sender = ddi.Sender;

							ddiSegment = true;
						}
						else
						{
							// Every other line becomes a generic segment owned by this message.
							HL7Segment segment = new HL7Segment(this);
							segment.LoadBinary(line, validation);

							// A High or Normal error stops the load, and this segment is not
							// appended. Low-priority failures, such as unknown metainfo, do not
							// stop it.
							if (validation != null && (validation.High.Error == true || validation.Normal.Error == true))
								break;
							else
								this.AppendSegment(segment);
						}
					}

			// Metadata that is still empty is filled from the loaded segments before the MSH check
			// runs.
			this.RecycleMetaInfos();

			if (this.MSH == null)
				if (validation != null)
					validation.Fail(this, Error_WithoutMSH);
		}

		/// <summary>
		/// Uses the same aliases as LoadXmlAttributes but without count and descr. If parsing
		/// throws, the method returns false, and LoadBinary then reports an unknown metainfo.
		/// </summary>
		private bool LoadBinaryMetainfo(string name, string val)
		{
			try
			{
				switch (name?.ToLower())
				{
					case "patid2":
					case "addpat":
					case "addpatid":
					case "addpatientid":
						this.AddPatID = val;
						return true;

					case "casenr":
					case "caseno":
					case "aufnr":
						this.CaseNo = val;
						return true;

					case "connectionid":
					case "cid":
					case "connection":
						this.ConnectionID = Content.LoadUInt(val);
						return true;

					case "lname":
					case "ln":
					case "localname":
						this.LocalName = val;
						return true;

					case "lip":
					case "li":
					case "localip":
						this.LocalIP = val;
						return true;

					case "lport":
					case "lp":
					case "localport":
						this.LocalPort = Content.LoadUInt(val);
						return true;

					case "mdate":
					case "md":
					case "date":
					case "messagedate":
						this.MessageDate = Content.LoadDateTime(val);
						return true;

					case "mtime":
					case "mt":
					case "time":
					case "messagetime":
						this.MessageTime = Content.LoadTimeSpan(val);
						return true;

					case "mtype":
					case "type":
					case "messagetype":
						this.MessageType = val;
						return true;

					case "clinicid":
					case "patid":
					case "pid":
					case "pi":
					case "patientid":
						this.PatID = val;
						return true;

					case "pname":
					case "pn":
					case "patname":
					case "patientname":
						this.PatName = val;
						return true;

					case "bdate":
					case "pdate":
					case "bd":
					case "birthdate":
					case "patdate":
					case "patientdate":
						this.BirthDate = Content.LoadDateTime(val);
						return true;

					case "remoteip":
					case "rip":
					case "ri":
						this.RemoteIP = val;
						return true;

					case "rport":
					case "remoteport":
					case "rp":
						this.RemotePort = Content.LoadUInt(val);
						return true;

					case "sender":
					case "s":
						this.Sender = val;
						return true;

					default:
						break;
				}
			}
			catch (Exception e)
			{
				Log.Log.Critical("LoadBinaryMetainfo", e);
			}

			return false;
		}

		/// <summary>
		/// Fills only values that are still unset, so values from metainfo, XML or DDI take
		/// precedence. With no segments, nothing changes. Reading MSH, PID and PV1 converts those
		/// list entries into typed segments.
		/// </summary>
		internal void RecycleMetaInfos()
		{
			if (this.SegmentList.IsNullOrEmpty())
				return;

			var msh = this.MSH;
			var pid = this.PID;
			var pv1 = this.PV1;

			if (msh != null)
			{
				// With an MSH segment that carries no date or time, the load day and the current
				// time are used. MessageDateTime then reflects the moment of loading.
				if (this.MessageDate == DateTime.MinValue)
				{
					if (msh.MessageDateTime != DateTime.MinValue)
						this.MessageDate = msh.MessageDateTime.Date;
					else
						this.MessageDate = DateTime.Today;
				}

				if (this.MessageTime == TimeSpan.MinValue)
				{
					if (msh.MessageDateTime != DateTime.MinValue)
						this.MessageTime = msh.MessageDateTime.TimeOfDay;
					else
						this.MessageTime = DateTime.Now.TimeOfDay;
				}

				if (string.IsNullOrEmpty(this.MessageType) == true)
					if (string.IsNullOrEmpty(msh.MessageType) == false)
						this.MessageType = msh.MessageType;

				// Sender is built from the sending application plus "_" and the sending facility.
				// For example, "APP" and "FAC" give "APP_FAC", and a facility alone gives "_FAC".
				// If both are empty the result is "", which still counts as empty on a later call.
				if (string.IsNullOrEmpty(this.Sender) == true)
				{
					StringBuilder sender = new StringBuilder();
					if (string.IsNullOrEmpty(msh.SendingApplication) == false)
						sender.Append(msh.SendingApplication);

					if (string.IsNullOrEmpty(msh.SendingFacility) == false)
						sender.Append($"_{msh.SendingFacility}");

					this.Sender = sender.ToString();
				}
			}

			if (pid != null)
			{
				if (string.IsNullOrEmpty(this.PatID) == true)
				{
					// The patient ID list is preferred, and the single patient ID is used only
					// when the list is empty.
					if (string.IsNullOrEmpty(pid.PatientIDList) == false)
						this.PatID = pid.PatientIDList;
					else if (string.IsNullOrEmpty(pid.PatientID) == false)
						this.PatID = pid.PatientID;
				}

				if (string.IsNullOrEmpty(this.PatName) == true)
					if (string.IsNullOrEmpty(pid.PatientName) == false)
						this.PatName = pid.PatientName;

				if (string.IsNullOrEmpty(this.AddPatID) == true)
					if (string.IsNullOrEmpty(pid.AlternatePatientID) == false)
						this.AddPatID = pid.AlternatePatientID;

				if (this.BirthDate == DateTime.MinValue)
					if (pid.DateTimeOfBirth != DateTime.MinValue)
						this.BirthDate = pid.DateTimeOfBirth;
			}

			// The case number is filled from the PV1 visit number only when it is empty.
			if (pv1 != null)
				if (string.IsNullOrEmpty(this.CaseNo) == true)
					if (string.IsNullOrEmpty(pv1.VisitNumber) == false)
						this.CaseNo = pv1.VisitNumber;
		}

		/// <summary>
		/// Null stays null, and an empty string becomes HL7Null. The escape character is escaped
		/// first; otherwise the escape characters added by later replacements would be escaped
		/// again. With the default separators, "a|b\r\nc" becomes "a\F\b\.br\c".
		/// </summary>
		internal string EscapeText(string unescapeText)
		{
			if (unescapeText == null)
				return null;
			else if (unescapeText == string.Empty)
				return HL7Message.HL7Null;

			// Unicode line separators are treated as carriage returns
			foreach (char lineSeparator in new char[] { '\u0085', '\u2028', '\u2029' })
				unescapeText = unescapeText.Replace(lineSeparator, '\r');

			Regex lineBreaks = new Regex("(\\r\\n|\\n|\\r)");
			// All line-break forms are normalised to "\r\n" before escaping, and "\r\n" is later
			// turned into \.br\.
			unescapeText = lineBreaks.Replace(unescapeText, "\r\n");

			string esc = BinaryEscapeChar.ToString();
			StringBuilder result = new StringBuilder(unescapeText);

			result = result.Replace(esc, esc + "E" + esc);                                                           // Escape Character
			// These three replacements undo the escaping of break markers already present in the
			// text. For example, "x\.br\y" first becomes "x\E\.br\E\y" and is then restored to
			// "x\.br\y".
			result = result.Replace(esc + "E" + esc + ".br" + esc + "E" + esc, esc + ".br" + esc);                   // Keep existing breaklines
			result = result.Replace(esc + "E" + esc + ".br" + esc, esc + ".br" + esc);
			result = result.Replace(esc + ".br" + esc + "E" + esc, esc + ".br" + esc);
			// This runs after line breaks have been normalised, so every break becomes one marker.
			result = result.Replace("\r\n", esc + ".br" + esc);                                                      // This is a breakline - multiline
			result = result.Replace(BinaryFieldSeparator.ToString(), esc + "F" + esc);
			result = result.Replace(BinaryComponentSeparator.ToString(), esc + "S" + esc);
			result = result.Replace(BinarySubComponentSeparator.ToString(), esc + "T" + esc);
			result = result.Replace(BinaryRepetionSeparator.ToString(), esc + "R" + esc);

			return result.ToString();
		}

		/// <summary>
		/// HL7Null becomes an empty string, and null stays null. Sequences not listed in the
		/// alternation, such as "\X41\", are left unchanged.
		/// </summary>
		internal string UnescapeText(string escapeText)
		{
			if (escapeText == null)
				return null;
			else if (escapeText == HL7Message.HL7Null)
				return string.Empty;

			// One pass from left to right, so an escaped escape char cannot form a new sequence with
			// the text around it, e.g. "\E\F" stays "\F" and "\E\F\E\" becomes "\F\" rather than "\E|E\".
			string esc = Regex.Escape(BinaryEscapeChar.ToString());
			// Regex.Escape is needed because the default escape character '\' is a regex
			// metacharacter. For "\X0D0A\", the X0D branch fails on the following "0", and the
			// match falls through to X0D0A.
			return Regex.Replace(escapeText, esc + "(H|N|F|S|T|R|X0A|X0D|X0D0A|\\.br|E)" + esc, match => match.Groups[1].Value switch
			{
				"H" or "N" => "",														// Beginning / Ending Highlighting
				"F" => BinaryFieldSeparator.ToString(),
				"S" => BinaryComponentSeparator.ToString(),
				"T" => BinarySubComponentSeparator.ToString(),
				"R" => BinaryRepetionSeparator.ToString(),
				"X0A" => "\n",															// 0A would force a LF so this would be a PutLF
				"X0D" => "\r",															// 0D would force a CR so this would be a PutCR
				"E" => BinaryEscapeChar.ToString(),									// Escape Character
				_ => "\r\n"																// X0D0A and .br: This is a breakline - multiline
			});
		}

		/// <summary>
		/// Component list definition
		/// </summary>
		public static List<string> GetComponents(HL7Message message, string value)
		{
			// A null owner or an empty value gives a one-element list holding the value itself,
			// possibly null. Otherwise empty parts are kept, so "A^^B" gives ["A", "", "B"]. The
			// three overloads differ only in whose separator is used.
			if (message == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { message.BinaryComponentSeparator }, StringSplitOptions.None));
		}

		public static List<string> GetComponents(HL7Segment segment, string value)
		{
			if (segment == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { segment.BinaryComponentSeparator }, StringSplitOptions.None));
		}

		public static List<string> GetComponents(HL7Field field, string value)
		{
			if (field == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { field.BinaryComponentSeparator }, StringSplitOptions.None));
		}

		/// <summary>
		/// Splits the same way as GetComponents, but on the subcomponent separator.
		/// </summary>
		public static List<string> GetSubComponents(HL7Message message, string value)
		{
			if (message == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { message.BinarySubComponentSeparator }, StringSplitOptions.None));
		}

		public static List<string> GetSubComponents(HL7Segment segment, string value)
		{
			if (segment == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { segment.BinarySubComponentSeparator }, StringSplitOptions.None));
		}

		public static List<string> GetSubComponents(HL7Field field, string value)
		{
			if (field == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { field.BinarySubComponentSeparator }, StringSplitOptions.None));
		}

		/// <summary>
		/// Splits the same way as GetComponents, but on the repetition separator.
		/// </summary>
		public static List<string> GetRepetions(HL7Message message, string value)
		{
			if (message == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { message.BinaryRepetionSeparator }, StringSplitOptions.None));
		}

		public static List<string> GetRepetions(HL7Segment segment, string value)
		{
			if (segment == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { segment.BinaryRepetionSeparator }, StringSplitOptions.None));
		}

		public static List<string> GetRepetions(HL7Field field, string value)
		{
			if (field == null || string.IsNullOrEmpty(value) == true)
				return new List<string>() { value };

			return new List<string>(value.Split(new char[] { field.BinaryRepetionSeparator }, StringSplitOptions.None));
		}

		/// <summary>
		/// Joins the parts and then strips every trailing separator. For example, ["a", "", ""]
		/// joins to "a~~" and returns "a". An empty list gives "". A null owner or list gives null.
		/// </summary>
		public static string SetRepetions(HL7Message message, List<string> repetions)
		{
			if (message == null || repetions == null)
				return null;

			string sep = message.BinaryRepetionSeparator.ToString();
			string repetionText = string.Join(sep, repetions);
			while (repetionText.EndsWith(sep, StringComparison.Ordinal) == true)
				repetionText = repetionText.Substring(0, repetionText.Length - sep.Length);

			return repetionText;
		}

		/// <summary>
		/// Same as the message overload, but using the segment's separator.
		/// </summary>
		public static string SetRepetions(HL7Segment segment, List<string> repetions)
		{
			if (segment == null || repetions == null)
				return null;

			string sep = segment.BinaryRepetionSeparator.ToString();
			string repetionText = string.Join(sep, repetions);
			while (repetionText.EndsWith(sep, StringComparison.Ordinal) == true)
				repetionText = repetionText.Substring(0, repetionText.Length - sep.Length);

			return repetionText;
		}

		/// <summary>
		/// Same as the message overload, but using the field's separator.
		/// </summary>
		public static string SetRepetions(HL7Field field, List<string> repetions)
		{
			if (field == null || repetions == null)
				return null;

			string sep = field.BinaryRepetionSeparator.ToString();
			string repetionText = string.Join(sep, repetions);
			while (repetionText.EndsWith(sep, StringComparison.Ordinal) == true)
				repetionText = repetionText.Substring(0, repetionText.Length - sep.Length);

			return repetionText;
		}
		#endregion Binary
	}
}
