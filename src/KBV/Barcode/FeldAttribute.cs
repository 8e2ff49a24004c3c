/*
 * Marks a property as one barcode field of width Laenge and padding kind Typ; Feld.Create reads
 * it.
 */
using System;

namespace BRARETIA.KBV.Barcode
{
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
	internal sealed class FeldAttribute : Attribute
	{
		public FeldAttribute(int laenge, Typ typ)
		{
			Laenge = laenge;
			Typ    = typ;
		}

		public int Laenge { get; set; }

		public Typ Typ { get; set; }
	}
}
