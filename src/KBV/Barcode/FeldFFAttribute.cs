/*
 * Marks the single list property whose repeated fields of width Laenge and kind Typ fill the rest
 * of the barcode.
 */
using System;

namespace BRARETIA.KBV.Barcode
{
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
	internal sealed class FeldFFAttribute : Attribute
	{
		public FeldFFAttribute(int laenge, Typ typ)
		{
			Laenge = laenge;
			Typ    = typ;
		}

		public int Laenge { get; set; }

		public Typ Typ { get; set; }
	}
}
