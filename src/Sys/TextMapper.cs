using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Globalization;
using BRARETIA.Sys;

namespace BRARETIA.Sys
{
	/// <summary>
	/// Enthält Algorithmen und Funktionen welche Text manipulieren.
	/// </summary>
	public class TextMapper
	{
		private const char C32 = ' ';
		private const char C45 = '-';

		/// <summary>
		/// Liste aller Newlines welche durch unsere singular newline ersetzt werden
		/// </summary>
		private static readonly char[] UnwantedCarriageReturns = new char[]
		{
			(char)0x0085, // unknown 
			(char)0x2028, // unicode new line string 
			(char)0x2029, // unicode paragraph break 
		};

		/// <summary>
		/// Liste aller Spaces welche durch einen Space ersetzt werden
		/// </summary>
		private static readonly char[] UnwantedSpaces = new char[]
		{
			(char)0x0009,// Charachter Tabulation 
			(char)0x000B,// LINE TABULATION 
			(char)0x000C,// FORM FEED (FF) 
			(char)0x0085,// unknown 
			(char)0xA0,// NO-BREAK SPACE
			(char)0x1680,// OGHAM SPACE MARK 
			(char)0x180E,// MONGOLIAN VOWEL SEPARATOR 
			(char)0x2000,// EN QUAD 
			(char)0x2001,// EM QUAD 
			(char)0x2002,// EN SPACE 
			(char)0x2003,// EM SPACE 
			(char)0x2004,// THREE-PER-EM SPACE 
			(char)0x2005,// FOUR-PER-EM SPACE 
			(char)0x2006,// SIX-PER-EM SPACE 
			(char)0x2007,// FIGURE SPACE 
			(char)0x2008,// PUNCTUATION SPACE 
			(char)0x2009,// THIN SPACE 
			(char)0x200A,// HAIR SPACE 
			(char)0x2028,// LINE SEPARATOR 
			(char)0x2029,// PARAGRAPH SEPARATOR 
			(char)0x202F,// NARROW NO-BREAK SPACE 
			(char)0x205F,// MEDIUM MATHEMATICAL SPACE 
			(char)0x3000// IDEOGRAPHIC SPACE 
		};

		/// <summary>
		/// http://en.wikipedia.org/wiki/Hyphen#Unicode
		/// </summary>
		private static readonly char[] UnwantedHyphens = new char[] 
		{
			'\u00AC',
			'\u00AD',
			'\u00AF',
			'\u0304',
			'\u0305',
			'\u0320',
			'\u0331',
			'\u0332',
			'\u0335',
			'\u058A',
			'\u1806',
			'\u2010',
			'\u2011',
			'\u2012',
			'\u2013',
			'\u2014',
			'\u2015',
			'\u2027',
			'\u203E',
			'\u2043',
			'\u2212',
			'\u2500',
			'\u2504',
			'\u2508',
			'\u254C',
			'\u257C',
			'\u257E',
			'\u30A0',
			'\uFE63',
			'\uFF0D',
		};

		/// <summary>
		/// http://www.w3.org/TR/2006/REC-xml-20060816/#charsets
		/// </summary>
		public static List<char> UnallowedXmlCharacters = new List<int>() { 
			0x0000,
			0x0001,
			0x0002,
			0x0003,
			0x0004,
			0x0005,
			0x0006,
			0x0007,
			0x0008,
			0x000B,
			0x000C,
			0X000E,
			0X000F,
			0X0010,
			0X0011,
			0X0012,
			0X0013,
			0X0014,
			0X0015,
			0X0016,
			0X0017,
			0X0018,
			0X0019,
			0X0019,
			0X001A,
			0X001B,
			0X001C,
			0X001D,
			0X001E,
			0X001F,
		}.Select(i => (char)i).ToList();


