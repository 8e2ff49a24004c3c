/*
 * Parses the KBV ICD master-data XML into an IcdStamm using the reader combinators. The static
 * readers nest: a chapter reads its groups, a group reads its diagnoses, and a diagnosis reads its
 * own nested list with the same reader, yielding subcodes to any depth. Import loads the bytes
 * into an XmlDocument, descends through ehd, body and icd_stammdaten to the chapter list, and
 * reports any failure through the returned validation object instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using BRARETIA.KBV.ICD;

#pragma warning disable CS0618 // Typ oder Element ist veraltet

namespace BRARETIA.KBV.Import
{
	public class IcdImport : DSLXML
	{
		/// <summary>
		/// GruppeReader is declared further down, but the lambda reads that field only when it
		/// runs, after all static initializers have finished.
		/// </summary>
		private static FieldReader<Kapitel> KapitelReader = new FieldReader<Kapitel>("kapitel", node =>
		{
			var kapitel = new Kapitel();
			// A non-numeric "nummer" makes int.Parse throw, which Import turns into a failed
			// validation.
			Read(node,
				Text("nummer", s => { kapitel.Nummer = int.Parse(s); }),
				Text("von_icd_code", s => { kapitel.VonCode = s; }),
				Text("bis_icd_code", s => { kapitel.BisCode = s; }),
				Text("bezeichnung", s => { kapitel.Bezeichnung = s; })
			);
			// Null when the chapter has no gruppen_liste element.
			kapitel.Gruppen = Read(node, Collect("gruppen_liste", GruppeReader));
			return kapitel;
		});

		private static FieldReader<Gruppe> GruppeReader = new FieldReader<Gruppe>("gruppe", node =>
		{
			var result = new Gruppe();
			Read(node,
				Text("von_icd_code", s => { result.VonCode = s; }),
				Text("bis_icd_code", s => { result.BisCode = s; }),
				Text("bezeichnung", s => { result.Bezeichnung = s; })
			);
			result.Codes = Read(node, Collect("diagnosen_liste", DiagnoseReader));
			return result;
		});

		/// <summary>
		/// Reads itself through DiagnoseReader, so each nested diagnosen_liste becomes another
		/// level of SubCodes.
		/// </summary>
		private static FieldReader<IcdCode> DiagnoseReader = new FieldReader<IcdCode>("diagnose", node =>
		{
			var diagnose = new IcdCode();
			Read(node,
				Text("icd_code", s => { diagnose.Code = s; }),
				Text("bezeichnung", s => { diagnose.Bezeichnung = s; }),
				Bool("abrechenbar", b => { diagnose.Abrechenbar = b;  }),
				Text("notationskennzeichen", s => { diagnose.Notationskennzeichen = s; }),
				Text("geschlechtsbezug", s => { diagnose.Geschlechtsbezug = s; }),
				Text("geschlechtsbezug_fehlerart", s => { diagnose.GeschlechtsbezugFehlerart = s; }),
				Text("altersbezug_fehlerart", s => { diagnose.AltersbezugFehlerart = s; }),
				Bool("krankheit_in_mitteleuropa_sehr_selten", b => { diagnose.KrankheitInMitteleuropaSehrSelten = b; }),
				Bool("schlüsselnummer_mit_inhalt_belegt", b => { diagnose.SchlüsselnummerMitInhaltBelegt = b; }),
				Bool("infektionsschutzgesetz_meldepflicht", b => { diagnose.InfektionsschutzgesetzMeldepflicht = b; }),
				Bool("infektionsschutzgesetz_abrechnungsbesonderheit", b => { diagnose.InfektionsschutzgesetzAbrechnungsbesonderheit = b; })
			);
			diagnose.SubCodes = Read(node, Collect("diagnosen_liste", DiagnoseReader));
			// The limit value comes from Integer on the element and its type from the required "U"
			// attribute.
			diagnose.UntereAltersgrenze = Read(node, ReadAltersgrenze("untere_altersgrenze"));
			diagnose.ObereAltersgrenze = Read(node, ReadAltersgrenze("obere_altersgrenze"));
			diagnose.DiagnoseThesaurus = Read(node, Collect("diagnosethesaurus_liste", DiagnoseThesaurusReader));
			diagnose.VerschluesselungsanleitungRefs = Read(node, Collect("verschluesselungsanleitung_liste", Text("verschluesselungsanleitung_ref")));
			return diagnose;
		});

		/// <summary>
		/// Text is the element's V attribute or, failing that, its whole inner XML, which then
		/// includes any arztgruppen_liste markup.
		/// </summary>
		private static FieldReader<DiagnoseThesaurus> DiagnoseThesaurusReader = new FieldReader<DiagnoseThesaurus>("diagnosethesaurus", node => new DiagnoseThesaurus
		{
			Text = Text(node),
			Arztgruppen = Read(node, Collect("arztgruppen_liste", ArztgruppeReader))
		});

		/// <summary>
		/// Each arztgruppe must carry a DN attribute.
		/// </summary>
		private static FieldReader<Arztgruppe> ArztgruppeReader = new FieldReader<Arztgruppe>("arztgruppe", node => new Arztgruppe
		{
			Value = Text(node),
			DN = Text(node, "DN")
		});

		private static FieldReader<Altersgrenze> ReadAltersgrenze(string fieldName)
		{
			return new FieldReader<Altersgrenze>(fieldName, node => new Altersgrenze()
			{
				Value = Integer(node),
				Type = Text(node, "U")
			});
		}

		/// <summary>
		/// result stays null unless parsing completes and the IcdStamm is built; callers check the
		/// returned validation for failure.
		/// </summary>
		public static ACL.Data.IValidation Import(byte[] icdStammDatei, out IcdStamm result)
		{
			result = null;
			var check = new ACL.Data.Validation();

			if ((icdStammDatei == null) || (icdStammDatei.Length == 0))
			{
				check?.Fail(null, "ICD Stammdatei nicht gefunden oder leer");
				return check;
			}

			try
			{
				var doc = new XmlDocument();

				Kapitel[] kapitel;
				using (var ms = new MemoryStream(icdStammDatei))
				{
					doc.Load(ms);
				}

				// The outermost Select is matched against children of the document node. If any
				// level is missing, kapitel is null and the IcdStamm constructor throws, which the
				// catch below reports.
				kapitel = Read(doc,
					Select("ehd",
						Select("body",
							Select("icd_stammdaten",
								Collect("kapitel_liste", KapitelReader)))));

				result = new IcdStamm(kapitel);
			}
			catch (Exception ex)
			{
				check?.Fail(null, ex.Message);
			}

			return check;
		}
    }
}
