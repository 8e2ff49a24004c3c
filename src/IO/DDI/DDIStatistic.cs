/*
 * Holds archive-wide study statistics (study count, earliest and latest study date, coded and
 * uncoded size) together with lists of per-SLM-level and per-SLM-status breakdowns, reads and
 * writes them as XML, and draws them as bar-chart bitmaps. LoadXml reads the node's attributes
 * first and then its children; "slmlevel" and "status" children become child objects that
 * AppendSLMLevel or AppendSLMStatus bind back to this instance. Each chart is built on its first
 * read and kept in a private field that only its getter assigns, so counts or list entries changed
 * afterwards do not show in an image already built. SwitchSLMLevelImageType chooses which cached
 * level chart SLMLevelImage returns.
 */
using System;
using System.Linq;

namespace BRARETIA.IO.DDI
{
    /// <summary>
	/// Statistische Auswertung des gesamtbestandes.
    /// </summary>
	public class DDIStatistic
	{
		#region public member

		/// <summary>
		/// Übergeordnetes DDI-Objekt.
		/// </summary>
		public DDIContainer Container { get; internal set; } = null!;

		/// <summary>
		/// Anzahl untersuchungen.
		/// </summary>
		public uint StudyCount { get; set; } = 0;
		/// <summary>
		/// Zeitspanne der gesamten Untersuchungen ["DD.HH:mm:ss.milliseconds"].
		/// </summary>
		public TimeSpan StudyTimeSpan { get { return GetTimeSpan(MinStudyDate, MaxStudyDate); } }
		/// <summary>
		/// Berechnet eine TimeSpan.
		/// </summary>
		/// <param name="min">von DateTime.</param>
		/// <param name="max">bis DateTime.</param>
		/// <returns>Time Span.</returns>
		internal static TimeSpan GetTimeSpan(DateTime min, DateTime max)
		{
			// A max earlier than min gives a negative span; with both dates left at
			// DateTime.MinValue the span is zero.
			return max - min;
		}
		/// <summary>
		/// Anzahl der Tage/tries[DD.HH]).
		/// </summary>
		public int StudyDays { get { return GetDays(MinStudyDate, MaxStudyDate); } }
		/// <summary>
		/// Berechnet die anzahl der tage/Tries.
		/// </summary>
		/// <param name="min">von DateTime.</param>
		/// <param name="max">bis DateTime.</param>
		/// <returns>Anzahl tage.</returns>
		internal static int GetDays(DateTime min, DateTime max)
		{
			// TimeSpan.Days counts whole days and drops the rest, so a span of 1 day 23 hours
			// gives 1 and a span under 24 hours gives 0.
			return GetTimeSpan(min, max).Days;
		}

		/// <summary>
		/// Unkodierte Größe in Bytes.
		/// </summary>
		public ulong SizeUncoded { get; set; } = 0;
		/// <summary>
		/// Kodierte Größe.
		/// </summary>
		public ulong SizeCoded { get; set; } = 0;

		/// <summary>
		/// True wenn die Statistik SLMLevels enthält, ansonten false.
		/// </summary>
		public bool HasSLMLevels { get { var list = SLMLevelList; if (list == null) return false; return list.Any(); } }
		/// <summary>
		/// Der erste Eintrag aus der Liste der Slmlevels.
		/// </summary>
		public DDISLMLevel? FirstSLMLevel { get { var list = SLMLevelList; if (list == null) return null; return list.FirstOrDefault(); } }
		/// <summary>
		/// Der letzte Eintrag aus der Liste der Slmlevels.
		/// </summary>
		public DDISLMLevel? LastSLMLevel { get { var list = SLMLevelList; if (list == null) return null; return list.LastOrDefault(); } }
		/// <summary>
		/// True wenn die Statistik SLMStati enthält, ansonten false.
		/// </summary>
		public bool HasSLMStatus { get { var list = SLMStatusList; if (list == null) return false; return list.Any(); } }
		/// <summary>
		/// Der erste Eintrag aus der Liste der Untersuchungsstati.
		/// </summary>
		public DDISLMStatus? FirstSLMStatus { get { var list = SLMStatusList; if (list == null) return null; return list.FirstOrDefault(); } }
		/// <summary>
		/// Der letzte Eintrag aus der Liste der Untersuchungsstati.
		/// </summary>
		public DDISLMStatus? LastSLMStatus { get { var list = SLMStatusList; if (list == null) return null; return list.LastOrDefault(); } }

