using System;
using System.Xml;
using ACL;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.ISG
{
	/// <summary>
	/// Lises Lims Visit / Encounter data
	/// </summary>
	public class ISGRelatedVisit
	{
		public string AccessionNo { get; set; }

		public DateTime AdmitDateTime { get; set; }

		public bool IsEmpty
		{
			get
			{
				if (!string.IsNullOrEmpty(AccessionNo)) return false;
				if (AdmitDateTime != DateTime.MinValue) return false;
				return true;
			}
		}

		/// <summary>
		/// Comes from the owning visit, and through it the patient. It is null without a visit, and
		/// LoadXml and LoadXmlAttributes dereference it.
		/// </summary>
		public Content Content
		{
			get
			{
				if (Visit == null) return null;
				return Visit.Content;
			}
		}

		public ISGVisit Visit { get; internal set; }

		public object Parent
		{
			get { return Visit; }
		}

		public ISGPatient Patient
		{
			get
			{
				var visit = Visit;
				if (visit == null) return null;
				return visit.Patient;
			}
		}

		public Request Request
		{
			get
			{
				if (Visit == null || Visit.Patient == null) return null;
				return Visit.Patient.Request;
			}
		}

		public Response Response
		{
			get
			{
				if (Visit == null || Visit.Patient == null) return null;
				return Visit.Patient.Response;
			}
		}

		public ISGRelatedVisit(ISGVisit visit)
		{
			Visit = visit;
		}

		/// <summary>
		/// Generates and appends a Xml Element that describes this visit.
		/// </summary>
		public XmlNode GenXml(XmlPosDocument xmlDoc)
		{
			const string nodeName = "relatedvisit";
			var xmlVisit = (XmlPosElement)xmlDoc.CreateElement(nodeName);
			GenXmlAttributes(xmlVisit);
			GenXmlElements(xmlVisit);
			return xmlVisit;
		}

		private void GenXmlAttributes(XmlPosElement xmlVisit)
		{
			if (xmlVisit == null) return;
			if (!string.IsNullOrEmpty(AccessionNo)) xmlVisit.SetAttribute("accessionno", AccessionNo);
			// Same date format as in ISGVisit, for example 05.03.2024 14:07:00.
			if (AdmitDateTime != DateTime.MinValue) xmlVisit.SetAttribute("admitdatetime", AdmitDateTime.ToString("dd.MM.yyyy HH:mm:ss"));
		}

		private void GenXmlElements(XmlPosElement xmlVisit)
		{ }

		/// <summary>
		/// Loads Parameters from a xml node.
		/// </summary>
		/// <param name="validation">optional specifier for the validation interface</param>
		public void LoadXml(XmlNode node, IValidation validation)
		{
			if (node == null) return;

			// do load attributes and elements
			foreach (XmlAttribute attr in node.Attributes)
			{
				// try to load this attribute
				if (!LoadXmlAttributes(attr.Name, attr.Value, validation))
				{
					// cannot load this attribute - well it is an unknown attribute
					var msg = ".loadxml() unknown attribute '" + attr.Name + "'";
					Log.Log.Warning(msg);
					if (Content.UnknownAttributeIsLoadError
						&& validation != null)
					{
						validation.Fail(this, GetType().FullName + msg, "");
					}
				}
			}
			// read the elements
			foreach (XmlNode child in node.ChildNodes)
			{
				// try to load this element
				if (!LoadXmlElements(child.Name, child, validation))
				{
					// cannot load this element - well it is an unknown element
					var msg = ".loadxml() unknown element '" + child.Name + "'";
					Log.Log.Warning(msg);
					if (Content.UnknownElementIsLoadError
						&& validation != null)
					{
						validation.Fail(this, GetType().FullName + msg, "");
					}
				}
			}
		}

		/// <summary>
		/// Any exception, for example from date parsing, is logged and returned as false, so it is
		/// also reported as an unknown attribute.
		/// </summary>
		private bool LoadXmlAttributes(string name, string val, IValidation validation)
		{
			try
			{
				switch (name?.ToLower())
				{
					case "accessionno":
					case "accno":
					case "ano": AccessionNo = val; return true;
					case "admitdatetime":
					case "admitdate":
					case "admit": AdmitDateTime = Content.LoadDateTime(val); return true;
					default:
						return false;
				} // switch (name) ...
			} // try ...
			catch (Exception e)
			{
				Log.Log.Critical("LoadXmlAttributes", e);
			} // catch ...
			return false;
		}

		/// <summary>
		/// There is no try/catch here, so a date that fails to parse propagates out of LoadXml.
		/// </summary>
		private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
		{
			if (element == null) return false;
			switch (name?.ToLower())
			{
				// basic data
				case "accessionno":
				case "accno":
				case "ano":
					AccessionNo = element.InnerText;
					return true;
				case "admit":
				case "admitdatetime":
				case "admitdate":
					AdmitDateTime = Content.LoadDateTime(element.InnerText);
					return true;
				case "#comment": return true;
			} //switch (name)
			return false;
		}
	}
}
