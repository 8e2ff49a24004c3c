/*
 * Holds a fixed table of two-digit KV codes with their names and lets callers look entries up by
 * code or by name. Every constructed instance registers itself in the static List, so the static
 * fields fill the table as the type initialises. BSNR.KVCodeSchluessel and GetKVSchluessel both
 * search that same list, comparing case-insensitively and taking entries in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.KBV
{
   /// <summary>
   /// Equals is not overridden here, so instances compare by reference.
   /// </summary>
   public class KVSchluessel
   {
      #region static

      /// <summary>
      /// This must stay declared above the KVS fields. Static initializers run in textual order and
      /// each constructor call adds to this list, so if the fields came first the list would still
      /// be null when they are built. Instances created later with new are appended too.
      /// </summary>
      public static readonly List<KVSchluessel> List = [];

      /// <summary>
      /// KV als 2-stelliger string
      /// </summary>
      public readonly string Code;

      /// <summary>
      /// Codes are two-character strings with a leading zero, so "01" matches but "1" does not. The
      /// sequence has gaps, for example no 04, 05 or 22.
      /// </summary>
      public static readonly KVSchluessel KVS01 = new("01", "Schleswig-Holstein");
      public static readonly KVSchluessel KVS02 = new("02", "Hamburg");
      public static readonly KVSchluessel KVS03 = new("03", "Bremen");
      public static readonly KVSchluessel KVS06 = new("06", "Aurich");
      public static readonly KVSchluessel KVS07 = new("07", "Braunschweig");
      public static readonly KVSchluessel KVS08 = new("08", "Göttingen");
      public static readonly KVSchluessel KVS09 = new("09", "Hannover");
      public static readonly KVSchluessel KVS10 = new("10", "Hildesheim");
      public static readonly KVSchluessel KVS11 = new("11", "Lüneburg");
      public static readonly KVSchluessel KVS12 = new("12", "Oldenburg");
      public static readonly KVSchluessel KVS13 = new("13", "Osnabrück");
      public static readonly KVSchluessel KVS14 = new("14", "Stade");
      public static readonly KVSchluessel KVS15 = new("15", "Verden");
      public static readonly KVSchluessel KVS16 = new("16", "Wilhelmshaven");
      public static readonly KVSchluessel KVS17 = new("17", "Niedersachsen");
      public static readonly KVSchluessel KVS18 = new("18", "Dortmund");
      public static readonly KVSchluessel KVS19 = new("19", "Münster");
      public static readonly KVSchluessel KVS20 = new("20", "Westfalen-Lippe");
      public static readonly KVSchluessel KVS21 = new("21", "Aachen");
      public static readonly KVSchluessel KVS24 = new("24", "Düsseldorf");
      public static readonly KVSchluessel KVS25 = new("25", "Duisburg");
      public static readonly KVSchluessel KVS27 = new("27", "Köln");
      public static readonly KVSchluessel KVS28 = new("28", "linker Niederrhein");
      public static readonly KVSchluessel KVS31 = new("31", "Ruhr");
      public static readonly KVSchluessel KVS37 = new("37", "Bergisch-Land");
      public static readonly KVSchluessel KVS38 = new("38", "Nordrhein");
      public static readonly KVSchluessel KVS39 = new("39", "Darmstadt");
      public static readonly KVSchluessel KVS40 = new("40", "Frankfurt a. M.");
      public static readonly KVSchluessel KVS41 = new("41", "Gießen");
      public static readonly KVSchluessel KVS42 = new("42", "Kassel");
      public static readonly KVSchluessel KVS43 = new("43", "Limburg");
      public static readonly KVSchluessel KVS44 = new("44", "Marburg");
      public static readonly KVSchluessel KVS45 = new("45", "Wiesbaden");
      public static readonly KVSchluessel KVS46 = new("46", "Hessen");
      public static readonly KVSchluessel KVS47 = new("47", "Koblenz");
      public static readonly KVSchluessel KVS48 = new("48", "Rheinhessen");
      public static readonly KVSchluessel KVS49 = new("49", "Pfalz");
      public static readonly KVSchluessel KVS50 = new("50", "Trier");
      public static readonly KVSchluessel KVS51 = new("51", "Rheinland-Pfalz");
      public static readonly KVSchluessel KVS52 = new("52", "Karlsruhe");
      public static readonly KVSchluessel KVS53 = new("53", "Mannheim");
      public static readonly KVSchluessel KVS54 = new("54", "Pforzheim");
      public static readonly KVSchluessel KVS55 = new("55", "Nordbaden");
      public static readonly KVSchluessel KVS56 = new("56", "Baden-Baden");
      public static readonly KVSchluessel KVS57 = new("57", "Freiburg");
      public static readonly KVSchluessel KVS58 = new("58", "Konstanz");
      public static readonly KVSchluessel KVS59 = new("59", "Offenburg");
      public static readonly KVSchluessel KVS60 = new("60", "Südbaden");
      public static readonly KVSchluessel KVS61 = new("61", "Stuttgart");
      public static readonly KVSchluessel KVS62 = new("62", "Reutlingen");
      public static readonly KVSchluessel KVS63 = new("63", "München");
      public static readonly KVSchluessel KVS64 = new("64", "Oberbayern");
      public static readonly KVSchluessel KVS65 = new("65", "Oberfranken");
      public static readonly KVSchluessel KVS66 = new("66", "Mittelfranken");
      public static readonly KVSchluessel KVS67 = new("67", "Unterfranken");
      public static readonly KVSchluessel KVS68 = new("68", "Oberpfalz");
      public static readonly KVSchluessel KVS69 = new("69", "Niederbayern");
      public static readonly KVSchluessel KVS70 = new("70", "Schwaben");
      public static readonly KVSchluessel KVS71 = new("71", "Bayerns");
      public static readonly KVSchluessel KVS72 = new("72", "Berlin");
      public static readonly KVSchluessel KVS73 = new("73", "Saarland");
      public static readonly KVSchluessel KVS78 = new("78", "Mecklenburg-Vorpommern");
      public static readonly KVSchluessel KVS79 = new("79", "Potsdam");
      public static readonly KVSchluessel KVS80 = new("80", "Cottbus");
      public static readonly KVSchluessel KVS81 = new("81", "Frankfurt a. d. O.");
      public static readonly KVSchluessel KVS83 = new("83", "Brandenburg");
      public static readonly KVSchluessel KVS85 = new("85", "Magdeburg");
      public static readonly KVSchluessel KVS86 = new("86", "Halle");
      public static readonly KVSchluessel KVS87 = new("87", "Dessau");
      public static readonly KVSchluessel KVS88 = new("88", "Sachsen-Anhalt");
      public static readonly KVSchluessel KVS89 = new("89", "Erfurt");
      public static readonly KVSchluessel KVS90 = new("90", "Gera");
      public static readonly KVSchluessel KVS91 = new("91", "Suhl");
      public static readonly KVSchluessel KVS93 = new("93", "Thüringen");
      public static readonly KVSchluessel KVS94 = new("94", "Chemnitz");
      public static readonly KVSchluessel KVS95 = new("95", "Dresden");
      public static readonly KVSchluessel KVS96 = new("96", "Leipzig");
      /// <summary>
      /// List order follows declaration order, from "01" down to this "98", and that order decides
      /// which entry FirstOrDefault returns.
      /// </summary>
      public static readonly KVSchluessel KVS98 = new("98", "Sachsen");
      #endregion

      /// <summary>
      /// KVName, ist auch ein Suchtext
      /// </summary>
      public readonly string Name;

      /// <summary>
      /// Neither argument is checked for null or format, and whatever is passed becomes a
      /// searchable entry.
      /// </summary>
      public KVSchluessel(string code, string name)
      {
         Code = code;
         // Both fields are set before the list add below, so the entry is complete when it becomes
         // visible in List.
         Name = name;

         // Contains uses reference equality, so this only skips an instance that is already
         // listed. A second instance with the same code or name is still added, and lookups then
         // return whichever comes first.
         if (!List.Contains(this))
            List.Add(this);
      }

      /// <summary>
      /// sucht unter Name/Code
      /// </summary>
      /// <param name="info"></param>
      /// <returns></returns>
      public static KVSchluessel GetKVSchluessel(string info)
      {
         // Null and empty input return null. Whitespace is not trimmed, so " 02" matches nothing.
         if (string.IsNullOrEmpty(info))
            return null;

         // A match on either Name or Code counts, ignoring case: "hamburg", "HAMBURG" and "02" all
         // return KVS02 Hamburg. With several matches the first in list order wins, and no match
         // gives null. Null entries are skipped before comparing.
         return List.Where(item => item != null).Where(item => string.Equals(item.Name, info, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Code, info, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
      }

      /// <inheritdoc/>
      public override string ToString() => $"{Code} {Name}";
   }
}