		/// <summary>
		/// Kleinstes vorkommendes Untersuchungsdatum.
		/// </summary>
		public DateTime MinStudyDate { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Größtes vorkommendes Untersuchungsdatum.
		/// </summary>
		public DateTime MaxStudyDate { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Liste mit slmlevels.
		/// </summary>
		public System.Collections.Generic.List<DDISLMLevel> SLMLevelList { get; } = new System.Collections.Generic.List<DDISLMLevel>();
		/// <summary>
		/// Liste mit slmstati.
		/// </summary>
		public System.Collections.Generic.List<DDISLMStatus> SLMStatusList { get; } = new System.Collections.Generic.List<DDISLMStatus>();

		/// <summary>
		/// Erzeugt eine Instanz dieser Klasse.
		/// </summary>
		public DDIStatistic()
		{
		}
		/// <summary>
		/// Erzeugt eine Instanz dieser Klasse.
		/// </summary>
		/// <param name="container">Parent-Objekt.</param>
		internal DDIStatistic(DDIContainer container)
		{
			// Used by LoadXmlElements-style construction so a new statistic already knows its
			// container; the parameterless constructor leaves Container at its null-forgiving
			// default.
			Container = container;
		}

		/// <summary>
		/// Diagrammart der SLM-Level statistie.
		/// </summary>
		public SLMLevelImageTypes SLMLevelImageType { get; set; } 
		/// <summary>
		/// Umschalten der Statistik für SLM-Level.
		/// </summary>
        public void SwitchSLMLevelImageType()
		{
			// Cycles StudyCount, then SizeUncoded, then SizeCoded, then back to StudyCount; any
			// value outside the enum falls to SizeUncoded.
			switch (SLMLevelImageType)
			{
				case SLMLevelImageTypes.StudyCount:		SLMLevelImageType = SLMLevelImageTypes.SizeUncoded; break;
				case SLMLevelImageTypes.SizeUncoded:	SLMLevelImageType = SLMLevelImageTypes.SizeCoded; break;
				case SLMLevelImageTypes.SizeCoded:		SLMLevelImageType = SLMLevelImageTypes.StudyCount; break;
				default:								SLMLevelImageType = SLMLevelImageTypes.SizeUncoded; break;
			}
		}
		/// <summary>
		/// Grafik mit SLMLevelstatistik.
		/// </summary>
		public ACL.Imaging.Image? SLMLevelImage
		{
            get 
			{
                // SLMLevelImageType starts at its enum default StudyCount, so before any switch
                // this returns the study-count chart.
                return SLMLevelImageType switch
                {
                    SLMLevelImageTypes.SizeUncoded => SLMLevelSizeUncodedImage,
                    SLMLevelImageTypes.SizeCoded => SLMLevelSizeCodedImage,
                    _ => SLMLevelStudyCountImage,
                }; 
            }
		}
		/// <summary>
		/// Cache for the study-count level chart; null means not yet built.
		/// </summary>
		private ACL.Imaging.Image? _SLMLevelStudyCountImage;
		/// <summary>
		/// Grafik mit SLMLevelstatistik.
		/// </summary>
		public ACL.Imaging.Image? SLMLevelStudyCountImage
		{
			get 
			{ 
				if (_SLMLevelStudyCountImage == null)
				{
					 // The bitmap is built once here and the same instance is returned on later
					 // reads.
					 _SLMLevelStudyCountImage = BuildSLMLevelImage(SLMLevelImageTypes.StudyCount);
				}
				return _SLMLevelStudyCountImage; 
			}
		}
		private ACL.Imaging.Image? _SLMLevelSizeCodedImage;
		/// <summary>
		/// Grafik mit SLMLevelstatistik.
		/// </summary>
		public ACL.Imaging.Image? SLMLevelSizeCodedImage
		{ 
			get 
			{ 
				if (_SLMLevelSizeCodedImage == null)
				{
					_SLMLevelSizeCodedImage = BuildSLMLevelImage(SLMLevelImageTypes.SizeCoded);
				}
				return _SLMLevelSizeCodedImage; 
			}
		}
		private ACL.Imaging.Image? _SLMLevelSizeUncodedImage;
		/// <summary>
		/// Grafik mit SLMLevelstatistik.
		/// </summary>
		public ACL.Imaging.Image? SLMLevelSizeUncodedImage
		{
			get 
			{ 
				if (_SLMLevelSizeUncodedImage == null)
				{
					_SLMLevelSizeUncodedImage = BuildSLMLevelImage(SLMLevelImageTypes.SizeUncoded);
				}
				return _SLMLevelSizeUncodedImage;
			}
		}
		/// <summary>
		/// Erzeugt ein Bild mit SLM-Level Statistik.
		/// </summary>
		/// <returns></returns>
		private ACL.Imaging.Image BuildSLMLevelImage(SLMLevelImageTypes type)
		{
			// Declared nullable and outside the try so the finally block can dispose it only when
			// it was created.
			System.Drawing.StringFormat? format = null;
			System.Drawing.Bitmap bitmap;
			System.Drawing.Rectangle allrect;
			System.Drawing.Rectangle level1rect, level2rect, level3rect, level4rect, level5rect;
			string alllevel, level1, level2, level3, level4, level5;
			float alllevelcount = 0;
			float level1val = 0;
			float level2val = 0;
			float level3val = 0;
			float level4val = 0;
			float level5val = 0;

			// Fixed 400 by 200 canvas; the label font is 4 percent of the height, i.e. 8 pixels.
			int width = 400;
			int height = 200;
			using (System.Drawing.Font font = new System.Drawing.Font("Microsoft Sans Serif", (float)(height * 0.04), System.Drawing.GraphicsUnit.Pixel))
			{
				bitmap = DDIContainer.GetBitmap(width, height);
				using System.Drawing.Graphics graph = DDIContainer.GetGraphics(bitmap);
				alllevel = "Alle";
				int margin = (2);
				var textsize = graph.MeasureString(alllevel, font);
				var allouterwidth = width - 2 * margin;
				// Leaves one line of label text plus margins below the bars, since level labels
				// are drawn under each bar's bottom edge.
				var allouterheight = height - ((int)textsize.Height + 2 * margin);
				// Splits the width into 19 equal parts: six bars ("Alle" and levels 1 to 5), each
				// 2 parts wide with a 1-part gap before each, i.e. 3*5+4. With 400 pixels:
				// (400-4)/19 = 20 by integer division.
				var partwidth = allouterwidth / (3 * 5 + 4);
				// Each entry is matched by its Level number; a repeated level keeps the later
				// value, and a level outside 1 to 5 throws, so no image is produced.
				foreach (DDISLMLevel item in SLMLevelList)
				{
					if (item.Level == 1) level1val = GetSLMValue(item, type);
					else if (item.Level == 2) level2val = GetSLMValue(item, type);
					else if (item.Level == 3) level3val = GetSLMValue(item, type);
					else if (item.Level == 4) level4val = GetSLMValue(item, type);
					else if (item.Level == 5) level5val = GetSLMValue(item, type);
					else throw new Exception($"unknown slmlevel '{item.Level}'.");
				}
				// The total bar uses this statistic's own totals rather than the sum of the level
				// values, so level bars are scaled against those totals.
				alllevelcount = StudyCount;
				switch (type)
				{
					case SLMLevelImageTypes.StudyCount: alllevelcount = StudyCount; break;
					case SLMLevelImageTypes.SizeCoded: alllevelcount = SizeCoded; break;
					case SLMLevelImageTypes.SizeUncoded: alllevelcount = SizeUncoded; break;
				}
				// A zero total would divide by zero in GetSLMLevelValRect, so the chart shows the
				// centered text "Keine Daten" instead.
				if (alllevelcount == 0)
				{
					using (System.Drawing.Font f = new System.Drawing.Font("Microsoft Sans Serif", (float)(height * 0.1), System.Drawing.GraphicsUnit.Pixel))
					{
						System.Drawing.StringFormat centerformat = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center };
						using (System.Drawing.StringFormat formatxxx = centerformat)
						{
							graph.DrawString("Keine Daten", f, System.Drawing.Brushes.Black, (float)(width / 2), (float)(height / 2), formatxxx);
							return new ACL.Imaging.Image(bitmap) { IsJPG = false };
						}
					}
				}

				// The total bar fills the full bar height and starts one part in from the margin,
				// at x = 2 + 20 = 22 for a 20-pixel part.
				allrect = new System.Drawing.Rectangle(margin + (partwidth), margin, 2 * partwidth, allouterheight);
				level1 = "Level 1";
				// Each level bar is placed by its number; see GetSLMLevelValRect for the height
				// scaling.
				level1rect = GetSLMLevelValRect(1, level1val, allrect, alllevelcount, partwidth);
				level2 = "Level 2";
				level2rect = GetSLMLevelValRect(2, level2val, allrect, alllevelcount, partwidth);
				level3 = "Level 3";
				level3rect = GetSLMLevelValRect(3, level3val, allrect, alllevelcount, partwidth);
				level4 = "Level 4";
				level4rect = GetSLMLevelValRect(4, level4val, allrect, alllevelcount, partwidth);
				level5 = "Level 5";
				level5rect = GetSLMLevelValRect(5, level5val, allrect, alllevelcount, partwidth);
				format = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center };
				try
				{
					// The total bar is drawn first so level bars and their labels lie on top of it
					// where they overlap.
					DrawSLMStatusRects(graph, font, alllevel, alllevelcount.ToString("0"), allrect, format);
					DrawSLMStatusRects(graph, font, level1, level1val.ToString("0"), level1rect, format);
					DrawSLMStatusRects(graph, font, level2, level2val.ToString("0"), level2rect, format);
					DrawSLMStatusRects(graph, font, level3, level3val.ToString("0"), level3rect, format);
					DrawSLMStatusRects(graph, font, level4, level4val.ToString("0"), level4rect, format);
					DrawSLMStatusRects(graph, font, level5, level5val.ToString("0"), level5rect, format);

					return new ACL.Imaging.Image(bitmap) { IsJPG = false };
				}
				finally
				{
					// Disposed on both return paths of the try.
					if (format != null) format.Dispose();
				}
			}
		}
        /// <summary>
        /// Returns the chart's measure for one level as float; large ulong sizes lose precision in
        /// this conversion, which only affects the drawn height and rounded label.
        /// </summary>
        private float GetSLMValue(DDISLMLevel level, SLMLevelImageTypes type)
        {
            switch (type)
            {
                // Integer-to-float conversion happens in these returns.
                case SLMLevelImageTypes.StudyCount: return level.StudyCount;
                case SLMLevelImageTypes.SizeCoded: return level.SizeCoded;
                case SLMLevelImageTypes.SizeUncoded: return level.SizeUncoded;
				default: return 0;
            }
        }
		/// <summary>
		/// Height is the level's share of the total, scaled to the total bar's height: height 186,
		/// total 200, value 50 gives 186/200*50 = 46.5, truncated to 46. The bar's bottom lines up
		/// with the total bar, and its left edge is count*3 parts right of it, e.g. level 2 with
		/// 20-pixel parts sits 120 pixels further right.
		/// </summary>
		private System.Drawing.Rectangle GetSLMLevelValRect(int count, float val, System.Drawing.Rectangle allRect, float allVal, int partwidth)
		{
			int inputheight = (int)(allRect.Height / allVal * val);
			System.Drawing.Rectangle rect = new System.Drawing.Rectangle(allRect.Left + (count * 3 * partwidth), allRect.Bottom - inputheight, 2 * partwidth, inputheight);
			return rect;
		}
		/// <summary>
		/// Level-chart drawing: fills the bar orange, outlines it, or draws only a baseline when
		/// its height is zero; the level name is centered under the bar and the value is centered
		/// just above its bottom edge.
		/// </summary>
		private static void DrawSLMStatusRects(System.Drawing.Graphics g, System.Drawing.Font font, string levelLabel, string valLabel, System.Drawing.Rectangle countRect, System.Drawing.StringFormat format)
		{
			g.FillRectangle(System.Drawing.Brushes.Orange, countRect);
			if (countRect.Height > 0)
				g.DrawRectangle(System.Drawing.Pens.Black, countRect);
			else
				g.DrawLine(System.Drawing.Pens.Black, countRect.Left, countRect.Bottom, countRect.Right, countRect.Bottom);
            g.DrawString(levelLabel, font, System.Drawing.Brushes.Black, countRect.Left + (countRect.Width / 2), countRect.Bottom, format);
			float valtextHeight = (g.MeasureString(valLabel, font)).Height;
			g.DrawString(valLabel, font, System.Drawing.Brushes.Black, countRect.Left + (countRect.Width / 2), countRect.Bottom - valtextHeight, format);
		}
		/// <summary>
		/// Cache for the status chart; null means not yet built.
		/// </summary>
		private ACL.Imaging.Image? _SLMStatusImage;
		/// <summary>
		/// Grafik mit SLM-Status Statistik.
		/// </summary>
		public ACL.Imaging.Image? SLMStatusImage
		{
			get 
			{ 
				if (_SLMStatusImage == null)
				{
					_SLMStatusImage = BuildSLMStatusImage();
				}
				return _SLMStatusImage; 
			}
		}

