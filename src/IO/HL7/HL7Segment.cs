/*
 * Represents one HL7 segment as fields keyed by number, with field 0 holding the segment type, and
 * converts it to and from XML and the delimited wire text. Separator characters come from the
 * owning message, or standard HL7 defaults when there is none. LoadBinary numbers each piece of
 * the split text from zero. GenBinary pads missing numbers with separators. XML loading reads
 * attributes first, then child elements, creating an HL7Field per field element. AppendField
 * stores each new field and ties it back to this segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml;

using ACL.Sys;
using ACL.Data;

using BRARETIA.IO.Log;

namespace BRARETIA.IO.HL7
{
	public class HL7Segment
	{
		#region Properties
		public HL7Message Message { get; internal set; }
		public char BinaryFieldSeparator { get { return Message?.BinaryFieldSeparator ?? '|'; } }
		public char BinaryComponentSeparator { get { return Message?.BinaryComponentSeparator ?? '^'; } }
		public char BinaryRepetionSeparator { get { return Message?.BinaryRepetionSeparator ?? '~'; } }
		public char BinaryEscapeChar { get { return Message?.BinaryEscapeChar ?? '\\'; } }
		public char BinarySubComponentSeparator { get { return Message?.BinarySubComponentSeparator ?? '&'; } }
		public bool RocheHack { get { return Message?.RocheHack ?? false; } }
		public string Type { get { return this[0]?.Value; } }
		/// <summary>
		/// Builds a new list on every read, so changing the result leaves the dictionary untouched,
		/// and each call copies all fields.
		/// </summary>
		internal List<HL7Field> FieldList { get { return new List<HL7Field>(_FieldDictionary.Values); } }
		/// <summary>
		/// Keys are field numbers, and AppendField keeps one field per number, with the last one
		/// stored winning.
		/// </summary>
		internal Dictionary<int, HL7Field> _FieldDictionary = new Dictionary<int, HL7Field>();
		#endregion

		#region Accessors
		//---------------------------------------------------------------------
		// [] Accessors
		public HL7Field this[int fieldno]
		{
			get
			{
				if (_FieldDictionary.IsNullOrEmpty()) return null;
				if (!_FieldDictionary.ContainsKey(fieldno)) return null;
				return _FieldDictionary[fieldno];
			}
		}
		#endregion

		//---------------------------------------------------------------------
		public HL7Segment(HL7Message message)
		{
			Message = message;
		}

		//---------------------------------------------------------------------
		// Conversion
		//---------------------------------------------------------------------
		public static T ConvertTo<T>(HL7Segment segment) where T : HL7Segment
		{
			if (segment == null) return default(T);
			if (segment is T) return (T)segment;
			// Otherwise looks for a constructor of T that takes an HL7Segment, like the typed
			// segments' copy constructors. Any failure, including the lack of such a constructor,
			// yields default(T).
			try { return (T)Activator.CreateInstance(typeof(T), new object[] { segment }); }
			catch { return default(T); }
		}
		//---------------------------------------------------------------------
		// Helpers
		//---------------------------------------------------------------------
		public HL7Segment Clone(bool deep)
		{
			// A shallow clone keeps only the message link and starts with no fields, not even the
			// type in field 0.
			var result = new HL7Segment(Message);
			if (deep)
			{
				foreach (var field in FieldList)
				{
					// AppendField points each cloned field at the new segment.
					var newField = field.Clone();
					result.AppendField(newField);
				}
			}
			return result;
		}

		public void AppendField(HL7Field field)
		{
			if (field == null) return;
			if (_FieldDictionary == null) _FieldDictionary = new Dictionary<int, HL7Field>();
			// An existing number is replaced, not duplicated; on both paths the field's Segment is
			// set to this segment.
			if (_FieldDictionary.ContainsKey(field.No))
			{
				field.Segment = this;
				_FieldDictionary[field.No] = field;
				return;
			}
			field.Segment = this;
			_FieldDictionary.Add(field.No, field);
		}

		public string FieldValue(int fieldIndex)
		{
			var result = this[fieldIndex];
			if (result == null) return null;
			return result.Value;
		}

		public XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
		{
			var name = "s";
			if (verbose) name = "segment";
			var xmlSegment = xmlDoc.CreateElement(name) as XmlPosElement;
			GenXmlAttributes(xmlSegment, verbose);
			GenXmlElements(xmlSegment, verbose);
			return xmlSegment;
		}

		private void GenXmlAttributes(XmlPosElement xmlSegment, bool verbose)
		{
			if (xmlSegment == null) return;
			if (verbose)
			{
				// The count is written only when fields exist and is ignored on load, where the
				// fields themselves are read instead.
				if (FieldList != null && FieldList.Count > 0) xmlSegment.SetAttribute("count", FieldList.Count.ToString());
			}
			else
			{
				if (FieldList != null && FieldList.Count > 0) xmlSegment.SetAttribute("c", FieldList.Count.ToString());
			}
		}

		private void GenXmlElements(XmlPosElement xmlSegment, bool verbose)
		{
			if (xmlSegment == null) return;
			var xmlDoc = xmlSegment.OwnerDocument as XmlPosDocument;
			if (xmlDoc == null) return;

			foreach (var field in FieldList)
			{
				var xmlField = field.GenXml(xmlDoc, verbose);
				if (xmlField != null) xmlSegment.AppendChild(xmlField);
			}
		}

		public void LoadXml(XmlNode node, IValidation validation)
		{
			if (node == null) return;
			//Process attributes
			foreach (XmlAttribute attrib in node.Attributes)
			{
				if (!LoadXmlAttributes(attrib.Name, attrib.Value, validation))
				{
					var error = ".loadxml() unknown attribute '" + attrib.Name + "'";
					Log.Log.Warning(error);
					if (Content.UnknownAttributeIsLoadError && validation != null) validation.Fail(this, GetType().FullName + error, "");
				}
			}
			//Process elements
			foreach (XmlNode childNode in node.ChildNodes)
			{
				if (!LoadXmlElements(childNode.Name, childNode, validation))
				{
					var error = ".loadxml() unknown element '" + childNode.Name + "'";
					Log.Log.Warning(error);
					if (Content.UnknownElementIsLoadError && validation != null) validation.Fail(this, GetType().FullName + error, "");
				}
			}
		}

		private bool LoadXmlAttributes(string name, string val, IValidation validation)
		{
			try
			{
				switch (name?.ToLower())
				{
					case "descr":
					case "d":
						// Description and count hold nothing to restore, so they are accepted and
						// their values dropped.
						return true;
					case "count":
					case "c":
						return true;
				}
			}
			catch (Exception ex) { Log.Log.Critical("LoadXmlAttributes", ex); }
			return false;
		}

		private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
		{
			if (element == null) return false;
			switch (name?.ToLower())
			{
				case "fieldlist":
				case "flist":
				case "fields":
					{
						// Resetting here discards fields loaded before the list element, so a
						// field list replaces rather than extends them.
						_FieldDictionary = new Dictionary<int, HL7Field>();
						foreach (XmlNode node in element.ChildNodes)
						{
							if (!LoadXmlElements(node.Name, node, validation))
							{
								var error = $"{".loadxml() unknown subelement"} '{node.Name}' in '{element.Name}'";
								Log.Log.Warning(error);
								if (Content.UnknownElementIsLoadError && validation != null) validation.Fail(this, GetType().FullName + error, "");
							}
						}
					}
					break;
				case "f":
				case "field":
					{
						var field = new HL7Field(this);
						field.LoadXml(element, validation);
						AppendField(field);
					}
					return true;
				// Comments are accepted so they raise no unknown-element warning.
				case "#comment":
					return true;
				default: return false;
			}
			return true;
		}

		public string GenBinary()
		{
			var result = new StringBuilder();
			// Ordering uses HL7Field's own comparison. The padding loop below only adds separators
			// while index is below the next field number, so it relies on fields coming in
			// ascending number order.
			var sorted = FieldList.OrderBy(item => item).ToList();
			if (sorted.Any())
			{
				int index = 0;
				foreach (var field in sorted)
				{
					// Fields 0 'PID', 1 'a' and 3 'b' give 'PID|a||b' plus a carriage return; the
					// doubled separator marks the absent field 2.
					while (index < field.No)
					{
						result.Append(BinaryFieldSeparator);
						index++;
					}
					result.Append(field.Value);
				}
			}
			// RocheHack adds one trailing separator, so the example above becomes 'PID|a||b|'
			// before the carriage return.
			if (RocheHack) result.Append(BinaryFieldSeparator);
			result.Append('\r');
			return result.ToString();
		}

		internal const string Error_LoadBinary_WithoutFields = "segment without fields";
		public void LoadBinary(string binaryText, IValidation validation)
		{
 			// The reset comes first, so empty input leaves the segment with no fields instead of
 			// the previous ones.
 			_FieldDictionary = new Dictionary<int, HL7Field>();

			//if the segment is completely empty, return
			if (string.IsNullOrEmpty(binaryText)) return;

			var fields = binaryText.Split(new[] { BinaryFieldSeparator }, StringSplitOptions.None);
			if (fields.Length == 0)
			{
				if (validation != null) validation.Fail(this, Error_LoadBinary_WithoutFields, "");
				return;
			}

			var fieldIndex = 0;
			foreach (var fieldText in fields)
			{
				// Numbering follows position, so 'PID|a||b' yields fields 0 to 3, with field 2
				// built from empty text. Each field's text is passed on whole, components
				// included.
				var field = new HL7Field(this, fieldIndex, fieldText);
				AppendField(field);
				fieldIndex++;
			}
		}

		public override string ToString()
		{
			return ($"Segment [{Type}]");
		}
	}
}