		/// <summary>
		/// Overloads all end in the three-argument form; Int32.MinValue as maxlength means no
		/// length cut.
		/// </summary>
		public static string Map(String input)
		{
			return Map(input, false);
		}
		public static string Map(String input, Boolean tolower)
		{
			return Map(input, tolower, Int32.MinValue);
		}
		/// <summary>
		/// Returns null for null or empty input. Order matters: odd line breaks become '\r' before
		/// the regex, so they are folded into Environment.NewLine too.
		/// </summary>
		public static string Map(String input, Boolean tolower, Int32 maxlength)
		{
			if(String.IsNullOrEmpty(input))
				return null;

			String s = input.Trim();

			// 0x2028 and 0x2029 also appear in UnwantedSpaces, but they are gone before that loop
			// runs, so they end up as line breaks.
			foreach(Char c in UnwantedCarriageReturns)
				s = s.Replace(c, '\r');

			// "\r\n" is listed first so a Windows pair is matched as one break and not as two.
			var regex = new Regex(@"(\r\n|\n|\r)");
			var result = Environment.NewLine;
			s = regex.Replace(s, result);

			foreach(Char c in UnwantedSpaces)
				s = s.Replace(c, ' ');

			foreach(Char c in UnwantedHyphens)
				s = s.Replace(c, '-');

			// This runs after the space and hyphen loops, so tabs and exotic spaces at either end
			// are also trimmed.
			s = s?.Trim('\r', '\n', '\t', ' ')?.Trim();

			if(tolower)
				s = s.ToLower();

			// The cut happens after trimming, so maxlength counts the cleaned text. A zero or
			// negative value never cuts.
			if(0 < maxlength && maxlength < s.Length)
				s = s.Substring(0, maxlength);
			return s;
		}

		/// <summary>
		/// Entfernt alle nicht erlaubten Xml Charachter
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string RemoveUnallowedXmlCharacters(string input)
		{
			if(string.IsNullOrEmpty(input))
				return null;

			// Each character is removed by string replace, so a character listed twice costs only
			// a second pass.
			UnallowedXmlCharacters.ForEach(c => 
			{
				input = input.Replace(c.ToString(), "");
			});

			return input;
		}

		/// <summary>
		/// Entfernt alle Text Strings im XML welche für nicht erlaubte XML Character stehen
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		public static string RemoveUnallowedXmlText(string xml)
		{

			if(string.IsNullOrEmpty(xml))
				return null;

			// Only hex character references are removed, in lower and upper case, padded to two
			// digits: 0x1F gives "&#x1f;" and "&#x1F;". Decimal forms such as "&#31;" and unpadded
			// forms such as "&#x1;" stay.
			UnallowedXmlCharacters.ForEach(c => 
			{
				var hexCodeLow = "&#x" + ((uint)c).ToString("x2").ToLower() + ";";
				var hexCodeUp = "&#x" + ((uint)c).ToString("x2").ToUpper() + ";";

				xml = xml.Replace(hexCodeLow.ToString(), "").Replace(hexCodeUp.ToString(), "");
			});

			return xml;
		}


		/// <summary>
		/// Exctracted from MySQL. White-space characters are horizontal tab (0x09), linefeed (0x0A), vertical tab (0x0B), formfeed (0x0C), carriage return (0x0D), and space (0x20).
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string CollapseWhitespace(string text)
		{
			// Leading and trailing whitespace is dropped. A run of whitespace between two
			// non-space characters is replaced by its last whitespace character: "a \t b" gives
			// "a\tb".
			if(text == null)
				return null;

			StringBuilder result = new StringBuilder(text.Length);
			// last_char starts at Int32.MaxValue, so whitespace before the first visible character
			// can never be greater and is never written.
			Int32 last_whitespace = Int32.MinValue;
			Int32 last_char = Int32.MaxValue;

			for(Int32 i = 0; i < text.Length; i++)
			{
				Char c = text[i];

				if(Char.IsWhiteSpace(c))
				{
					last_whitespace = i;
				}
				else
				{
					if(last_whitespace > last_char)
						result.Append(text[last_whitespace]);
					result.Append(c);
					last_char = i;
				}
			}

			return result.ToString();
		}

