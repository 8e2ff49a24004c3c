/*
 * Keeps the ordered list of HL7 messages carried by a response and converts them to and from the
 * XML form used by Response. Output starts with the base response XML, followed by one element per
 * message in list order. Loading handles header, message-list and message elements here and sends
 * any other name to the base class. Each message element becomes an HL7Message owned by this
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using System.Runtime.CompilerServices;

using BRARETIA.IO.Log;

using ACL.Sys;
using ACL.Data;

namespace BRARETIA.IO.HL7
{
	public class HL7Response : Response
	{
		/// <summary>
		/// Order is significant: XML output and the integer indexers both follow it, counting from
		/// zero.
		/// </summary>
		public readonly List<HL7Message> MessageList = new List<HL7Message>();
		public bool HasMessages { get { return MessageList?.Any() ?? false; } }
		public HL7Message FirstMessage { get { return MessageList?.FirstOrDefault(); } }
		public HL7Message LastMessage { get { return MessageList?.LastOrDefault(); } }

		#region Accessors
		//---------------------------------------------------------------------
		// [] Accessors

		public HL7Message this[int messageIndex] { get { return MessageList?.ElementAtOrDefault(messageIndex); } }
		/// <summary>
		/// Each level uses ?. so an out-of-range index at any level gives null rather than an
		/// exception; for example, message 3 of a one-message response gives null.
		/// </summary>
		public HL7Segment this[int messageIndex, int segmentIndex] { get { return this[messageIndex]?[segmentIndex]; } }
		public HL7Segment this[int messageIndex, string segmentType] { get { return this[messageIndex]?[segmentType]; } }
		public HL7Field this[int messageIndex, int segmentIndex, int fieldNo] { get { return this[messageIndex, segmentIndex]?[fieldNo]; } }
		public HL7Field this[int messageIndex, string segmentType, int fieldNo] { get { return this[messageIndex, segmentType]?[fieldNo]; } }
		#endregion

		public HL7Response(Content content) : base(content)
		{ }

		public void AppendMessage(HL7Message message)
		{
			if (message == null) return;
			// Appending an object that is already listed does nothing, so each message appears at
			// most once.
			if (MessageList.Contains(message)) return;
			MessageList.Add(message);
		}

		protected override void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
		{
			if (xmlResponse == null) return;
			var xmlDoc = xmlResponse.OwnerDocument as XmlPosDocument;
			if (xmlDoc == null) return;

			base.GenXmlElements(xmlResponse, verbose);

			foreach (var msg in MessageList)
			{
				var xmlMessage = msg.GenXml(xmlDoc, verbose);
				if (xmlMessage != null) xmlResponse.AppendChild(xmlMessage);
			}
		}

		protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
		{
			try
			{
				// With only a default case, every attribute is left to the base; exceptions are
				// logged and the attribute is treated as unknown.
				switch (name?.ToLower())
				{
					default:
						return base.LoadXmlAttributes(name, val, validation);
				}
			}
			catch (Exception ex) { Log.Log.Critical("LoadXmlAttributes", ex); }
			return false;
		}

		protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
		{
			if (element == null) return false;
			switch (name?.ToLower())
			{
				case "header":
				case "h":
					{
						//special needs to check the next node. if it's "message" or "m", we append the header
						//node to the end so the HL7Message::LoadXml() can catch it. This is solely designed
						//to ease the editing of the HL7 xml message.
						var next = element.NextSibling;
						if (next != null)
						{
							if (string.Equals(next.Name, "message", StringComparison.OrdinalIgnoreCase) ||
								string.Equals(next.Name, "m", StringComparison.OrdinalIgnoreCase))
							{
								// A deep copy of the header, children included, is added to the
								// following message element. Within the message-list loop below,
								// this happens before that element is visited.
								var cloned = element.CloneNode(true);
								next.AppendChild(cloned);
							}
						}
					}
					return true;
				case "mlist":
				case "messagelist":
				case "messages":
					// Messages loaded from earlier sibling elements are discarded here, so only
					// the list's own children remain afterwards.
					MessageList?.Clear();
					foreach (XmlNode node in element.ChildNodes)
					{
						// Recursion through this switch lets a list hold headers, messages and any
						// name the base class accepts.
						if (!LoadXmlElements(node.Name, node, validation))
						{
							var error = $"{".loadxml() unknown subelement"} '{node.Name}' in '{element.Name}'";
							Log.Log.Warning(error);
							if (Content.UnknownElementIsLoadError && validation != null) validation.Fail(this, GetType().FullName + error, "");
						}
					}
					return true;
				case "message":
				case "m":
					{
						// Passing this response as owner happens before the message reads its
						// element.
						var msg = new HL7Message(this);
						msg.LoadXml(element, validation);
						AppendMessage(msg);
					}
					return true;
				default:
					return base.LoadXmlElements(name, element, validation);
			}
		}
	}
}
