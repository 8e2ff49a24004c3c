/*
 * Ties one string property marked with FeldAttribute to its width and Typ. Muster calls Create
 * once for each property and later calls Parse once per read, in its own field order. Each Parse
 * call consumes the next token from the shared Tokenizer.
 */
using System;
using System.Reflection;

namespace BRARETIA.KBV.Barcode
{
	public class Feld
	{
		public readonly string Name;

		public readonly int Laenge;

		public readonly Typ Typ;

		public readonly PropertyInfo PropertyInfo;

		public static Feld Create(PropertyInfo propertyInfo)
		{
			var attribute = (FeldAttribute)Attribute.GetCustomAttribute(propertyInfo, typeof(FeldAttribute));

			// Returning null lets Muster's Where(f => f != null) drop unmarked properties, while a
			// marked non-string property throws instead.
			if(attribute == null)
			{
				// no feld attribute, skip field
				return null;
			}

			if(propertyInfo.PropertyType != typeof(string))
			{
				throw new ArgumentException($"Der Type des Fields {propertyInfo.Name} muss 'string' sein");
			}

			return new Feld(propertyInfo.Name, attribute.Laenge, attribute.Typ, propertyInfo);
		}

		private Feld(string name, int laenge, Typ typ, PropertyInfo propertyInfo)
		{
			Name         = name;
			Laenge       = laenge;
			Typ          = typ;
			PropertyInfo = propertyInfo;
		}

		public void Parse(Tokenizer tokenizer, object obj)
		{
			var value = tokenizer.NextText(Laenge, Typ);

			PropertyInfo.SetValue(obj, value, null);
		}

		public override string ToString() =>
			Name;
	}
}