		/// <summary>
		/// Returnt eine gekürzte Version des Textes.<br/>
		/// Wenn der Text länger ist als maxLength wird der Text bis zur (<paramref name="maxLength"/> - <paramref name="endString"/>.Length)
		/// gekürzt und am Schluss ein <paramref name="endString"/> angehängt.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="maxLength"></param>
		/// <param name="endString">Text an das Ende des gekürzten Textes.</param>
		/// <returns></returns>
		public static string ShortText(string text, int maxLength, string endString)
		{
			// Returns text unchanged when it already fits. Otherwise the result has exactly
			// maxLength characters, endString included.
			if(string.IsNullOrEmpty(text))
				return text;
			if(text.Length <= maxLength)
				return text;

			int endStringLength = string.IsNullOrEmpty(endString) ? 0 : endString.Length;
			int shortStringLength = maxLength - endStringLength;

			// When maxLength is smaller than endString, only the tail of endString is returned:
			// maxLength 2 and "..." give "..". A null endString gets here only when maxLength is
			// negative.
			if(shortStringLength < 0)
				return endString.Substring(endString.Length - maxLength); // If Text is shorter than the endString
			return text.Substring(0, shortStringLength) + endString;
		}

		/// <summary>
		/// Replaces tabs and line breaks with spaces, collapses repeated spaces and removes a trailing space.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string OnelineText(string text)
		{
			if(string.IsNullOrEmpty(text))
				return null;

			StringBuilder result = new StringBuilder(text);
			result.Replace("\t", " ");
			result.Replace("\r", " ");
			result.Replace("\n", " ");

			string r = result.ToString();
			// Repeated replace is needed because a single pass turns four spaces into two.
			while(r.Contains("  "))
			{
				r = r.Replace("  ", " ");
			}

			// Only one trailing space is removed. A leading space stays.
			if(r.EndsWith(" ", StringComparison.Ordinal))
				r = r.Substring(0, r.Length - 1);
			return r;
		}

		/// <summary>
		/// Kombiniert einen Text und Datum zu einem Text der mit dem Datum beginnt.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string ConcatDateText(DateTime date, string text)
		{
			string newText = null;
			// DateTime.MinValue means no date, so only the text is used.
			if(date != DateTime.MinValue)
				newText = date.ToString("dd.MM.yyyy");

			return ACL.Model.Tools.ConcatString(newText, " ", text?.Trim())?.Trim();
		}

		/// <summary>
		/// Wandelt eine Ganzzahl in den Hexadezimalen Wert als String.
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		public static string NrToHex(Int32 number)
		{
			return number.ToString("X");
		}

		/// <summary>
		/// Wandelt einen Hexadezimalen Wert als String in eine Ganzzahl.
		/// </summary>
		/// <param name="hexValue"></param>
		/// <returns></returns>
		public static int HexToNr(String hexValue)
		{
			return Int32.Parse(hexValue, NumberStyles.HexNumber);
		}

		public static string NrToRoman(Int32 number)
		{
			return Extension.ToRoman(number);
		}

		/// <summary>
		/// Wandelt eine Ganzzahl in den Textwert als String.
		/// </summary>
		/// <param name="betrag"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string NrToText(Decimal betrag, NrText.NumberTypes type = NrText.NumberTypes.Count)
		{
			// The decimal is truncated toward zero before conversion: 21.9 gives "einundzwanzig".
			return new NrText((Int32)betrag, type)?.ToString();
		}
		/// <summary>
		/// Wandelt eine Ganzzahl in den Textwert als String.
		/// </summary>
		/// <param name="betrag"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string NrToText(Int32 betrag, NrText.NumberTypes type = NrText.NumberTypes.Count)
		{
			return new NrText(betrag, type)?.ToString();
		}


		public static decimal CutDecimal(decimal d)
		{
			if(d == decimal.Zero)
				return d;
			decimal hundret = new decimal(100);
			// Truncates toward zero and never rounds: 1.239 gives 1.23 and -1.239 gives -1.23.
			return Decimal.Truncate(d * hundret) / hundret;
		}
		public static decimal CutDecimal(decimal d, int digits)
		{
			if(d == decimal.Zero)
				return d;
			// Math.Pow goes through double, so large digit counts can overflow the decimal cast.
			decimal f = (decimal)Math.Pow(10, digits);
			return Decimal.Truncate(d * f) / f;
		}
		public static Double CutDecimal(Double dbl)
		{
			return (double)CutDecimal((decimal)dbl);
		}

		/// <summary>
		/// Check if a String is in a Guid format
		/// </summary>
		/// <param name="guid"></param>
		/// <returns></returns>
		public static bool IsGuid(String guid)
		{
			if(string.IsNullOrEmpty(guid))
				return false;
			Guid g;
			return Guid.TryParse(guid, out g);
		}

