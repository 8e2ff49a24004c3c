using System;
using System.Text;

namespace BRARETIA.Sys
{
	/// <summary>
	/// Erweiterungsmethoden für Zahlen.
	/// </summary>
	public static class Extension
	{
		private static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
		private static readonly string[] RomanLetters = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

		/// <summary>
		/// Wandelt eine Ganzzahl in eine römische Zahl.
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		public static string ToRoman(this int number)
		{
			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < RomanValues.Length; i++)
			{
				while(number >= RomanValues[i])
				{
					sb.Append(RomanLetters[i]);
					number -= RomanValues[i];
				}
			}
			return sb.ToString();
		}
	}
}
