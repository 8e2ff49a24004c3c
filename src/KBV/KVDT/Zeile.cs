/*
 * Represents one KVDT line of field number and value, serialized as a length-prefixed ISO-8859-15
 * record.
 */
using System;
using System.Text;

namespace BRARETIA.KBV.KVDT
{
	public class Zeile
	{
		private static readonly Encoding Encoding = Encoding.GetEncoding("iso-8859-15");

		public readonly Kennnummer Kennnummer;
		public string Wert;

		/// <summary>
		/// Nine covers the three length digits, the four field-number digits and the CR LF ending;
		/// a value "ABC" gives 12.
		/// </summary>
		public int Laenge => Wert.Length + 9;


		public Zeile(Kennnummer kennnummer, string wert)
		{
			// Field numbers must lie in 1–9999 so they fit the four-digit format.
			if ((int)kennnummer <= 0 || (int)kennnummer > 9999)
				throw new ArgumentOutOfRangeException(((int)kennnummer).ToString() + ": value must be inside 0>x>=9999 range", "kennnummer");

			if (wert == null)
				throw new ArgumentNullException(((int)kennnummer).ToString() + ": Wert nicht vorhanden");

			Kennnummer = kennnummer;
			Wert = wert;
		}
		
		public override string ToString()
		{
			return $"{Laenge}, {(int)Kennnummer:0000} {Wert}";
		}

		public string ToText()
		{
			return $"{Kennnummer}: {Wert}";
		}

		public byte[] ToBytes()
		{
			string text = $"{Laenge:000}{(int)Kennnummer:0000}{Wert}\r\n";

			// ISO-8859-15 gives one byte per character, so Laenge equals the byte count; the loop
			// skips the 7 prefix bytes and the final CR LF.
			var bytes = Encoding.GetBytes(text);
	
			// Rekodiere Daten von iso-8859-15 zu icd-10v2008 Encoding

			// http://www.kbv.de/media/sp/icd10v2008.pdf
			for (int i=7; i<bytes.Length-2; i++)
			{
				var b = bytes[i];

				if (b < 32 || (b >= 128 && b <= 160))
					bytes[i] = 32; // ' '
			}

			return bytes;
		}
	}
}
