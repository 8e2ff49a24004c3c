/*
 * Marks a class with a code string and two flags, applied at most once per class and not
 * inherited; Dynamisch starts false and FormularcodeergaenzungVorhanden starts true unless set in
 * the attribute usage.
 */
using System;
using ACL.Data;

namespace BRARETIA.KBV.Barcode
{
	[AttributeUsage(AttributeTargets.Class, Inherited=false, AllowMultiple=false)]
	internal sealed class MusterAttribute : Attribute
	{
		public MusterAttribute(string code)
		{
			this.Code = code;
			this.Dynamisch = false;
			this.FormularcodeergaenzungVorhanden = true;
		}

		public string Code { get; private set; }
		public bool Dynamisch { get; set; }
		public bool FormularcodeergaenzungVorhanden { get; set; }
	}
}
