/*
 * Keeps the ordered list of HL7 messages carried by a request and moves them to and from the XML
 * form used by Request. Writing emits the base request XML first, then one child per message in
 * list order. Loading handles header, message-list and message elements here and passes every
 * other name to the base class. Each message element becomes an HL7Message owned by this request.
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
	public class HL7Request : Request
	{
		/// <summary>
		/// GenXmlElements writes messages in this order, and the integer indexers count from zero
		/// in it.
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
		/// Each step uses ?. so a missing level ends the chain with null instead of throwing; index
		/// 5 on a two-message list gives null for segment and field alike.
		/// </summary>
		public HL7Segment this[int messageIndex, int segmentIndex] { get { return this[messageIndex]?[segmentIndex]; } }
		public HL7Segment this[int messageIndex, string segmentType] { get { return this[messageIndex]?[segmentType]; } }
		public HL7Field this[int messageIndex, int segmentIndex, int fieldNo] { get { return this[messageIndex, segmentIndex]?[fieldNo]; } }
		public HL7Field this[int messageIndex, string segmentType, int fieldNo] { get { return this[messageIndex, segmentType]?[fieldNo]; } }
		#endregion

		public HL7Request(Content content) : base(content) { }

		public void AppendMessage(HL7Message message)
		{
			if (message == null) return;
			// A message already in the list is not added a second time, so appending the same
			// object twice keeps one entry.
			if (MessageList.Contains(message)) return;
			MessageList.Add(message);
		}

		protected override void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
		{
			if (xmlRequest == null) return;
			var xmlDoc = xmlRequest.OwnerDocument as XmlPosDocument;
			if (xmlDoc == null) return;

			base.GenXmlElements(xmlRequest, verbose);

			foreach(var msg in MessageList)
			{
				var xmlMessage = msg.GenXml(xmlDoc, verbose);
				if(xmlMessage != null) xmlRequest.AppendChild(xmlMessage);
			}
		}

		protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
		{
			try
			{
				// No attribute is handled here, so every name goes to the base; any exception is
				// logged and reported as not handled.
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
								// The header is cloned and the copy goes to the following message
								// element. Inside the message-list loop below, that happens before
								// the loop reaches that message.
								var cloned = element.CloneNode(true);
								next.AppendChild(cloned);
							}
						}
					}
					return true;
				case "mlist":
				case "messagelist":
				case "messages":
					// Clearing here drops messages loaded from earlier sibling elements; only
					// messages inside this list survive.
					MessageList?.Clear();
					foreach (XmlNode node in element.ChildNodes)
					{
						// Children go back through this same switch, so header, message and
						// base-class names are all accepted inside a list.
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
						// The message is created with this request as its owner before it loads
						// its own XML.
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
