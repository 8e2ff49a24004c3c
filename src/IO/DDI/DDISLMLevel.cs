using System;

namespace BRARETIA.IO.DDI
{
    /// <summary>
	/// Statistische Auswertung zu einem SLMLevel des gesamtbestandes.
    /// </summary>
	public class DDISLMLevel
	{
		#region public member

		/// <summary>
		/// Übergeordnetes DDI-Objekt.
		/// </summary>
		public DDIStatistic Statistic { get; internal set; } = null!;
		/// <summary>
		/// SLM-Level.
		/// </summary>
		public uint Level { get; set; } = 0;

		/// <summary>
		/// Anzahl untersuchungen.
		/// </summary>
		public uint StudyCount { get; set; } = 0;
		/// <summary>
		/// Zeitspanne der gesamten Untersuchungen ["DD.HH:mm:ss.milliseconds"].
		/// </summary>
		public TimeSpan StudyTimeSpan { get { return DDIStatistic.GetTimeSpan(MinStudyDate, MaxStudyDate); } }
		/// <summary>
		/// Anzahl der Tage/tries[DD.HH]).
		/// </summary>
		public int StudyDays { get { return DDIStatistic.GetDays(MinStudyDate, MaxStudyDate); } }
		/// <summary>
		/// Unkodierte Größe in Bytes.
		/// </summary>
		public ulong SizeUncoded { get; set; } = 0;
		/// <summary>
		/// Kodierte Größe.
		/// </summary>
		public ulong SizeCoded { get; set; } = 0;
		/// <summary>
		/// Kleinstes vorkommendes Untersuchungsdatum.
		/// </summary>
		public DateTime MinStudyDate { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Größtes vorkommendes Untersuchungsdatum.
		/// </summary>
		public DateTime MaxStudyDate { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Erzeugt eine Instanz dieser Klasse.
		/// </summary>
		public DDISLMLevel()
		{
		}
		/// <summary>
		/// Erzeugt eine Instanz dieser Klasse.
		/// </summary>
		/// <param name="statistic">Parent-Objekt.</param>
		internal DDISLMLevel(DDIStatistic statistic)
		{
			Statistic = statistic;
		}
		#endregion
		#region IXmlable ElementName

		#endregion
		#region IXmlable Load/Gen

		/// <summary>
		/// Erzeugt einen xml-Knoten.
		/// </summary>
		/// <param name="xmlDoc">Dokument mit welchem der element erzeugt wird.</param>
		/// <returns>XmlElement.</returns>
		public System.Xml.XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
		{
			var xmlSLMLevel = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("slmlevel");
			GenXmlAttributes(xmlSLMLevel);
			GenXmlElements(xmlSLMLevel);
			return xmlSLMLevel;
		}
		private void GenXmlAttributes(ACL.Sys.XmlPosElement xmlSLMLevel)
		{
		}
		/// <summary>
		/// Writes fields as child elements only. Zero values and MinValue dates are left out, so
		/// loading them back keeps the defaults.
		/// </summary>
		private void GenXmlElements(ACL.Sys.XmlPosElement xmlSLMLevel)
		{
			if (xmlSLMLevel is ACL.Sys.XmlPosElement == false) return;
			var xmldoc = (ACL.Sys.XmlPosDocument?)xmlSLMLevel.OwnerDocument;
			if (xmldoc is ACL.Sys.XmlPosDocument == false) return;
			// Level 0 is never written. A level loaded without a level element stays at 0, and
			// DDIStatistic's level chart rejects that value.
			if (Level > 0) Content.GenElement(xmldoc, xmlSLMLevel, "level", Level.ToString());
			if (StudyCount > 0) Content.GenElement(xmldoc, xmlSLMLevel, "studycount", StudyCount.ToString());
			// The date format has no seconds fraction and no zone, so reloaded dates lose any
			// sub-second part.
			if (MinStudyDate != DateTime.MinValue) Content.GenElement(xmldoc, xmlSLMLevel, "minstudydate", MinStudyDate.ToString("dd.MM.yyyy HH:mm:ss"));
			if (MaxStudyDate != DateTime.MinValue) Content.GenElement(xmldoc, xmlSLMLevel, "maxstudydate", MaxStudyDate.ToString("dd.MM.yyyy HH:mm:ss"));
			if (SizeUncoded > 0) Content.GenElement(xmldoc, xmlSLMLevel, "sizeuncoded", SizeUncoded.ToString());
			if (SizeCoded > 0) Content.GenElement(xmldoc, xmlSLMLevel, "sizecoded", SizeCoded.ToString());
		}
		/// <summary>
		/// Lädt objekt infos aus dem Xml-Element.
		/// </summary>
		/// <param name="xmlSLMLevel">XmlElement.</param>
		/// <returns>Validation(siehe Acl.Data.Validation).</returns>
		public ACL.Data.IValidation LoadXml(System.Xml.XmlNode xmlSLMLevel)
		{
			var validation = new ACL.Data.Validation();
			LoadXml(xmlSLMLevel, validation);
			return validation;
		}
		/// <summary>
		/// Lädt objekt infos aus dem Xml-Element.
		/// </summary>
		/// <param name="node">XmlElement.</param>
		/// <param name="validation">Rückgabe für ein Validation-Objekt.</param>
		public void LoadXml(System.Xml.XmlNode node, ACL.Data.IValidation validation)
		{
			if (node == null) return;
			foreach (System.Xml.XmlAttribute attr in node.Attributes)
			{
				if (LoadXmlAttributes(attr.Name, attr.Value, validation) == false)
				{
					var msgfalse = ".loadxml() unknown attribute '" + attr.Name + "'";
					Log.Log.Warning(msgfalse);
					if (Content.UnknownAttributeIsLoadError == true && validation != null) { validation.Fail(this, GetType().FullName + msgfalse, ""); }
				}
			}
			foreach (System.Xml.XmlNode attr in node.ChildNodes)
			{
				if (LoadXmlElements(attr.Name, attr, validation) == false)
				{
					var msgfalse = ".loadxml() unknown element '" + attr.Name + "'";
					Log.Log.Warning(msgfalse);
					if (Content.UnknownElementIsLoadError == true && validation != null) { validation.Fail(this, GetType().FullName + msgfalse, ""); }
				}
			}
		}
		private bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
		{
			try
			{
				// Attribute names are matched without regard to case, and short aliases are
				// accepted. A parse failure is logged here and reported as unknown, so the
				// property keeps its previous value.
				switch (name?.ToLower())
				{
					case "level": 
					case "slmlevel":			
						Level = Content.LoadUInt(val); 
						return true;
					case "count": 
					case "studycount":			
						StudyCount = Content.LoadUInt(val); 
						return true;
					case "min": 
					case "mindate": 
					case "minstudydate":		
						MinStudyDate = Content.LoadDateTime(val); 
						return true;
					case "max": 
					case "maxdate": 
					case "maxstudydate":		
						MaxStudyDate = Content.LoadDateTime(val);
						return true;
					case "uncoded": 
					case "sizeuncoded":			
						SizeUncoded = Content.LoadULong(val);
						return true;
					case "coded": 
					case "sizecoded":			
						SizeCoded = Content.LoadULong(val); 
						return true;
				}
			}
			catch (Exception e)
			{
				Log.Log.Critical("LoadXmlAttributes", e);
			}
			return false;
		}
		/// <summary>
		/// Lädt objekt infos aus dem Xml-Element.
		/// </summary>
		/// <param name="name">NodeName.</param>
		/// <param name="element">XmlElement.</param>
		/// <param name="validation">Rückgabe für ein Validation-Objekt.</param>
		protected virtual bool LoadXmlElements(string? name, System.Xml.XmlNode? element, ACL.Data.IValidation validation)
		{
			if (element == null) return false;
			// Element parsing has no try/catch, unlike the attribute path. A malformed value is
			// passed on to the caller instead of being logged as unknown.
			switch (name?.ToLower())
			{
				case "level": 
				case "slmlevel":			Level = Content.LoadUInt(element.InnerText); 
					return true;
				case "count": 
				case "studycount":			StudyCount = Content.LoadUInt(element.InnerText); 
					return true;
				case "min": 
				case "mindate": 
				case "minstudydate":		MinStudyDate = Content.LoadDateTime(element.InnerText); 
					return true;
				case "max": 
				case "maxdate": 
				case "maxstudydate":		MaxStudyDate = Content.LoadDateTime(element.InnerText); 
					return true;
				case "uncoded": 
				case "sizeuncoded":			SizeUncoded = Content.LoadULong(element.InnerText); 
					return true;
				case "coded": 
				case "sizecoded":			SizeCoded = Content.LoadULong(element.InnerText); 
					return true;

				// Comment nodes are accepted, so they do not produce unknown-element warnings.
				case "#comment":			
					return true;//ignore comments
			}
			return false;
        }

        public override string ToString()
        {
			return $"slmlevel: {Level}";
        }

        #endregion
    }
}
