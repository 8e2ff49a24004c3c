/*
 * Holds the three parts of a form code: Formularcode, Formularcodeergaenzung and Versionsnummer.
 * Parse splits a 5-character string such as "01A02" into "01", "A" and "02", and throws
 * FormatException on null or any other length.
 */
using System;

namespace BRARETIA.KBV.Barcode
{
	public class MusterCode
	{
		public readonly string Formularcode;

		public readonly string Formularcodeergaenzung;

		public readonly string Versionsnummer;

		public static MusterCode Parse(string text)
		{
			if(text == null || text.Length != 5)
			{
				throw new FormatException("Ein MusterCode ist immer 5 Zeichen lang");
			}

			return new MusterCode(
				text.Substring(0, 2),
				text.Substring(2, 1),
				text.Substring(3, 2)
			);
		}

		public MusterCode(string formularcode, string formularcodeergaenzung, string versionsnummer)
		{ 
			Formularcode           = formularcode;
			Formularcodeergaenzung = formularcodeergaenzung;
			Versionsnummer         = versionsnummer;
		}
	}
}