		/// <summary>
		/// Erzeugt ein Bild mit SLM-Status Statistik.
		/// </summary>
		/// <returns>Statistikgrafik.</returns>
		private ACL.Imaging.Image BuildSLMStatusImage()
		{
			System.Drawing.Bitmap bitmap;
			System.Drawing.Rectangle allrect, countRect, timeRect;
			string alllabel;

			int width = 400;
			// Square 400 by 400 canvas, unlike the 400 by 200 level chart.
			int height = 400;
			int margin = 2;

			bitmap = DDIContainer.GetBitmap(width, height);
			using (System.Drawing.Graphics graph = DDIContainer.GetGraphics(bitmap))
			{
				// Rows are laid out in parts: 3 per status (a 2-part bar plus a gap) plus 4 for
				// the total row and spacing. With 4 statuses: 16 parts, (400-4)/16 = 24 pixels
				// each, and a 36-pixel font.
				int partcount = (SLMStatusList.Count * 3 + 4);
				int partheight = (height - (2 * margin)) / partcount;
				using System.Drawing.Font font = new System.Drawing.Font("Microsoft Sans Serif", (float)(partheight * 1.5), System.Drawing.GraphicsUnit.Pixel);

				// A sample label is measured to reserve a left column wide enough for the status
				// codes drawn at x = 0.
				string testlabel = "suspendedx";
				var textsize = graph.MeasureString(testlabel, font);
				// Bar width is what remains after that column and the margins, so the total bar
				// ends at x = 398.
				var marginright = width - ((int)textsize.Width + 2 * margin);

				double alllabelcount = 0;
				alllabelcount = StudyCount;
				int allPartwidth = marginright;

				alllabel = "Alle";
				allrect = new System.Drawing.Rectangle(margin + (int)(textsize.Width), margin + partheight, allPartwidth, 2 * partheight);

				// The total row uses allrect as count bar, time range and frame at once, so it
				// shows a full bar with whiskers at both ends.
				DrawSLMStatusRects(graph, font, alllabel, alllabelcount,
								  allrect, allrect, allrect);
				int count = 1;
                foreach (DDISLMStatus item in SLMStatusList)
                {
					double Label = item.StudyCount;
					DateTime min = item.MinStudyDate;
					DateTime max = item.MaxStudyDate;
					// Shown when an entry has no Status object.
					string StatusLabel = "???";
					if (item.Status != null)
						StatusLabel = item.Status.Code;
					// Count bar and date-range whisker are computed separately for the same row.
					countRect = GetSLMStatusStudyCountRect(count, Label, allrect, partheight);
					timeRect = GetSLMStatusTimeRect(count, min, max, allrect, partheight);
					DrawSLMStatusRects(graph, font, StatusLabel, Label,
									  countRect, timeRect, allrect);
					count++;
				}

				return new ACL.Imaging.Image(bitmap) { IsJPG = false };
			}
		}
		private System.Drawing.Rectangle GetSLMStatusStudyCountRect(int count, double studyCount, System.Drawing.Rectangle allRect, int partheight)
		{
			// StudyCount is converted through int before use as the divisor for the bar widths.
			double allVal = (int)StudyCount;
			// Width is this status's share of all studies: a 396-pixel frame with 30 of 120
			// studies gives 396/120*30 = 99.
			int inputwidth = (int)(allRect.Width / allVal * studyCount);
			// Row offset: with allRect.Top 26 and 24-pixel parts, row 1 starts at 26 + 72 = 98.
			System.Drawing.Rectangle rect = new System.Drawing.Rectangle(allRect.Left,
																		 allRect.Top + (count * 3 * partheight), inputwidth, 2 * partheight);
			return rect;
		}
		/// <summary>
		/// Status date ranges are placed on the overall axis from MinStudyDate to MaxStudyDate,
		/// measured in whole days. Example: a 100-day archive on a 396-pixel frame, with a status
		/// starting on day 25 and lasting 50 days, gives a left edge 99 pixels in and a width of
		/// 198 pixels. If the overall span is under one day, the range covers the full frame width.
		/// </summary>
		private System.Drawing.Rectangle GetSLMStatusTimeRect(int count, DateTime min, DateTime max, System.Drawing.Rectangle allRect, int partheight)
		{
			// Overall span in whole days, truncated as in GetDays.
			float days = StudyDays;
			if (days <= 0)
				return new System.Drawing.Rectangle(allRect.Left, (1 * partheight) + (count * 3 * partheight), allRect.Width, 2 * partheight);
			int locx = allRect.Left;
			int width;
			// A status starting on the overall first date keeps the frame's left edge and skips
			// the offset calculation.
			if (min != MinStudyDate)
			{
				float daysMin2Min =GetDays(MinStudyDate, min);
				locx = allRect.Left + (int)(allRect.Width / days * daysMin2Min);
			}
			float daysBetweenMinMax = GetDays(min, max);
			width = (int)(allRect.Width / days * daysBetweenMinMax);
			// The row top is measured from y = 0 rather than from allRect.Top, so it differs from
			// the count bar's top by allRect.Top minus one part.
			System.Drawing.Rectangle rect = new System.Drawing.Rectangle(locx,
																		 (1 * partheight) + (count * 3 * partheight), width, 2 * partheight);
			return rect;
		}
		/// <summary>
		/// Status-chart drawing: fills the count bar orange and draws the date range as a
		/// horizontal line with vertical whiskers at its ends. A whisker is drawn only when that
		/// end lies inside the frame; otherwise the line is clipped to the frame edge.
		/// </summary>
		private static void DrawSLMStatusRects(System.Drawing.Graphics g, System.Drawing.Font font,
											   string statusLabel, double studycountLabel,
											   System.Drawing.Rectangle countRect,
											   System.Drawing.Rectangle timeRect,
											   System.Drawing.Rectangle allRect)
		{
			g.FillRectangle(System.Drawing.Brushes.Orange, countRect);

			int minx = timeRect.Left, maxx = timeRect.Right;
			if (minx >= allRect.Left) g.DrawLine(System.Drawing.Pens.Black, minx, timeRect.Top, minx, timeRect.Bottom);
			else minx = allRect.Left;
			if (maxx <= allRect.Right) g.DrawLine(System.Drawing.Pens.Black, maxx, timeRect.Top, maxx, timeRect.Bottom);
			else maxx = allRect.Right;
			int middley = timeRect.Top + (timeRect.Height / 2);
			// The middle line needs both end points right of x = 0.
			if (minx > 0 && maxx > 0) g.DrawLine(System.Drawing.Pens.Black, minx, middley, maxx, middley);
			
			// The status code is drawn at the left edge, in the column reserved by the measured
			// sample label.
			g.DrawString(statusLabel, font, System.Drawing.Brushes.Black, 0, timeRect.Top);
            g.DrawString(studycountLabel.ToString("0"), font, System.Drawing.Brushes.Black, countRect.Left, countRect.Top);
		}

