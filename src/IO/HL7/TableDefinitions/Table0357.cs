using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	/// <summary>
	/// One HL7 code table. Every instance registers itself in List, so lookups see each constructed
	/// entry, including any built outside this class.
	/// </summary>
	public class Table0357 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0357( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			// Each instance joins List here. This relies on List being assigned before the static
			// entries below run, because static fields initialise in textual order. Moving List
			// below the entries would make it null at this point and throw.
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		/// <summary>
		/// Matches Value or Description with an ordinal, case-insensitive comparison. For example,
		/// both "0" and "message ACCEPTED" return MessageAccepted. A null or empty argument returns
		/// null before the list is searched. An unknown code also yields null rather than throwing,
		/// so callers must check. If two entries share a code or description, the one declared
		/// first is returned.
		/// </summary>
		public static Table0357 GetTable0357 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Must stay declared above the entries so it exists when their constructors add to it.
		/// Entries are searched in the order they are declared below.
		/// </summary>
		public static readonly List< Table0357> List = new List< Table0357>();
		
		/// <summary>
		/// Message was accepted, it was fully conformant with the requirements of the Conformance Profile or Implementation Profile
		/// </summary>
		public static readonly Table0357 MessageAccepted = new Table0357("0", "Message accepted", "Nachricht akzeptiert");
		/// <summary>
		/// Errors in the sequence of segments.
		/// </summary>
		public static readonly Table0357 SegmentSequenceError = new Table0357("100", "Segment sequence error", "Fehler in der Segmentreihenfolge");
		/// <summary>
		/// A required value in a mandatory field was omitted.
		/// </summary>
		public static readonly Table0357 RequiredFieldMissing = new Table0357("101", "Required field missing", "erforderliches Feld leer");
		/// <summary>
		/// An error has been encountered involving HL7 data types. This error is likely to occur if, e.g. text values are sent where numeric, timestamp, or codeID types are expected, or numeric values are sent where text is expected.
		/// </summary>
		public static readonly Table0357 DataTypeError = new Table0357("102", "Data type error", "Datentypfehler");
		/// <summary>
		/// The approved set of HL7 values were not found.
		/// </summary>
		public static readonly Table0357 TableValueNotFound = new Table0357("103", "Table value not found", "fehlender Eintrag in der Tabelle");
		/// <summary>
		/// Value exceeds length limitation specified in theBase Standard, Conformance Profile or Implementation Profile.
		/// </summary>
		public static readonly Table0357 ValueTooLong = new Table0357("104", "Value too long", "Wert zu lang");
		/// <summary>
		/// An error has been encountered related to HL7 message content. Message is not -conformant with the applicable specification’s (base standard, conformance profile or implementation profile) cardinality.
		/// </summary>
		public static readonly Table0357 Error198 = new Table0357("198", "An error has been encountered related to HL7 message content. Message is not -conformant with the applicable specification’s (base standard, conformance profile or implementation profile) cardinality.", "An error has been encountered related to HL7 message content. Message is not -conformant with the applicable specification’s (base standard, conformance profile or implementation profile) cardinality.");
		/// <summary>
		/// Any other error with the HL7 syntax that is not captured in any of the other error codes in this set.
		/// </summary>
		public static readonly Table0357 Error199 = new Table0357("199", "Any other error with the HL7 syntax that is not captured in any of the other error codes in this set.", "Any other error with the HL7 syntax that is not captured in any of the other error codes in this set.");
		/// <summary>
		/// Message type is invalid.
		/// </summary>
		public static readonly Table0357 UnsupportedMessageType = new Table0357("200", "Unsupported message type", "Nachrichtentyp wird nicht unterstützt");
		/// <summary>
		/// Event code is unknown.
		/// </summary>
		public static readonly Table0357 UnsupportedEventCode = new Table0357("201", "Unsupported event code", "Ereignis wird nicht unterstützt");
		/// <summary>
		/// Processing id is unknown.
		/// </summary>
		public static readonly Table0357 UnsupportedProcessingId = new Table0357("202", "Unsupported processing id", "Processing-ID wird nicht unterstützt");
		/// <summary>
		/// Version id is unknown.
		/// </summary>
		public static readonly Table0357 UnsupportedVersionId = new Table0357("203", "Unsupported version id", "Version wird nicht unterstützt");
		/// <summary>
		/// Key identifier (e.g., patient-id, visit-id, account) sent on a nonkey update is unknown.
		/// </summary>
		public static readonly Table0357 UnknownKeyIdentifier = new Table0357("204", "Unknown key identifier", "Schlüsselwert nicht gefunden");
		/// <summary>
		/// Key identifier on an add already exists on file.
		/// </summary>
		public static readonly Table0357 DuplicateKeyIdentifier = new Table0357("205", "Duplicate key identifier", "doppelter Schlüsselwert");
		/// <summary>
		/// Key identifier on an update is currently being edited by another user.
		/// </summary>
		public static readonly Table0357 ApplicationRecordLocked = new Table0357("206", "Application record locked", "Datensatz durch Applikation gesperrt");
		/// <summary>
		/// Application internal error.
		/// </summary>
		public static readonly Table0357 ApplicationInternalError = new Table0357("207", "Application internal error", "applikationsinterner Fehler");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			// Returns the bare code, so string formatting of an entry writes the code into the
			// message.
			return Value;
		}
	}
}