		/// <summary>
		/// Remove Umlauts
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string InternationalizeVowels(String text)
		{
			if (text == null)
			{
				return text;
			}

			// FormD splits accented letters into base plus combining mark. Dropping the marks also
			// turns ä into a, so the later "ae" replacements only fire for characters that have no
			// decomposition.
			text = new string((from ch in text.Normalize(NormalizationForm.FormD)
							  where CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark
							  select ch).ToArray()).Normalize(NormalizationForm.FormC);

			StringBuilder builder = new StringBuilder(text);
			return builder.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("ß", "ss").Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").ToString();
		}

		public static string EncodeAlphabetic(Int32 number)
		{
			if(number <= 0)
				return null;
			// num is the number of letters in the bijective base-26 code: 702 gives ZZ (2 letters)
			// and 703 gives AAA (3 letters).
			var num = (int)Math.Ceiling(Math.Log(number - (number / 26) + 1, 26));
			var result = new StringBuilder(num, num);
			result.Length = num;
			for(var i = num - 1; i >= 0; i--, number /= 26)
			{
				// The decrement before the modulo makes the digits run 1..26 and not 0..25, so 26
				// gives Z and not BA.
				number--;
				result[i] = (char)('A' + (number % 26));
			}
			return result.ToString();
		}

		public static Int32 DecodeAlphabetic(string text)
		{
			if(string.IsNullOrEmpty(text))
				return 0;
			var result = 0;
			// Casing and surrounding spaces are ignored. Inner spaces, digits and letters outside
			// A–Z throw.
			var txt = text.ToUpperInvariant().Trim();
			for(var i = 0; i < txt.Length; i++)
			{
				var c = txt[i];
				if(c < 'A' || c > 'Z')
				{
					throw new ArgumentException("text");
				}
				var ab = c - 'A';
				// Inverse of EncodeAlphabetic: "AA" gives 1*26 + 1 = 27. There is no overflow
				// check for long input.
				result = result * 26 + ab + 1;
			}
			return result;
		}

		#region Combinations

		/// <summary>
		///  Combines Custom Whitespace collapsing and international Vowels
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string CollapseWhitespacesAndInternationalize(string text)
		{
			text = CollapseWhitespace(text);
			text = InternationalizeVowels(text);
			return text;
		}

		#endregion

		#region Join methods

		/// <summary>
		/// Joins the given strings, and appends "..." at the end, if all the string were not included due to the length limit.
		/// </summary>
		/// <param name="maxTotalLength">Maximum total length of joined string</param>
		/// <param name="separator">Separator string to be placed between the value elements</param>
		/// <param name="value">Elements to join</param>
		public static string Join(int maxTotalLength, string separator, params string[] value) => Join(maxTotalLength, separator, 0, (IEnumerable<string>)value);

		/// <summary>
		/// Joins the given strings, and appends "..." at the end, if all the given strings were not included due to the length limit.
		/// </summary>
		/// <param name="maxTotalLength">Maximum total length of joined string</param>
		/// <param name="separator">Separator string to be placed between the value elements</param>
		/// <param name="maxElementLength">Maximum length of a single value element.</param>
		/// <param name="value">Elements to join</param>
		public static string Join(int maxTotalLength, string separator, int maxElementLength, params string[] value) => Join(maxTotalLength, separator, maxElementLength, (IEnumerable<string>)value);

		/// <summary>
		/// Joins the given strings, and appends "..." at the end, if all the strings were not included due to the length limit.
		/// </summary>
		/// <param name="maxTotalLength">Maximum total length of joined string</param>
		/// <param name="separator">Separator string to be placed between the value elements</param>
		/// <param name="value">Elements to join</param>
		public static string Join(int maxTotalLength, string separator, IEnumerable<string> value) => Join(maxTotalLength, separator, 0, value);

