/*
 * Describes one form type: its code from MusterAttribute, plus the Feld readers and an optional
 * FeldFF built from the type's public instance properties. Read creates a new instance and lets
 * each reader pull its value from one shared Tokenizer. The order in which GetProperties returns
 * the properties therefore fixes where each value sits in the text.
 */
using System;
using System.Linq;

namespace BRARETIA.KBV.Barcode
{
	public class Muster
	{
		public readonly MusterCode Code;

		public readonly Type Type;

		public readonly bool Dynamisch;

		public readonly bool FormularcodeergaenzungVorhanden;

		private readonly Feld[] Felder;

		private readonly FeldFF FeldFF;

		public static Muster Create(Type type)
		{
			var attribute = (MusterAttribute)Attribute.GetCustomAttribute(type, typeof(MusterAttribute));
			if(attribute == null)
			{
				// skip type
				return null;
			}

			if(!type.GetInterfaces().Contains(typeof(IMuster)))
			{
				throw new ArgumentException("Jedes Muster muss das Interface IMuster implentieren");
			}

			return new Muster(MusterCode.Parse(attribute.Code), type, attribute.Dynamisch, attribute.FormularcodeergaenzungVorhanden);
		}

		public Muster(
			MusterCode code,
			Type type,
			bool dynamisch,
			bool formularcodeergaenzungVorhanden
		)
		{
			Code                              = code;
			Type                              = type;
			Dynamisch                         = dynamisch;
			FormularcodeergaenzungVorhanden   = formularcodeergaenzungVorhanden;

			var propertyInfos = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
			Felder = propertyInfos.Select(Feld.Create).Where(f => f != null).ToArray();

			// SingleOrDefault throws InvalidOperationException when more than one property carries
			// FeldFFAttribute, so a form has at most one list field.
			FeldFF = propertyInfos.Select(FeldFF.Create).SingleOrDefault(f => f != null);
		}

		public IMuster Read(Tokenizer tokenizer)
		{
			var obj = Activator.CreateInstance(this.Type);

			foreach(var f in Felder)
			{
				f.Parse(tokenizer, obj);
			}

			// The list reader must run last, because NextFF consumes everything up to the end of
			// the text.
			if(this.FeldFF != null)
			{
				this.FeldFF.Parse(tokenizer, obj);
			}

			return (IMuster)obj;
		}
	}
}
