/*
 * Holds one visit or encounter record for a patient: admission time, order placer, location,
 * patient class, insurance and several other text fields, plus a list of related visits and a list
 * of orders. LoadXml sends each XML attribute to LoadXmlAttributes and each child node to
 * LoadXmlElements, which match names case-insensitively against several aliases per field. List
 * containers are handled by recursing into LoadXmlElements for their children, and new
 * ISGRelatedVisit and ISGOrder objects are linked back to this visit through AppendRelatedVisit
 * and AppendOrder. GenXml writes the data back as a "visit" element, using one canonical child
 * name per non-empty field, followed by the related visits and the orders. Date parsing, element
 * creation and the unknown-name policy are all reached through Content, which comes from the
 * owning Patient.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using ACL;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.ISG
{
	/// <summary>
	/// Lises Lims Visit / Encounter data
	/// </summary>
	public class ISGVisit
	{
		/// <summary>
		/// Read from the aliases accessionno, accno or ano, as either an attribute or an element,
		/// and written back as the "accessionno" element.
		/// </summary>
		public string AccessionNo { get; set; }

		/// <summary>
		/// Free text that is kept separately from the RelatedVisits objects; GenXml writes both
		/// when they are set.
		/// </summary>
		public string RelatedNos { get; set; }

		/// <summary>
		/// DateTime.MinValue means "not set" here and for the other DateTime fields; IsEmpty and
		/// GenXmlElements both test against it.
		/// </summary>
		public DateTime AdmitDateTime { get; set; }

		public string AddPatientId { get; set; }

		public string OrderPlacer { get; set; }

		public string OrderPlacerLANR { get; set; }

		public string OrderPlacerAddress { get; set; }

		public string OrderPlacerBSNR { get; set; }

		public string AssignedPatientLocation { get; set; }

		public string PatientClass { get; set; }

		public string PatientType { get; set; }

		public string PatientCharge { get; set; }

		public string InsurancePlanID { get; set; }

		public string InsuranceCompanyID { get; set; }

		public string InsuranceCompanyName { get; set; }

		public string InsuranceCompanyAddress { get; set; }
		
		public string InsuranceGroupNumber { get; set; }

		public string InsuranceGroupName { get; set; }

		public string PlanType { get; set; }

		public string NameOfInsured { get; set; }

		public string InsuredsRelationshipToPatient { get; set; }

		public DateTime InsuredsDateOfBirth { get; set; }

		public string InsuredsAddress { get; set; }

		public string InsuredsIDNumber { get; set; }

		public string Ambulanzart { get; set; }

		public string BBAuftragsNummer { get; set; }

		public DateTime BBEinverstaendnisVon { get; set; }

		public string BBPseudoNummer { get; set; }

		public string ServicingFacilityValue { get; set; }

		public string ServicingFacilityMeaning { get; set; }

		/// <summary>
		/// Returns true only when every string it checks is null or empty and every date it checks
		/// equals DateTime.MinValue; OrderList and RelatedVisits are not looked at, so a visit that
		/// has orders but no field values still counts as empty.
		/// </summary>
		public bool IsEmpty {
			get
			{
				if (!string.IsNullOrEmpty(AccessionNo)) return false;
				if (!string.IsNullOrEmpty(RelatedNos)) return false;
				if (AdmitDateTime != DateTime.MinValue) return false;
				if (!string.IsNullOrEmpty(AddPatientId)) return false;
				if (!string.IsNullOrEmpty(OrderPlacer)) return false;
				if (!string.IsNullOrEmpty(OrderPlacerLANR)) return false;
				if (!string.IsNullOrEmpty(OrderPlacerAddress)) return false;
				if (!string.IsNullOrEmpty(OrderPlacerBSNR)) return false;
				if (!string.IsNullOrEmpty(AssignedPatientLocation)) return false;
				if (!string.IsNullOrEmpty(PatientClass)) return false;
				if (!string.IsNullOrEmpty(PatientType)) return false;
				if (!string.IsNullOrEmpty(PatientCharge)) return false;
				if (!string.IsNullOrEmpty(InsurancePlanID)) return false;
				if (!string.IsNullOrEmpty(InsuranceCompanyID)) return false;
				if (!string.IsNullOrEmpty(InsuranceCompanyName)) return false;
				if (!string.IsNullOrEmpty(InsuranceCompanyAddress)) return false;
				if (!string.IsNullOrEmpty(InsuranceGroupNumber)) return false;
				if (!string.IsNullOrEmpty(InsuranceGroupName)) return false;
				if (!string.IsNullOrEmpty(PlanType)) return false;
				if (!string.IsNullOrEmpty(NameOfInsured)) return false;
				if (!string.IsNullOrEmpty(InsuredsRelationshipToPatient)) return false;
				if (InsuredsDateOfBirth != DateTime.MinValue) return false;
				if (!string.IsNullOrEmpty(InsuredsAddress)) return false;
				if (!string.IsNullOrEmpty(InsuredsIDNumber)) return false;
				if (!string.IsNullOrEmpty(BBAuftragsNummer)) return false;
				if (BBEinverstaendnisVon != DateTime.MinValue) return false;
				if (!string.IsNullOrEmpty(BBPseudoNummer)) return false;
				if (!string.IsNullOrEmpty(ServicingFacilityValue)) return false;
				if (!string.IsNullOrEmpty(ServicingFacilityMeaning)) return false;
				return true;
			}
		}

		/// <summary>
		/// Returns null when no patient is attached; otherwise it returns the patient's Content.
		/// </summary>
		public Content Content
		{
			get
			{
				if (Patient == null) return null;
				return Patient.Content;
			}
		}

		/// <summary>
		/// Set by the constructor; the internal setter lets code in this assembly attach the visit
		/// to another patient.
		/// </summary>
		public ISGPatient Patient { get; internal set; }

		public object Parent
		{
			get
			{ 
				return Patient;
			}
		}

		public Request Request
		{
			get
			{
				if (Patient == null) return null;
				return Patient.Request;
			}
		}

		public Response Response
		{
			get
			{
				if (Patient == null) return null;
				return Patient.Response;
			}
		}

		/// <summary>
		/// True when OrderList holds at least one entry.
		/// </summary>
		public bool HasOrders
		{
			get
			{
				var list = OrderList;
				if (list == null) return false;
				return list.Any();
			}
		}

		/// <summary>
		/// Gives the order that was added first (insertion order), or null when OrderList is empty.
		/// </summary>
		public ISGOrder FirstOrder
		{
			get
			{
				var list = OrderList;
				if (list == null) return null;
				return list.FirstOrDefault();
			}
		}

		/// <summary>
		/// Gives the order that was added last, or null when OrderList is empty.
		/// </summary>
		public ISGOrder LastOrder
		{
			get
			{
				var list = OrderList;
				if (list == null) return null;
				return list.LastOrDefault();
			}
		}

		/// <summary>
		/// Has a public setter, so it can be replaced or set to null; AppendRelatedVisit recreates
		/// it when null, GenXmlElements reads it through ?., and loading a related-visits container
		/// replaces it.
		/// </summary>
		public List<ISGRelatedVisit> RelatedVisits { get; set; } = new List<ISGRelatedVisit>();

		/// <summary>
		/// The reference is readonly, but its contents are not: loading an orders container clears
		/// it before refilling it.
		/// </summary>
		public readonly List<ISGOrder> OrderList = new List<ISGOrder>();

		public ISGVisit(ISGPatient patient)
		{
			Patient = patient;
		}

		/// <summary>
		/// Ignores null and any order that List.Contains already finds, so the same order is never
		/// added twice; it sets the order's back-reference before adding it.
		/// </summary>
		public void AppendOrder(ISGOrder order)
		{
			if (order == null) return;
			if (OrderList.Contains(order)) return;
			order.Visit = this;
			OrderList.Add(order);
		}

		public void AppendRelatedVisit(ISGRelatedVisit rvisit)
		{
			if (rvisit == null) return;
			// Needed because the public setter may have left the list null.
			if (RelatedVisits == null) RelatedVisits = new List<ISGRelatedVisit>();
			if (RelatedVisits.Contains(rvisit)) return;
			// Re-parents the related visit even if it was built for another visit.
			rvisit.Visit = this;
			RelatedVisits.Add(rvisit);
		}

		/// <summary>
		/// Generates and appends a Xml Element that describes this visit.
		/// </summary>
		public XmlNode GenXml(XmlPosDocument xmlDoc)
		{
			const string nodeName = "visit";
			// CreateElement only creates the node and does not attach it; the caller must append
			// the returned element to its parent.
			var xmlVisit = (XmlPosElement)xmlDoc.CreateElement(nodeName);
			GenXmlAttributes(xmlVisit);
			GenXmlElements(xmlVisit);
			return xmlVisit;
		}

		/// <summary>
		/// Writes nothing; all visit data is written as child elements by GenXmlElements.
		/// </summary>
		private void GenXmlAttributes(XmlPosElement xmlVisit)
		{
		}

		private void GenXmlElements(XmlPosElement xmlVisit)
		{
			if (xmlVisit == null) return;
			// A direct cast, so an owner document that is not an XmlPosDocument throws
			// InvalidCastException; a null owner stops here.
			var doc = (XmlPosDocument)xmlVisit.OwnerDocument;
			if (doc == null) return;
			// Child elements come out in this fixed order: accessionno, relatednos, relatedvisits,
			// then the scalar fields, then the orders.
			if (!string.IsNullOrEmpty(AccessionNo)) Content.GenElement(doc, xmlVisit, "accessionno", AccessionNo);
			if (!string.IsNullOrEmpty(RelatedNos)) Content.GenElement(doc, xmlVisit, "relatednos", RelatedNos);
			// The "relatedvisits" wrapper is written only when the list is non-null and has
			// entries; each child comes from ISGRelatedVisit.GenXml as a "relatedvisit" element
			// and is read back by the matching case in LoadXmlElements.
			if (RelatedVisits?.Any() == true)
			{
				var rvlstElement = (XmlPosElement)doc.CreateElement("relatedvisits");
				foreach (var rvisit in RelatedVisits)
				{
					var rvisitElement = rvisit.GenXml(doc);
					if (rvisitElement != null) rvlstElement.AppendChild(rvisitElement);
				}
				xmlVisit.AppendChild(rvlstElement);
			} // if (RelatedVisits?.Any() == true)
			// The format is day.month.four-digit-year, then 24-hour time; the "." is literal,
			// while ":" in a .NET custom format is replaced by the current culture's time
			// separator.
			if (AdmitDateTime != DateTime.MinValue) Content.GenElement(doc, xmlVisit, "admitdatetime", AdmitDateTime.ToString("dd.MM.yyyy HH:mm:ss"));
			if (!string.IsNullOrEmpty(AddPatientId)) Content.GenElement(doc, xmlVisit, "addpatientid", AddPatientId);
			if (!string.IsNullOrEmpty(OrderPlacer)) Content.GenElement(doc, xmlVisit, "orderplacer", OrderPlacer);
			// The short names oplanr, opaddress and opbsnr are also accepted as load aliases, so
			// the written element can be read back.
			if (!string.IsNullOrEmpty(OrderPlacerLANR)) Content.GenElement(doc, xmlVisit, "oplanr", OrderPlacerLANR);
			if (!string.IsNullOrEmpty(OrderPlacerAddress)) Content.GenElement(doc, xmlVisit, "opaddress", OrderPlacerAddress);
			if (!string.IsNullOrEmpty(OrderPlacerBSNR)) Content.GenElement(doc, xmlVisit, "opbsnr", OrderPlacerBSNR);
			if (!string.IsNullOrEmpty(AssignedPatientLocation)) Content.GenElement(doc, xmlVisit, "assignedpatientlocation", AssignedPatientLocation);
			if (!string.IsNullOrEmpty(PatientClass)) Content.GenElement(doc, xmlVisit, "patientclass", PatientClass);
			if (!string.IsNullOrEmpty(PatientType)) Content.GenElement(doc, xmlVisit, "patienttype", PatientType);
			if (!string.IsNullOrEmpty(PatientCharge)) Content.GenElement(doc, xmlVisit, "patientcharge", PatientCharge);
			if (!string.IsNullOrEmpty(InsurancePlanID)) Content.GenElement(doc, xmlVisit, "insuranceplanid", InsurancePlanID);
			if (!string.IsNullOrEmpty(InsuranceCompanyID)) Content.GenElement(doc, xmlVisit, "insurancecompanyid", InsuranceCompanyID);
			if (!string.IsNullOrEmpty(InsuranceCompanyName)) Content.GenElement(doc, xmlVisit, "insurancecompanyname", InsuranceCompanyName);
			if (!string.IsNullOrEmpty(InsuranceCompanyAddress)) Content.GenElement(doc, xmlVisit, "insurancecompanyaddress", InsuranceCompanyAddress);
			if (!string.IsNullOrEmpty(InsuranceGroupNumber)) Content.GenElement(doc, xmlVisit, "insurancegroupnumber", InsuranceGroupNumber);
			if (!string.IsNullOrEmpty(InsuranceGroupName)) Content.GenElement(doc, xmlVisit, "insurancegroupname", InsuranceGroupName);
			if (!string.IsNullOrEmpty(PlanType)) Content.GenElement(doc, xmlVisit, "plantype", PlanType);
			if (!string.IsNullOrEmpty(NameOfInsured)) Content.GenElement(doc, xmlVisit, "nameofinsured", NameOfInsured);
			if (!string.IsNullOrEmpty(InsuredsRelationshipToPatient)) Content.GenElement(doc, xmlVisit, "insuredsrelationshiptopatient", InsuredsRelationshipToPatient);
			// Uses the same pattern as the admit time, and the value is read back through
			// Content.LoadDateTime.
			if (InsuredsDateOfBirth != DateTime.MinValue) Content.GenElement(doc, xmlVisit, "insuredsdateofbirth", InsuredsDateOfBirth.ToString("dd.MM.yyyy HH:mm:ss"));
			if (!string.IsNullOrEmpty(InsuredsAddress)) Content.GenElement(doc, xmlVisit, "insuredsaddress", InsuredsAddress);
			if (!string.IsNullOrEmpty(InsuredsIDNumber)) Content.GenElement(doc, xmlVisit, "insuredsidnumber", InsuredsIDNumber);
			if (!string.IsNullOrEmpty(Ambulanzart)) Content.GenElement(doc, xmlVisit, "ambulanzart", Ambulanzart);
			// bbanr, bbdatum, bbpnr, sfv and sfm are short aliases that both load switches accept.
			if (!string.IsNullOrEmpty(BBAuftragsNummer)) Content.GenElement(doc, xmlVisit, "bbanr", BBAuftragsNummer);
			if (BBEinverstaendnisVon != DateTime.MinValue) Content.GenElement(doc, xmlVisit, "bbdatum", BBEinverstaendnisVon.ToString("dd.MM.yyyy HH:mm:ss"));
			if (!string.IsNullOrEmpty(BBPseudoNummer)) Content.GenElement(doc, xmlVisit, "bbpnr", BBPseudoNummer);
			if (!string.IsNullOrEmpty(ServicingFacilityValue)) Content.GenElement(doc, xmlVisit, "sfv", ServicingFacilityValue);
			if (!string.IsNullOrEmpty(ServicingFacilityMeaning)) Content.GenElement(doc, xmlVisit, "sfm", ServicingFacilityMeaning);
			// generate all orders
			foreach (var order in OrderList)
			{
				// Orders are appended directly under the visit element with no list wrapper; on
				// load, o or order children are accepted both directly and inside an orders
				// container.
				var orderElement = order.GenXml(doc);
				if (orderElement != null) xmlVisit.AppendChild(orderElement);
			} // foreach (var order in Orders)
		}

		/// <summary>
		/// Loads Parameters from a xml node.
		/// </summary>
		/// <param name="validation">optional specifier for the validation interface</param>
		public void LoadXml(XmlNode node, IValidation validation)
		{
			// A null node leaves every field as it was.
			if (node == null) return;

			// do load attributes and elements
			foreach (XmlAttribute attr in node.Attributes)
			{
				// try to load this attribute
				if (!LoadXmlAttributes(attr.Name, attr.Value, validation))
				{
					// cannot load this attribute - well it is an unknown attribute
					var msg = ".loadxml() unknown attribute '" + attr.Name + "'";
					// Every unknown attribute is logged; validation.Fail is called only when
					// Content's flag is set and a validation object was passed. An attribute whose
					// value fails to parse also lands here, because LoadXmlAttributes catches the
					// exception and returns false.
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
					// Only "#comment" is accepted among non-element names, so text or whitespace
					// child nodes, named "#text" or "#whitespace", are reported here as unknown
					// elements.
					if (Content.UnknownElementIsLoadError
						&& validation != null)
					{
						validation.Fail(this, GetType().FullName + msg, "");
					}
				}
			}
		}

		/// <summary>
		/// Returns true when the name matches a known alias and the value was stored; unknown names
		/// and exceptions both return false.
		/// </summary>
		private bool LoadXmlAttributes(string name, string val, IValidation validation)
		{
			try
			{
				// A null name gives a null switch value, which no case matches, so it falls to
				// default.
				switch (name?.ToLower())
				{
					case "accessionno":
					case "accno":
					case "ano": AccessionNo = val; return true;
					// Several fields also accept segment-field keys such as pv1-8 or in1-16 as
					// aliases for the same property.
					case "rno":
					case "relatednos":
					case "relatedno":
					case "rnos": RelatedNos = val; return true;
					// Times
					case "admit":
					case "admitdate":
					// Parsing goes through Content.LoadDateTime; if it throws, the catch below
					// logs it and the attribute is treated as unknown.
					case "admitdatetime": AdmitDateTime = Content.LoadDateTime(val); return true;
					// IDs
					case "addpatientenid":
					case "addpatientid":
					case "addpatid": AddPatientId = val; return true;
					// Order Placer
					case "orderplacer":
					case "pv1-8":
					case "oplacer":
					case "op":
					case "referringdoctor": OrderPlacer = val; return true;
					case "orderplacerlanr":
					case "oplanr": OrderPlacerLANR = val; return true;
					case "opaddress":
					case "orderplaceraddress": OrderPlacerAddress = val; return true;
					case "orderplacerbsnr":
					case "opbsnr": OrderPlacerBSNR = val; return true;
					// station e.g. US_FRR_DRTXZZ_EN^INTERNE^OPA^9M02^^^^DRTX-S^FA
					case "pv1-3":
					case "station":
					case "assignedpatientlocation":
					// The single letter "s" is one of the aliases for the location.
					case "s": AssignedPatientLocation = val; return true;
					case "pv1-2":
					case "patientclass":
					case "pclass": PatientClass = val; return true;
					case "patienttype":
					case "ptype":
					case "pv1-18": PatientType = val; return true;
					case "patientcharge":
					case "pcharge":
					case "pv1-21": PatientCharge = val; return true;
					case "in1-2":
					case "insuranceplan":
					case "insuranceplanid": InsurancePlanID = val; return true;
					case "in1-3":
					case "insurancecompanyid":
					case "insurancecompany": InsuranceCompanyID = val; return true;
					case "in1-4":
					case "insurancecompanyname": InsuranceCompanyName = val; return true;
					case "in1-5":
					case "insurancecompanyaddress": InsuranceCompanyAddress = val; return true;
					case "in1-8":
					case "insurancegroupnumber": InsuranceGroupNumber = val; return true;
					case "in1-9":
					case "insurancegroupname": InsuranceGroupName = val; return true;
					case "plantype":
					case "in1-15": PlanType = val; return true;
					case "nameinsured":
					case "insuredname":
					case "nameofinsured":
					case "insuredsname":
					case "in1-16": NameOfInsured = val; return true;
					case "in1-17":
					case "insuredsrelationship":
					case "insuredsrelationshiptopatient":
					case "insuredrelationshiptopatient":
					case "insuredrelationship": InsuredsRelationshipToPatient = val; return true;
					case "in1-18":
					case "insureddateofbirth":
					case "insuredsdateofbirth": InsuredsDateOfBirth = Content.LoadDateTime(val); return true;
					case "insuredaddress":
					case "insuredsaddress":
					case "in1-19": InsuredsAddress = val; return true;
					case "insuredsid":
					case "insuredid":
					case "insuredidnumber":
					case "in1-49":
					case "insuredsidnumber": InsuredsIDNumber = val; return true;

					// The attribute aliases differ slightly from the element aliases; for example,
					// lanr and bsnr are accepted only as element names.
					case "ambulanzart":
					case "aart":
					case "ambulanz": Ambulanzart = val; return true;
					case "bbauftragnr":
					case "bbanr":
					case "bbauftrag":
					case "bban":
					case "bbauftragsnr":
					case "bbauftragnummer":
					case "bbauftragsnummer": BBAuftragsNummer = val; return true;
					case "bbvon":
					case "bbdatum":
					case "bbeinverstaendnisvon":
					// The consent date is parsed like the other dates.
					case "bbeinverstaendnis": BBEinverstaendnisVon = Content.LoadDateTime(val); return true;
					case "bbpnr":
					case "bbpseudonr":
					case "bbpseudonummer":
					case "bbpseudo": BBPseudoNummer = val; return true;
					case "sfv":
					case "servicingfacilityv":
					case "servicingfacilityvalue": ServicingFacilityValue = val; return true;
					case "sfm":
					case "servicingfacilitym":
					case "servicingfacilitymeaning": ServicingFacilityMeaning = val; return true;
					default:
						return false;
				} // switch (name) ...
			} // try ...
			catch (Exception e)
			{
				// Logged as critical, then reported to the caller as an unrecognised attribute by
				// the return below.
				Log.Log.Critical("LoadXmlAttributes", e);
			} // catch ...
			return false;
		}

		/// <summary>
		/// Unlike the attribute path, there is no try/catch here, so an exception from LoadDateTime
		/// passes out of LoadXml.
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
					// InnerText joins the text of all descendant nodes, so markup nested inside
					// the element is flattened.
					AccessionNo = element.InnerText;
					return true;
				case "relatednos":
				case "relatedno":
				case "rnos":
				case "rno": RelatedNos = element.InnerText; 
					return true;
				// A related-visits container replaces the current list, so earlier entries are
				// discarded and a second container starts the list again. Its children go through
				// this same method, so a field element inside it, such as accessionno, sets the
				// field on this visit.
				case "relatedvisitlist":
				case "relatedvisits":
				case "rvisits":
					RelatedVisits = new List<ISGRelatedVisit>();
					foreach (XmlNode child in element.ChildNodes)
					{
						// try to load this element
						if (!LoadXmlElements(child.Name, child, validation))
						{
							// cannot load this element - well it is an unknown element
							var msg = $"{".loadxml() unknown subelement"} '{child.Name}' in '{element.Name}'";
							// The same unknown-name policy as in LoadXml, but the message also
							// names the container.
							Log.Log.Warning(msg);
							if (Content.UnknownElementIsLoadError
								&& validation != null)
							{
								validation.Fail(this, GetType().FullName + msg, "");
							}
						}
					}
					return true;
				case "rv":
				case "rvisit":
				case "relatedvisit":
					{
						// The related visit is built with this visit as its parent before LoadXml
						// runs, because its loader reads Content through Visit; AppendRelatedVisit
						// then skips it if the list already contains it.
						var rvisit = new ISGRelatedVisit(this);
						rvisit.LoadXml(element, validation);
						AppendRelatedVisit(rvisit);
						return true;
					}
				// Times
				case "admitdatetime":
				case "admitdate":
				case "admit":
					// An empty or unparseable text is handled however Content.LoadDateTime handles
					// it; that result is stored as-is.
					AdmitDateTime = Content.LoadDateTime(element.InnerText);
					return true;
				// IDs
				case "addpatientenid":
				case "addpatientid":
				case "addpatid":
					AddPatientId = element.InnerText;
					return true;
				// PV1-8 18 XCN O 250 Referring doctor
				case "orderplacer":
				case "oplacer":
				case "op":
				case "referringdoctor":
				case "pv1-8":
					OrderPlacer = element.InnerText;
					return true;
				case "orderplacerlanr":
				case "oplanr":
				// lanr here and bsnr below are accepted as element names only.
				case "lanr":
					OrderPlacerLANR = element.InnerText;
					return true;
				case "orderplaceraddress":
				case "opaddress":
					OrderPlacerAddress = element.InnerText;
					return true;
				case "orderplacerbsnr":
				case "opbsnr":
				case "bsnr":
					OrderPlacerBSNR = element.InnerText;
					return true;
				// station e.g. US^FRR^DRTXZZ||INTERNE^OPA^9M02^^^^DRTX-S
				// PV1-3 3 PL C 1/20 Assigned patient location
				case "assignedpatientlocation":
				case "station":
				case "s":
				case "pv1-3":
					AssignedPatientLocation = element.InnerText;
					return true;
				// PV1-2 2 IS R 1/1 Patient class
				case "patientclass":
				case "pclass":
				case "pv1-2":
					PatientClass = element.InnerText;
					return true;
				// PV1-18 18 IS B 2/3 Patient type
				case "patienttype":
				case "ptype":
				case "pv1-18":
					PatientType = element.InnerText;
					return true;
				// PV1-21 21 NM O 8/1 Patient charge
				case "patientcharge":
				case "pcharge":
				case "pv1-21":
					PatientCharge = element.InnerText;
					return true;
				// IN1-2 2 PL R 180/40 Insurance plan id
				case "insuranceplanid":
				case "insuranceplan":
				case "in1-2":
					InsurancePlanID = element.InnerText;
					return true;
				// IN1-3 3 XON R 50/189 Insurance company id
				case "insurancecompanyid":
				case "insurancecompany":
				case "in1-3":
					InsuranceCompanyID = element.InnerText;
					return true;
				// IN1-4 4 XON O 250 Insurance company name
				case "insurancecompanyname":
				case "in1-4":
					InsuranceCompanyName = element.InnerText;
					return true;
				// IN1-5 5 XAD O 106 Insurance company address
				case "insurancecompanyaddress":
				case "in1-5":
					InsuranceCompanyAddress = element.InnerText;
					return true;
				// IN1-8 8 ST O 30 Group number
				case "insurancegroupnumber":
				case "in1-8":
					InsuranceGroupNumber = element.InnerText;
					return true;
				// IN1-9 9 IS O 70/250 Group name
				case "insurancegroupname":
				case "in1-9":
					InsuranceGroupName = element.InnerText;
					return true;
				// IN1-15 15 IS O 1/30 Plan type
				// Indicates whether the insurance plan is public or private.
				case "plantype":
				case "in1-15":
					PlanType = element.InnerText; 
					return true;
				// IN1-16 16 XPN O 250 Name of insured
				case "nameofinsured":
				case "nameinsured":
				case "insuredsname":
				case "insuredname":
				case "in1-16":
					NameOfInsured = element.InnerText;
					return true;
				// IN1-17 17 CE O 250/1 Insured's relationship to patient
				case "insuredsrelationshiptopatient":
				case "insuredsrelationship":
				case "insuredrelationshiptopatient":
				case "insuredrelationship":
				case "in1-17":
					InsuredsRelationshipToPatient = element.InnerText;
					return true;
				// IN1-18 18 TS O 16 Insured's date of birth
				case "insuredsdateofbirth":
				case "insureddateofbirth":
				case "in1-18":
					InsuredsDateOfBirth = Content.LoadDateTime(element.InnerText);
					return true;
				// IN1-19 19 XAD O 106 Insured's address
				case "insuredsaddress":
				case "insuredaddress":
				case "in1-19":
					InsuredsAddress = element.InnerText;
					return true;
				// IN1-49 49 ST O 15 Insured’s ID number
				case "insuredsidnumber":
				case "insuredidnumber":
				case "insuredsid":
				case "insuredid":
				case "in1-49":
					InsuredsIDNumber = element.InnerText;
					return true;

				case "ambulanz":
				case "ambulanzart":
				case "aart":
					Ambulanzart = element.InnerText;
					return true;
				case "bbauftragsnummer":
				case "bbauftragnummer":
				case "bbauftragsnr":
				case "bbauftragnr":
				case "bbauftrag":
				case "bbanr":
				case "bban":
					BBAuftragsNummer = element.InnerText;
					return true;
				case "bbeinverstaendnisvon":
				case "bbeinverstaendnis":
				case "bbvon":
				case "bbdatum":
					BBEinverstaendnisVon = Content.LoadDateTime(element.InnerText);
					return true;
				case "bbpseudonummer":
				case "bbpseudonr":
				case "bbpseudo":
				case "bbpnr":
					BBPseudoNummer = element.InnerText;
					return true;
				case "servicingfacilityvalue":
				case "servicingfacilityv":
				case "sfv":
					ServicingFacilityValue = element.InnerText;
					return true;
				case "servicingfacilitymeaning":
				case "servicingfacilitym":
				case "sfm":
					ServicingFacilityMeaning = element.InnerText;
					return true;
				// process orders
				case "orderlist": case "olist": case "orders":
					// Existing orders are dropped before the container is read; as with related
					// visits, field elements inside the container set this visit's own fields.
					OrderList.Clear();
					foreach (XmlNode child in element.ChildNodes)
					{
						// try to load this element
						if (!LoadXmlElements(child.Name, child, validation))
						{
							// cannot load this element - well it is an unknown element
							var msg = $"{".loadxml() unknown subelement"} '{child.Name}' in '{element.Name}'";
							Log.Log.Warning(msg);
							if (Content.UnknownElementIsLoadError
								&& validation != null)
							{
								validation.Fail(this, GetType().FullName + msg, "");
							}
						}
					}
					return true;
				case "o": case "order":
					{
						// The order is built with this visit as its parent before it loads, then
						// added through AppendOrder, which sets Visit again and skips duplicates.
						var order = new ISGOrder(this);
						order.LoadXml(element, validation);
						AppendOrder(order);
						return true;
               }
				// XML comments are accepted silently so they are not reported as unknown.
				case "#comment": return true;
			} //switch (name)
			// Returning false makes the caller log the name and, depending on Content's flag,
			// report a validation failure.
			return false;
		}
	}
}
