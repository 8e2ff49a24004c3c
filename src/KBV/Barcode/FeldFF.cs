/*
 * Works like Feld, but ties a List<string> property to the repeated fields at the end of a
 * barcode. Parse passes its width and Typ to the tokenizer's NextFF, which keeps reading values of
 * that width until the text ends. The whole list is then stored in the property.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BRARETIA.KBV.Barcode
{
	public class FeldFF
	{
		public readonly string Name;

		public readonly int Laenge;

		public readonly Typ Typ;

		public readonly PropertyInfo PropertyInfo;

		public static FeldFF Create(PropertyInfo propertyInfo)
		{
			var attribute = (FeldFFAttribute)Attribute.GetCustomAttribute(propertyInfo, typeof(FeldFFAttribute));

			if(attribute == null)
			{
				// no feld attribute, skip field
				return null;
			}

			// Only List<string> passes this check; any other property type carrying the attribute
			// throws ArgumentException while Muster is being built.
			if(propertyInfo.PropertyType != typeof(List<string>))
			{
				throw new ArgumentException($"Der Type des Fields {propertyInfo.Name} muss 'string' sein");
			}

			return new FeldFF(propertyInfo.Name, attribute.Laenge, attribute.Typ, propertyInfo);
		}

		private FeldFF(string name, int laenge, Typ typ, PropertyInfo propertyInfo)
		{
			Name         = name;
			Laenge       = laenge;
			Typ          = typ;
			PropertyInfo = propertyInfo;
		}

		public void Parse(Tokenizer tokenizer, object obj)
		{
			var value = tokenizer.NextFF(Laenge, Typ);

			PropertyInfo.SetValue(obj, value, null);
		}

		public override string ToString() =>
			Name;
	}
}