		/// <summary>
		/// Joins the given strings, and appends "..." at the end, if all the strings were not included due to the length limit.
		/// </summary>
		/// <param name="maxTotalLength">Maximum total length of joined string</param>
		/// <param name="separator">Separator string to be placed between the value elements</param>
		/// <param name="maxElementLength">Maximum length of a single value element.</param>
		/// <param name="value">Elements to join</param>
		public static string Join(int maxTotalLength, string separator, int maxElementLength, IEnumerable<string> value)
		{
			var it = value.GetEnumerator();
			if (!it.MoveNext())
				return string.Empty;

			// A total length of zero or less means there is no total limit.
			if (maxTotalLength <= 0) maxTotalLength = int.MaxValue;

			var getCurrent = maxElementLength <= 0
				? (() => it.Current)
				: ((Func<string>)(() =>
				{
					var initial = it.Current;

					if (initial.Length > maxElementLength)
					{
						// The cut element is at least one character plus "...", so a limit under 4
						// can still give 4 characters.
						var leftOverElementLength = Math.Max(1, maxElementLength - "...".Length);
						return $"{initial.Substring(0, leftOverElementLength)}...";
					}
					return initial;
				}));

			var first = getCurrent();

			// A single element is returned even if it is longer than maxTotalLength.
			if (!it.MoveNext()) return first;

			var stringConcatPoints = new Stack<int>();

			var sb = new StringBuilder();
			sb.Append(first);
			// The stack holds the builder length before each separator, so elements can be removed
			// again to make room for ",...".
			stringConcatPoints.Push(sb.Length);

			do
			{
				var current = getCurrent();
				// If the current element does not fit, elements are removed until separator plus
				// "..." fits. The first element is never removed, so the result can be longer than
				// the limit.
				if (sb.Length + separator.Length + current.Length > maxTotalLength)
				{
					while (stringConcatPoints.Count > 0 && (sb.Length + separator.Length + "...".Length > maxTotalLength))
					{
						sb.Length = stringConcatPoints.Pop();
					}
					sb.Append(separator);
					sb.Append("...");

					//There is no use to iterate more
					break;
				}
				stringConcatPoints.Push(sb.Length);
				sb.Append(separator);
				sb.Append(current);
			} while (it.MoveNext());
			return sb.ToString();
		}

		#endregion


		#region NrText

		/// <summary>
		/// Wandelt einen Int32 in den Text seines Wertes. (zB.: einundzwanzig, zweiundzwanzig)
		/// </summary>
		public class NrText
		{
			const Int64 MILLIARD = 1000000000;
			const Int64 MILLION = 1000000;
			const Int64 TAUSEND = 1000;

			public readonly Int64 Nr;
			public readonly NumberTypes Type;

			public NrText(Int64 nummer, NumberTypes type = NumberTypes.Count)
			{
				Nr = nummer;
				Type = type;
			}

			#region Helpers

			public enum NumberTypes
			{
				Count, Feminin, Masc
			}

			public override string ToString()
			{
				if (Nr < 0)
				{
					// Recursion on -Nr does not terminate for Int64.MinValue.
					return $"minus {new NrText(-Nr, Type)}";
				}
				if (Nr < TAUSEND)
				{
					return Get0To999();
				}
				var str = new StringBuilder();

				// Group words are joined without spaces, as written in German: 2001000 gives
				// "zweimillioneneintausend".
				var milliard = (Int32)(Nr / MILLIARD);
				if (milliard != 0)
				{
					// Millions and billions take the feminine "eine", thousands the masculine
					// "ein", and the last group the counting form "eins".
					var nr = new NrText(milliard, NumberTypes.Feminin);
					str.Append(nr.Get0To999());
					if (milliard == 1)
					{
						str.Append("milliarde");
					}
					else
					{
						str.Append("milliarden");
					}
				}

				var million = (Int32)((Nr - (milliard * MILLIARD)) / MILLION);
				if (million != 0)
				{
					var nr = new NrText(million, NumberTypes.Feminin);
					str.Append(nr.Get0To999());

					if (million == 1)
					{
						str = str.Append("million");
					}
					else
					{
						str = str.Append("millionen");
					}
				}
				var tausend = (Int32)((Nr - (milliard * MILLIARD) - (million * MILLION)) / TAUSEND);
				if (tausend != 0)
				{
					var nr = new NrText(tausend, NumberTypes.Masc);
					str.Append(nr.Get0To999());
					str.Append("tausend");
				}
				var nrResult = (Int32)(Nr - (milliard * MILLIARD) - (million * MILLION) - (tausend * TAUSEND));
				if (nrResult != 0)
				{
					var result = new NrText(nrResult, NumberTypes.Count);
					str.Append(result.ToString());
				}
				return str.ToString();
			}