        /// <summary>
        /// A null entry is ignored; otherwise the entry is bound to this statistic and appended
        /// with no duplicate check. Cached charts are not rebuilt.
        /// </summary>
        public void AppendSLMLevel(DDISLMLevel slmlevel)
		{
			if (slmlevel == null) return;
			slmlevel.Statistic = this;
			SLMLevelList.Add(slmlevel);
		}
        /// <summary>
        /// Same binding rules as AppendSLMLevel, for status entries.
        /// </summary>
        public void AppendSLMStatus(DDISLMStatus slmstatus)
        {
			if (slmstatus == null) return;
            slmstatus.Statistic = this;
            SLMStatusList.Add(slmstatus);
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
			var xmlStatistic = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("statistic");
			GenXmlAttributes(xmlStatistic);
			GenXmlElements(xmlStatistic);
			return xmlStatistic;
		}
		private void GenXmlAttributes(ACL.Sys.XmlPosElement xmlStatistic)
		{
		}
		/// <summary>
		/// Zero counts and sizes and MinValue dates are omitted, so default values produce no
		/// element. Dates use the "dd.MM.yyyy HH:mm:ss" format. Level children come after the
		/// totals, followed by status children, each in list order.
		/// </summary>
		private void GenXmlElements(ACL.Sys.XmlPosElement xmlStatistic)
		{
			if (xmlStatistic is ACL.Sys.XmlPosElement == false) return;
			var xmldoc = (ACL.Sys.XmlPosDocument?)xmlStatistic.OwnerDocument;
			if (xmldoc is ACL.Sys.XmlPosDocument == false) return;
			if (StudyCount > 0) Content.GenElement(xmldoc, xmlStatistic, "studycount", StudyCount.ToString());
			if (MinStudyDate != DateTime.MinValue) Content.GenElement(xmldoc, xmlStatistic, "minstudydate", MinStudyDate.ToString("dd.MM.yyyy HH:mm:ss"));
			if (MaxStudyDate != DateTime.MinValue) Content.GenElement(xmldoc, xmlStatistic, "maxstudydate", MaxStudyDate.ToString("dd.MM.yyyy HH:mm:ss"));
			if (SizeUncoded > 0) Content.GenElement(xmldoc, xmlStatistic, "sizeuncoded", SizeUncoded.ToString());
			if (SizeCoded > 0) Content.GenElement(xmldoc, xmlStatistic, "sizecoded", SizeCoded.ToString());
			foreach (DDISLMLevel item in SLMLevelList)
			{
				var element = item.GenXml(xmldoc);
				xmlStatistic.AppendChild(element);
			}
			foreach (DDISLMStatus item in SLMStatusList)
			{
				var element = item.GenXml(xmldoc);
				xmlStatistic.AppendChild(element);
			}
		}
		/// <summary>
		/// Lädt objekt infos aus dem Xml-Element.
		/// </summary>
		/// <param name="xmlStatistic">XmlElement.</param>
		/// <returns>Validation(siehe Acl.Data.Validation).</returns>
		public ACL.Data.IValidation LoadXml(System.Xml.XmlNode xmlStatistic)
		{
			var validation = new ACL.Data.Validation();
			LoadXml(xmlStatistic, validation);
			return validation;
		}
		/// <summary>
		/// Lädt objekt infos aus dem Xml-Element.
		/// </summary>
		/// <param name="node">XmlElement.</param>
		/// <param name="validation">Rückgabe für ein Validation-Objekt.</param>
		public void LoadXml(System.Xml.XmlNode node, ACL.Data.IValidation validation)
		{
			// A null node returns without recording anything in the validation.
			if (node == null) return;
			// Attributes are read before child nodes, so a child element with the same meaning as
			// an attribute overwrites the attribute's value.
			foreach (System.Xml.XmlAttribute attr in node.Attributes)
			{
				if (LoadXmlAttributes(attr.Name, attr.Value, validation) == false)
				{
					var msgfalse = ".loadxml() unknown attribute '" + attr.Name + "'";
					Log.Log.Warning(msgfalse);
					// Unknown names are always logged; they fail the validation only when the
					// matching Content flag is set and a validation object was given.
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
		/// <summary>
		/// Accepts short aliases for each field. A value that throws while parsing is logged as
		/// critical and returns false, so LoadXml also reports it as an unknown attribute.
		/// </summary>
		private bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
		{
			try
			{
				switch (name?.ToLower())
				{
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
					case "sizeuncoded":			SizeUncoded = Content.LoadULong(val); 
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
		/// <param name="name">NodeName</param>
		/// <param name="element">XmlElement.</param>
		/// <param name="validation">Rückgabe für ein Validation-Objekt.</param>
		protected virtual bool LoadXmlElements(string? name, System.Xml.XmlNode? element, ACL.Data.IValidation validation)
		{
			// This element path has no try/catch, so an exception from a Content parser leaves
			// LoadXml.
			if (element == null) return false;
			switch (name?.ToLower())
			{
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

				// Each level child creates a new DDISLMLevel bound to this statistic, loads it
				// with the same validation object, and appends it; repeated levels are all kept.
				case "level": 
				case "slmlevel":			
					var level = new DDISLMLevel(this);
					level.LoadXml(element, validation); AppendSLMLevel(level); 
					return true;
				case "slmstatus": 
				case "status":				
					var status = new DDISLMStatus(this);
					status.LoadXml(element, validation); AppendSLMStatus(status); 
					return true;

				// Comment nodes are accepted silently; other node types, such as text or
				// whitespace nodes, reach the unknown-element branch.
				case "#comment":			
					return true;//ignore comments
			}
			return false;
		}

        public override string ToString()
        {
			// Short debug text showing only the total study count.
			return $"static: {StudyCount}";
        }

		#endregion
		/// <summary>
		/// StudyCount is the first member and so the default of SLMLevelImageType;
		/// SwitchSLMLevelImageType relies on these three members.
		/// </summary>
		public enum SLMLevelImageTypes
		{
			StudyCount,
			SizeCoded,
			SizeUncoded,
		}
	}
}
