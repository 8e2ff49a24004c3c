/*
 * Holds a tree of Kapitel, Gruppe and IcdCode objects, where codes nest through SubCodes, and
 * answers exact lookups and text searches over it. The constructor walks the tree once into a flat
 * array, which backs CodeCount and the empty-query search. The indexer narrows by the first three
 * characters: chapter range, then group range, then main code, then a depth-first exact match
 * among its subcodes. A non-empty search walks the tree afresh and lazily, handing every hit to a
 * caller-supplied factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.KBV.ICD
{
	public class IcdStamm
	{
		/// <summary>
		/// Counts main codes plus all nested subcodes, fixed when the object is built.
		/// </summary>
		public int CodeCount => FlatCodeList.Length;

		private Kapitel[] Kapitel;

		#region Flattened code-list

		private IcdCode[] FlatCodeList;

		#endregion

		public IcdStamm(Kapitel[] kapitel)
		{
			Kapitel = kapitel;
			// Pre-order flattening: each main code comes right before its own subcodes, so a tree
			// A00 > A00.0, A00.1 followed by A01 gives A00, A00.0, A00.1, A01.
			FlatCodeList = EnumerateMainCodes().SelectMany(EnumerateSubCodes).ToArray();
		}

		public IcdCode this[string icdCode]
		{
			get
			{
				return GetMatchingCode(icdCode);
			}
		}

		private IcdCode GetMatchingCode(string icdCode)
		{
			// Substring(0, 3) below needs at least three characters, so "A0" returns null here
			// instead of throwing.
			if (string.IsNullOrWhiteSpace(icdCode) || icdCode.Length < 3)
			{
				return null;
			}
			// The first chapter whose inclusive range covers the three-character prefix wins; a
			// null chapter or group carries through the ?. chain to a null result.
			var kapitel = Kapitel.FirstOrDefault(k =>
				CheckBetween(icdCode, k.VonCode, k.BisCode));
			var gruppe = kapitel?.Gruppen.FirstOrDefault(g =>
				CheckBetween(icdCode, g.VonCode, g.BisCode));
			// Only the prefix is compared, so "A00.1" selects the main code "A00" and the full
			// text is matched afterwards.
			var hauptcode = gruppe?.Codes.FirstOrDefault(c =>
				c.Code.Substring(0, 3) == icdCode.Substring(0, 3));
			return hauptcode == null
				? null
				: findInSubcodes(icdCode, hauptcode);

			// Depth-first search for a node whose Code equals the query exactly and
			// case-sensitively; the parent is tested before its children, and the first hit ends
			// the walk.
			IcdCode findInSubcodes(string _icdCode, IcdCode _parent)
			{
				if (_parent.Code == _icdCode) return _parent;
				if (_parent.SubCodes == null || _parent.SubCodes.Length < 1) return null;
				foreach (IcdCode subcode in _parent.SubCodes)
				{
					IcdCode subsubcode;
					if ((subsubcode = findInSubcodes(_icdCode, subcode)) != null)
					{
						return subsubcode;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Both bounds are inclusive and only first three characters count: "B15.1" against "B15"
		/// to "B19" compares "B15", which is not below "B15" and not above "B19", so it lies
		/// inside. All three strings need at least three characters.
		/// </summary>
		internal static bool CheckBetween(string _icdCode, string _von, string _bis)
		{
			return string.Compare(_icdCode.Substring(0, 3), _von.Substring(0, 3)) >= 0 &&
					!(string.Compare(_icdCode.Substring(0, 3), _bis.Substring(0, 3)) > 0);
		}

		/// <summary>
		/// matchingThesaurus is null when the hit came from the code or its description, and holds
		/// the thesaurus text otherwise.
		/// </summary>
		public delegate T SearchResultCreator<out T>(IcdCode code, string matchingThesaurus);

		public IEnumerable<T> SearchCode<T>(string query, SearchResultCreator<T> createResult)
		{
			// With no query, every code is returned once in flattened order, each with a null
			// thesaurus.
			if (string.IsNullOrWhiteSpace(query))
				return FlatCodeList.Select(c => createResult(c, null));

			// Upper-casing both query and fields makes the Contains checks ignore case.
			query = query.ToUpper();
			return EnumerateMainCodes().SelectMany(code => SearchCode(code, query, createResult));
		}

		private IEnumerable<IcdCode> EnumerateMainCodes()
		{
			return Kapitel.SelectMany(k => k.Gruppen.SelectMany(g => g.Codes));
		}

		private IEnumerable<IcdCode> EnumerateSubCodes(IcdCode mainCode)
		{
			yield return mainCode;

			if (mainCode.SubCodes == null || mainCode.SubCodes.Length == 0)
				yield break;

			foreach (var subCode in mainCode.SubCodes)
			{
				foreach (var icdCode in EnumerateSubCodes(subCode))
				{
					yield return icdCode;
				}
			}
		}

		/// <summary>
		/// One code can yield several results: one for a code hit, one for a description hit and
		/// one per matching thesaurus entry, so query "A00" found in both Code and Bezeichnung
		/// yields that code twice. A parent's results come before its children's.
		/// </summary>
		private IEnumerable<T> SearchCode<T>(IcdCode code, string query, SearchResultCreator<T> createResult)
		{
			if (code.Code.ToUpper().Contains(query))
				yield return createResult(code, null);
			
			if (code.Bezeichnung.ToUpper().Contains(query))
				yield return createResult(code, null);

			if (code.DiagnoseThesaurus != null)
			{
				foreach (DiagnoseThesaurus diagnoseThesaurus in code.DiagnoseThesaurus)
				{
					if (diagnoseThesaurus.Text.ToUpper().Contains(query))
					{
						yield return createResult(code, diagnoseThesaurus.Text);
					}
				}
			}

			foreach (T result in (code.SubCodes ?? Array.Empty<IcdCode>()).SelectMany(c => SearchCode(c, query, createResult)))
				yield return result;
		}
	}

	/// <remarks>
	/// http://www.kbv.de/xsd/dokumente/icd/icd_d_dlm_5.2.xsd
	/// </remarks>
	public class IcdCode
	{
		public string Code { get; set; }

		public string Bezeichnung { get; set; }

		/// <summary>
		/// Left null when the element is absent, because the import only sets it when the element
		/// is read.
		/// </summary>
		public bool? Abrechenbar { get; set; }

		public string Notationskennzeichen { get; set; }

		public string Geschlechtsbezug { get; set; }

		public string GeschlechtsbezugFehlerart { get; set; }

		/// <summary>
		/// Null when the import finds no matching age-limit element.
		/// </summary>
		public Altersgrenze UntereAltersgrenze { get; set; }

		public Altersgrenze ObereAltersgrenze { get; set; }

		public string AltersbezugFehlerart { get; set; }

		public bool? KrankheitInMitteleuropaSehrSelten { get; set; }

		public bool? SchlüsselnummerMitInhaltBelegt { get; set; }

		public bool? InfektionsschutzgesetzMeldepflicht { get; set; }

		public bool? InfektionsschutzgesetzAbrechnungsbesonderheit { get; set; }

		public DiagnoseThesaurus[] DiagnoseThesaurus { get; set; }

		/// <summary>
		/// Null or empty for a leaf; lookup, flattening and search treat both the same.
		/// </summary>
		public IcdCode[] SubCodes { get; set; }

		public string[] VerschluesselungsanleitungRefs { get; set; }
	}

	/// <remarks>
	/// http://www.kbv.de/xsd/dokumente/icd/icd_d_dlm_5.2.xsd
	/// </remarks>
	public class Kapitel
	{
		public int Nummer { get; set; }

		/// <summary>
		/// Together with BisCode forms the inclusive range that lookups test on the first three
		/// characters.
		/// </summary>
		public string VonCode { get; set; }

		public string BisCode { get; set; }

		public string Bezeichnung { get; set; }

		public Gruppe[] Gruppen { get; set; }
	}

	/// <remarks>
	/// http://www.kbv.de/xsd/dokumente/icd/icd_d_dlm_5.2.xsd
	/// </remarks>
	public class Gruppe
	{
		public string VonCode { get; set; }

		public string BisCode { get; set; }

		public string Bezeichnung { get; set; }

		public IcdCode[] Codes { get; set; }
	}

	/// <remarks>
	/// http://www.kbv.de/xsd/dokumente/icd/icd_d_dlm_5.2.xsd
	/// </remarks>
	public class Altersgrenze
	{
		public int Value { get; set; }

		public string Type { get; set; }
	}

	/// <remarks>
	/// http://www.kbv.de/xsd/dokumente/icd/icd_d_dlm_5.2.xsd
	/// </remarks>
	public class DiagnoseThesaurus
	{
		public string Text { get; set; }
		public Arztgruppe[] Arztgruppen { get; set; }
	}

	/// <remarks>
	/// http://www.kbv.de/xsd/dokumente/icd/icd_d_dlm_5.2.xsd
	/// </remarks>
	public class Arztgruppe
	{
		public string Value { get; set; }
		public string DN { get; set; }
	}
}