			private string Get0To999()
			{
				// Get0To999, Get0To99 and Get10er require Nr to be already in range; they throw
				// for larger values.
				if (Nr > 999)
				{
					throw new Exception();
				}
				if (Nr < 100)
				{
					return Get0To99();
				}
				var str = new StringBuilder();
				var hundert = (Int32)(Nr / 100);
				if (hundert != 0)
				{
					var nr = new NrText(hundert, NumberTypes.Masc);
					str.Append(nr.ToString());
					str.Append("hundert");
				}
				var r2 = Nr % 100;
				if (r2 != 0)
				{
					var nr = new NrText(r2);
					str.Append(nr);
				}
				return str.ToString();
			}

			private string Get0To99()
			{
				if (Nr > 99)
				{
					throw new Exception();
				}
				if (Nr < 13)
				{
					return Get0To12();
				}

				if (13 <= Nr && Nr < 20)
				{
					var nr = new NrText(Nr - 10);
					// The stem for 13–19 comes from Nr-10: 16 and 17 use "sech" and "sieb", giving
					// "sechzehn" and "siebzehn".
					return nr.Get10er() + "zehn";
				}
				// Zweiig
				var str = new StringBuilder();
				var r1 = (Int32)Nr % 10;
				if (r1 != 0)
				{
					var nr1 = new NrText(r1, NumberTypes.Masc);
					str.Append(nr1.ToString());
					str.Append("und");
				}
				var m10er = (Int32)Nr / 10;
				var nr10 = new NrText(m10er);
				// 30 uses "ßig" ("dreißig"). 20, 60 and 70 use the shortened stems from Get10er.
				str.Append(nr10.Get10er() + (m10er == 3 ? "ßig" : "zig"));

				return str.ToString();
			}

			private string Get0To12()
			{
				switch (Nr)
				{
					case 0: return "null";
					case 1: return Get1();
					case 2: return "zwei";
					case 3: return "drei";
					case 4: return "vier";
					case 5: return "fünf";
					case 6: return "sechs";
					case 7: return "sieben";
					case 8: return "acht";
					case 9: return "neun";
					case 10: return "zehn";
					case 11: return "elf";
					case 12: return "zwölf";
					default: throw new Exception();
				}
			}

			private string Get10er()
			{
				if (Nr > 9)
				{
					throw new Exception();
				}
				if (Nr == 2) return "zwan";
				if (Nr == 6) return "sech";
				if (Nr == 7) return "sieb";
				return Get0To12();
			}

			private string Get1()
			{
				switch (Type)
				{
					case NumberTypes.Count: return "eins";
					case NumberTypes.Masc: return "ein";
					case NumberTypes.Feminin: return "eine";
					default: return "";
				}
			}
			#endregion
		}


		public class NrTextEnglish
		{
			/// <summary>
			/// Converts an integer to its word representation
			/// </summary>
			public static string NumberToWords(int number)
			{
				if (number == 0)
					return "zero";

				if (number < 0)
					return "minus " + NumberToWords(Math.Abs(number));

				string words = "";

				if ((number / 1000000) > 0)
				{
					// This works for int range: 2,000,000,000 gives "two thousand million".
					// Math.Abs of int.MinValue throws.
					words += NumberToWords(number / 1000000) + " million ";
					number %= 1000000;
				}

				if ((number / 1000) > 0)
				{
					words += NumberToWords(number / 1000) + " thousand ";
					number %= 1000;
				}

				if ((number / 100) > 0)
				{
					words += NumberToWords(number / 100) + " hundred ";
					number %= 100;
				}

				if (number > 0)
				{
					// "and" comes before the last part under 100 whenever a larger part came
					// first, so 1005 gives "one thousand and five".
					if (words != "")
						words += "and ";

					var unitsMap = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
					var tensMap = new[] { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };

					if (number < 20)
						words += unitsMap[number];
					else
					{
						words += tensMap[number / 10];
						if ((number % 10) > 0)
							words += "-" + unitsMap[number % 10];
					}
				}
				return words;
			}
		}


		#endregion
	}
}
