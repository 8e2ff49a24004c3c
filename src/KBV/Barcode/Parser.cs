using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BRARETIA.KBV.Barcode
{
	public class Parser
	{
		private const int ErrorThreshold = 3;

		private readonly List<Muster> Musters = new();

		public Parser()
		{
			// Registers every marked type in this assembly; a malformed marked type makes the
			// constructor throw.
			AddMuster(GetType().Assembly);
		}

		private void AddMuster(Assembly assembly)
		{
			foreach(Type type in assembly.GetTypes())
			{
				var muster = Muster.Create(type);
				if(muster == null)
				{
					continue;
				}

				AddMuster(muster);
			}
		}

		private void AddMuster(Muster muster)
		{
			Musters.Add(muster);
		}

		/// <summary>
		/// Picks among forms sharing the two-digit code: the best suffix match first, then exact
		/// version, then the highest version.
		/// </summary>
		private Muster FindMuster(MusterCode code)
		{
			if(code == null)
			{
				return null;
			}

			// find all muster with same formular code
			var query = Musters
				.Where(m => m.Code.Formularcode == code.Formularcode);

			IOrderedEnumerable<Muster> orderedQuery;

			// if there is at least on muster with matching formular code and the suffix of the formularcode (like the "1" in "Muster16")
			// try to select by suffix, otherwise ignore suffix
			if(!string.IsNullOrEmpty(code.Formularcodeergaenzung))
			{
				// Ascending OrderBy plus LastOrDefault means true sorts last and wins, e.g. "A"
				// over "B" for suffix "A".
				orderedQuery = query
					.OrderBy(m => m.Code.Formularcodeergaenzung == code.Formularcodeergaenzung)
					.ThenBy(m => m.Code.Formularcodeergaenzung);
			}
			else
			{
				// prefer muster w/o suffix
				orderedQuery = query
					.OrderBy(m => !m.FormularcodeergaenzungVorhanden)
					.ThenBy(m => m.Code.Formularcodeergaenzung == " ")
					.ThenBy(m => m.Code.Formularcodeergaenzung);
			}

			// With no exact version match, the highest Versionsnummer wins, e.g. "03" over "02".
			orderedQuery = orderedQuery
				.ThenBy(m => m.Code.Versionsnummer == code.Versionsnummer)
				.ThenBy(m => m.Code.Versionsnummer);

			return orderedQuery.LastOrDefault();
		}

		/// <summary>
		/// Returns null for unknown headers, unknown forms, leftover text or too many read errors
		/// rather than throwing.
		/// </summary>
		public IMuster Parse(string text)
		{
			var tokenizer = new Tokenizer(text);

			var code = tokenizer.NextMusterCode();
			if(code == null)
			{
				// illegal or no muster code in text
				return null;
			}

			var muster = FindMuster(code);
			if(muster == null)
			{
				// no muster with code
				return null;
			}

			var result = muster.Read(tokenizer);

			// Both conditions are needed: leftover text means the form was misidentified, and
			// errors mean fields were missing.
			if(tokenizer.ErrorCount < ErrorThreshold && tokenizer.IsEoL)
			{
				return result;
			}

			return null;
		}
	}
}
