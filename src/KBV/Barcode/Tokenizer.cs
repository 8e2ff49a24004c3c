/*
 * Reads a barcode from left to right through a single shared Index, so fields must be requested in
 * layout order. NextMusterCode reads the header and uses a tab after the form code to choose
 * between fixed-width and tab-separated reading; NextFF may also switch to tab-separated mode.
 * Reading past the end returns empty strings and raises ErrorCount.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.KBV.Barcode
{
	public class Tokenizer
	{
		private const char Separator = '\t';

		private const char N_Fill = '0';

		private const char A_Fill = ' ';

		private readonly string Text;

		private int Index = 0;

		public bool Dynamic { get; private set; }

		public bool AddMissingPadding { get; set; }

		public bool StripPadding { get; set; }

		public bool IsEoL => Text.Length <= Index;

		public int ErrorCount { get; private set; }

		public Tokenizer(string text)
		{
			Text              = text;
			Index             = 0;
			Dynamic           = false;
			AddMissingPadding = true;
			StripPadding      = false;
		}

		private string Next(int length, Typ typ)
		{
			var lengthOfRemainingText = (Text.Length - Index);

			if(lengthOfRemainingText <= 0)
			{
				ErrorCount++;
				return string.Empty;
			}

			string text;
			if(Dynamic)
			{
				// Reads up to the next tab and moves Index past it; on the last field Index ends
				// one beyond Text.Length, which IsEoL still counts as the end.
				var end = Text.IndexOf(Separator, Index);
				if(end < 0)
				{
					end = Text.Length;
				}
				text  = Text.Substring(Index, end - Index);
				Index = end + 1;

				if(AddMissingPadding)
				{
					text = AddPadding(text, typ, length);
				}
			}
			else
			{
				// Truncates instead of failing: with 3 characters left, a request for 8 returns
				// those 3 without an error.
				length = Math.Min(length, lengthOfRemainingText);

				text   = Text.Substring(Index, length);
				Index += length;
			}

			if(StripPadding)
			{
				text = RemovePadding(text, typ);
			}

			return text;
		}

		private string AddPadding(string text, Typ typ, int length)
		{
			if(length - text.Length > 0)
			{
				return new string(GetFiller(typ), length - text.Length) + text;
			}
			else
			{
				return text;
			}
		}

		private string RemovePadding(string text, Typ typ)
		{
			// N fields keep at least one character, so "0000" becomes "0", while an all-blank A
			// field becomes empty.
			var minLength = typ == Typ.N ? 1 : 0;
			var filler    = GetFiller(typ);

			var start=0;
			for(; start < text.Length-minLength; start++)
			{
				if(text[start] != filler)
				{
					break;
				}
			}

			return text.Substring(start);
		}

		private char GetFiller(Typ typ)
		{
			switch(typ)
			{
				case Typ.A:
					return A_Fill;
				case Typ.N:
					return N_Fill;
				default:
					throw new NotImplementedException();
			}
		}

		public string NextText(int length, Typ typ)
		{
			return Next(length, typ);
		}

		public MusterCode NextMusterCode()
		{
			var index = Index;

			if(Text.Length-Index < 4)
			{
				// that can't be a valid header
				return null;
			}

			// A tab at offset 2, as in "01\tA\t02", switches all later reads to tab-separated
			// mode.
			Dynamic = Text[Index + 2] == Separator; // worst case, fix length 2

			var formularcode = Next(2, Typ.N);

			int length;
			string formularcodeergaenzung;
			// A non-digit after the form code, either a letter or a blank, marks a
			// Formularcodeergaenzung. The length computed below is what must remain: fixed "A02"
			// needs 3 characters, tab-separated "A\t02" needs 4.
			var hasErgaenzung  = !char.IsNumber(Text[Index]);
			if(Dynamic && hasErgaenzung)
			{
				length = 4;
			}
			else if(!Dynamic && hasErgaenzung)
			{
				length = 3;
			}
			else if(Dynamic && !hasErgaenzung)
			{
				length = 2;
			}
			else
			{
				length = 2;
			}

			if(Text.Length-Index < length)
			{
				// not enough text for "formularcodeergaenzung" and "versionsnummer", reset and return null
				Index = index;
				return null;
			}

			if(hasErgaenzung)
			{
				formularcodeergaenzung = Next(1, Typ.A);
			}
			else
			{
				formularcodeergaenzung = null;
			}

			var versionsnummer = Next(2, Typ.N);

			return new MusterCode(formularcode, formularcodeergaenzung, versionsnummer);
		}

		public List<string> NextFF(int feldLength, Typ typ)
		{
			var result = new List<string>();

			if(!Dynamic)
			{
				// maybe NextFF does have a document with multiple fields but without Dynamic muster...
				var backupIndex = Index;
				// Probes one character past the field width, where a tab means tab-separated
				// fields; Index is then restored.
				if(Next(feldLength + 1, typ).Contains(Separator))
				{
					Dynamic = true;
				}
				Index = backupIndex;
			}


			while(!IsEoL)
			{
				var text = NextText(feldLength, typ);
				result.Add(text);
			}
			return result;
		}
	}
}
