/*
 * Builds a fixed, in-memory catalogue of medical specialty groups and answers lookups against it.
 * Each public static field below calls the private constructor. The constructor derives a
 * composite key from the two codes and registers the new instance in the static dictionary _ByKey.
 * The initializers run in declaration order during type initialization, so the catalogue is
 * complete before Get or List can read it. Get rebuilds the same composite key from its arguments.
 * Equals and GetHashCode compare that key with the same case-insensitive rule the dictionary uses,
 * so equality, hashing and lookup all agree.
 */
using System;

using System.Collections.Generic;


namespace BRARETIA.KBV
{
  //siehe KBV_URL+ "/tiki-download_file.php?fileId=106520" Kapitel 4.1.2
  public class Fachgruppen : IEquatable<Fachgruppen>
  {
    /// <summary>
    /// Composite identity of the entry, built as BARCode + "_" + FGCode, for example "540_03". It
    /// is the dictionary key, the basis of Equals and GetHashCode, and the only value that tells
    /// apart entries sharing a BARCode (such as FG540_03 and FG540_23).
    /// </summary>
    public readonly string Key;
    /// <summary>
    /// Grouping label for the entry. It can be null, as for FG001 and FG002, so callers that group
    /// or display by it must handle null.
    /// </summary>
    public readonly string Gebiet;
    /// <summary>
    /// Three-character code kept as a string so leading zeros survive: "010" and "10" produce
    /// different keys and are not interchangeable in Get. It is null for FG000_46, whose key
    /// therefore starts with the underscore ("_46").
    /// </summary>
    public readonly string BARCode; //Fachgruppenschluessel
    public readonly string Name;  //Historischer Name der Fachgruppen zum BARCode
    /// <summary>
    /// Second half of the composite key. Many BARCodes share one FGCode (for example "06" for FG510
    /// and FG040, and "99" for a long run at the end). One BARCode can also appear with two
    /// FGCodes, so neither code alone identifies an entry.
    /// </summary>
    public readonly string FGCode; //KV-ID Fachgruppenschlüssel, KV spezifischen Code ?
    /// <summary>
    /// Exposes the dictionary's value collection, which is a view over _ByKey rather than a copy,
    /// as a read-only collection. It holds exactly the instances still registered: if two
    /// initializers ever produced the same Key, only the later one would appear here. Dictionary
    /// does not promise an enumeration order, so callers that need a stable order should sort, for
    /// example by Key.
    /// </summary>
    public static IReadOnlyCollection<Fachgruppen> List
    {
      get
      {
        return _ByKey.Values;
      }
    }
    /// <summary>
    /// Only the static field initializers of this class create instances, so the catalogue is
    /// closed once type initialization finishes. Registration is the last step, after every field
    /// is assigned, so no half-built instance is ever visible through _ByKey.
    /// </summary>
    private Fachgruppen(string gebiet, string barcode, string name, string fgcode)
    {
      // String concatenation turns null into an empty string instead of throwing. barcode null
      // with fgcode "46" gives "_46", and barcode "540" with fgcode null would give "540_".
      Key = barcode + "_" + fgcode;
      Gebiet = gebiet;
      BARCode = barcode;
      Name = name;
      FGCode = fgcode;
      // The indexer is used rather than Add, so a repeated key replaces the earlier entry instead
      // of throwing. Add would throw during type initialization, and a TypeInitializationException
      // would make every later use of the class fail. A replaced instance stays reachable through
      // its own static field but disappears from Get and List.
      _ByKey[Key] = this;
    }

    /// <summary>
    /// Static field initializers run in textual order, and this field precedes every catalogue
    /// field. If a catalogue field were moved above this line, its constructor would write into a
    /// null dictionary and type initialization would fail. The OrdinalIgnoreCase comparer is the
    /// same one Equals and GetHashCode use.
    /// </summary>
    private static readonly Dictionary<string, Fachgruppen> _ByKey = new Dictionary<string, Fachgruppen>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Looks up an entry by rebuilding exactly the key the constructor stores, without trimming or
    /// padding. Get("540", "23") builds "540_23" and returns FG540_23. Get("540", null) builds
    /// "540_", which matches nothing, and returns null. Because _ByKey is read here, the first call
    /// forces all catalogue initializers to run beforehand.
    /// </summary>
    public static Fachgruppen Get(string barcode, string fgcode)
    {
      // Returns null only when both codes are blank. If just one is blank, the lookup still
      // proceeds: Get(null, "46") builds "_46" and finds FG000_46. Get(null, "06") builds "_06"
      // and finds nothing, so an entry cannot be found by FGCode alone. A whitespace-only barcode
      // is not normalised: "   " with "46" builds "   _46" and misses.
      if(string.IsNullOrWhiteSpace(barcode) && string.IsNullOrWhiteSpace(fgcode)) return null; 
      string key = barcode + "_" + fgcode;
      // A missed lookup returns null rather than throwing, so every caller must check the result.
      if (_ByKey.TryGetValue(key, out Fachgruppen fg)) return fg;
      return null;
    }
    /// <summary>
    /// Produces the BARCode followed by the Name, for example "030 FA Augenheilkunde". It is not
    /// unique: FG540_03 and FG540_23 render identically. FG000_46 renders with a leading space
    /// because its BARCode is null. Use Key when a distinguishing text is needed.
    /// </summary>
    public override string ToString() { return BARCode + " " + Name; }
    #region "equals"
    /// <summary>
    /// Null gives false, and the same reference gives true at once. Otherwise the Keys are compared
    /// with the case-insensitive ordinal rule the dictionary uses, so two entries are equal exactly
    /// when Get would map them to the same slot. FG540_03 and FG540_23 share BARCode and Name but
    /// differ in Key, so they are not equal.
    /// </summary>
    public bool Equals(Fachgruppen other)
    {
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return string.Equals(Key, other.Key, StringComparison.OrdinalIgnoreCase);
    }
    public override bool Equals(object obj)
    { return (obj is Fachgruppen other) && Equals(other); }
    /// <summary>
    /// The hash comes from the same comparer as Equals, so entries that compare equal also hash
    /// alike. This keeps the type usable as a key in hash-based collections. Changing one of the
    /// two comparison rules without the other would break that.
    /// </summary>
    public override int GetHashCode() { return StringComparer.OrdinalIgnoreCase.GetHashCode(Key); }
    #endregion "equals"
    /// <summary>
    /// The catalogue begins here; every line from here to the end both defines a named field and
    /// registers one entry. These first two entries pass null as Gebiet. Entries whose Name is
    /// marked "obsolet" are registered and returned by Get like any other; nothing in this class
    /// filters them.
    /// </summary>
    public static readonly Fachgruppen FG002 = new Fachgruppen(null, "002", "Arzt; obsolet (ohne Facharzt-Weiterbildung ab 1986 bis 1991)", "02");
    public static readonly Fachgruppen FG001 = new Fachgruppen(null, "001", "Praktischer Arzt; obsolet (altes Recht vor 1987 bzw. EWG-Recht ab 86/457/EWG)", "02");
    public static readonly Fachgruppen FG020 = new Fachgruppen("Anästhesiologie", "020", "FA Anästhesiologie", "04");
    public static readonly Fachgruppen FG022 = new Fachgruppen("Anästhesiologie", "022", "FA Anästhesiologie und Intensivtherapie; kammerindividuell, obsolet", "04");
    public static readonly Fachgruppen FG030 = new Fachgruppen("Augenheilkunde", "030", "FA Augenheilkunde", "05");
    /// <summary>
    /// An older code and its newer counterpart often share one FGCode, here "06" for FG510 and
    /// FG040. Get still needs the exact BARCode to return the one wanted.
    /// </summary>
    public static readonly Fachgruppen FG510 = new Fachgruppen("Chirurgie", "510", "FA Allgemeine Chirurgie", "06");
    public static readonly Fachgruppen FG040 = new Fachgruppen("Chirurgie", "040", "FA Chirurgie; obsolet", "06");
    public static readonly Fachgruppen FG511 = new Fachgruppen("Chirurgie", "511", "FA Gefäßchirurgie", "07");
    public static readonly Fachgruppen FG047 = new Fachgruppen("Chirurgie", "047", "TG Herz- und Gefäßchirurgie; neue Bundesländer, obsolet", "07");
    public static readonly Fachgruppen FG043 = new Fachgruppen("Chirurgie", "043", "SP Gefäßchirurgie; obsolet", "07");
    public static readonly Fachgruppen FG514 = new Fachgruppen("Chirurgie", "514", "FA Visceralchirurgie", "08");
    public static readonly Fachgruppen FG048 = new Fachgruppen("Chirurgie", "048", "SP Visceralchirurgie; obsolet", "08");
    public static readonly Fachgruppen FG304 = new Fachgruppen("Chirurgie", "304", "FA Kinderchirurgie", "09");
    public static readonly Fachgruppen FG041 = new Fachgruppen("Chirurgie", "041", "TG Kinderchirurgie; obsolet", "09");
    public static readonly Fachgruppen FG512 = new Fachgruppen("Chirurgie", "512", "FA Orthopädie und Unfallchirurgie", "10");
    public static readonly Fachgruppen FG160 = new Fachgruppen("Chirurgie", "160", "FA Orthopädie; obsolet", "10");
    public static readonly Fachgruppen FG042 = new Fachgruppen("Chirurgie", "042", "SP Unfallchirurgie; obsolet", "11");
    public static readonly Fachgruppen FG161 = new Fachgruppen("Chirurgie", "161", "SP Rheumatologie (der ehemaligen Orthopädie); obsolet", "12");
    public static readonly Fachgruppen FG322 = new Fachgruppen("Chirurgie", "322", "FA Plastische Chirurgie", "13");
    public static readonly Fachgruppen FG542 = new Fachgruppen("Chirurgie", "542", "FA Plastische und Ästhetische Chirurgie", "13");
    public static readonly Fachgruppen FG044 = new Fachgruppen("Chirurgie", "044", "TG Plastische Chirurgie; obsolet", "13");
    public static readonly Fachgruppen FG046 = new Fachgruppen("Chirurgie", "046", "SP Thoraxchirurgie in der Chirurgie; obsolet", "14");
    public static readonly Fachgruppen FG045 = new Fachgruppen("Chirurgie", "045", "TG Thorax- und Kardiovascularchirurgie; obsolet", "14");
    public static readonly Fachgruppen FG050 = new Fachgruppen("Frauenheilkunde und Geburtshilfe", "050", "FA Frauenheilkunde und Geburtshilfe", "15");
    public static readonly Fachgruppen FG516 = new Fachgruppen("Frauenheilkunde und Geburtshilfe", "516", "SP Gynäkologische Endokrinologie und Reproduktionsmedizin", "16");
    public static readonly Fachgruppen FG515 = new Fachgruppen("Frauenheilkunde und Geburtshilfe", "515", "SP Gynäkologische Onkologie", "17");
    public static readonly Fachgruppen FG517 = new Fachgruppen("Frauenheilkunde und Geburtshilfe", "517", "SP Spezielle Geburtshilfe und Perinatalmedizin", "18");
    public static readonly Fachgruppen FG060 = new Fachgruppen("Hals-Nasen-Ohrenheilkunde", "060", "FA Hals-Nasen-Ohrenheilkunde", "19");
    public static readonly Fachgruppen FG518 = new Fachgruppen("Hals-Nasen-Ohrenheilkunde", "518", "FA Sprach-, Stimm- und kindliche Hörstörungen", "20");
    public static readonly Fachgruppen FG324 = new Fachgruppen("Hals-Nasen-Ohrenheilkunde", "324", "FA Phoniatrie und Pädaudiologie; obsolet", "20");
    public static readonly Fachgruppen FG061 = new Fachgruppen("Hals-Nasen-Ohrenheilkunde", "061", "SP Phoniatrie und Pädaudiologie; obsolet", "20");
    public static readonly Fachgruppen FG062 = new Fachgruppen("Hals-Nasen-Ohrenheilkunde", "062", "TG Audiologie; neue Bundesländer, obsolet", "20");
    public static readonly Fachgruppen FG063 = new Fachgruppen("Hals-Nasen-Ohrenheilkunde", "063", "TG Phoniatrie; neue Bundesländer, obsolet", "20");
    public static readonly Fachgruppen FG070 = new Fachgruppen("Haut- und Geschlechtskrankheiten", "070", "FA Haut- und Geschlechtskrankheiten", "21");
    public static readonly Fachgruppen FG314 = new Fachgruppen("Humangenetik", "314", "FA Humangenetik", "22");
    public static readonly Fachgruppen FG372 = new Fachgruppen("Humangenetik", "372", "Fachwissenschaftler Genetik", "22");
    /// <summary>
    /// Several unrelated BARCodes in the same Gebiet can carry different FGCodes. The Gebiet string
    /// only groups entries and plays no part in the key or in lookup.
    /// </summary>
    public static readonly Fachgruppen FG010 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "010", "FA Allgemeinmedizin (alte (M-)WBO, kammerindividuell, EU-Ärzte)", "01");
    public static readonly Fachgruppen FG520 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "520", "FA Innere und Allgemeinmedizin (Hausarzt)", "01");
    /// <summary>
    /// Here one BARCode is registered twice with different FGCodes, so the field names carry an
    /// FGCode suffix to stay distinct. Get("540", "03") and Get("540", "23") return different
    /// instances with identical Name and ToString text.
    /// </summary>
    public static readonly Fachgruppen FG540_03 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "540", "FA Innere Medizin und SP gesamte Innere Medizin; kammerindividuell", "03");
    public static readonly Fachgruppen FG540_23 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "540", "FA Innere Medizin und SP gesamte Innere Medizin; kammerindividuell", "23");
    /// <summary>
    /// Same pairing for BARCode "080". A caller holding only "080" must also know which FGCode
    /// applies, since Get with a null or wrong FGCode returns null.
    /// </summary>
    public static readonly Fachgruppen FG080_03 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "080", "FA Innere Medizin; obsolet", "03");
    public static readonly Fachgruppen FG080_23 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "080", "FA Innere Medizin; obsolet", "23");
    public static readonly Fachgruppen FG521 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "521", "FA Innere Medizin und SP Angiologie", "24");
    public static readonly Fachgruppen FG326 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "326", "SP Angiologie; obsolet", "24");
    public static readonly Fachgruppen FG522 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "522", "FA Innere Medizin und SP Endokrinologie und Diabetologie", "25");
    public static readonly Fachgruppen FG543 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "543", "SP Endokrinologie und Diabetologie; kammerindividuell, obsolet", "25");
    public static readonly Fachgruppen FG088 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "088", "TG Diabetologie; neue Bundesländer, obsolet", "25");
    public static readonly Fachgruppen FG523 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "523", "FA Innere Medizin und SP Gastroenterologie", "26");
    public static readonly Fachgruppen FG125 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "125", "FA Magenarzt; obsolet", "26");
    public static readonly Fachgruppen FG081 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "081", "SP Gastroenterologie; obsolet", "26");
    public static readonly Fachgruppen FG524 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "524", "FA Innere Medizin und SP Hämatologie und Onkologie", "27");
    public static readonly Fachgruppen FG327 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "327", "SP Hämatologie und Internistische Onkologie; obsolet", "27");
    public static readonly Fachgruppen FG085 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "085", "TG Hämatologie; obsolet", "27");
    public static readonly Fachgruppen FG525 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "525", "FA Innere Medizin und SP Kardiologie", "28");
    public static readonly Fachgruppen FG082 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "082", "SP Kardiologie; obsolet", "28");
    public static readonly Fachgruppen FG529 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "529", "TG Kardiologie und Angiologie; kammerindividuell, obsolet", "28");
    public static readonly Fachgruppen FG526 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "526", "FA Innere Medizin und SP Nephrologie", "29");
    public static readonly Fachgruppen FG086 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "086", "SP Nephrologie; obsolet", "29");
    public static readonly Fachgruppen FG527 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "527", "FA Innere Medizin und SP Pneumologie", "30");
    public static readonly Fachgruppen FG120 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "120", "FA Lungenarzt; obsolet", "30");
    public static readonly Fachgruppen FG083 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "083", "SP Pneumologie; obsolet", "30");
    public static readonly Fachgruppen FG504 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "504", "TG Lungen- und Bronchialheilkunde; obsolet", "30");
    public static readonly Fachgruppen FG528 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "528", "FA Innere Medizin und SP Rheumatologie", "31");
    public static readonly Fachgruppen FG087 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "087", "SP Rheumatologie; obsolet", "31");
    public static readonly Fachgruppen FG328 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "328", "SP Geriatrie; obsolet", "32");
    public static readonly Fachgruppen FG541 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "541", "FA Innere Medizin und SP Geriatrie; kammerindividuell", "32");
    public static readonly Fachgruppen FG503 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "503", "SP Infektiologie; kammerindividuell, obsolet", "33");
    public static readonly Fachgruppen FG089 = new Fachgruppen("Innere Medizin und Allgemeinmedizin", "089", "TG Infektions- und Tropenmedizin; neue Bundesländer, obsolet", "33");
    /// <summary>
    /// From here the Kinder- und Jugendmedizin entries come in pairs that differ only in FGCode
    /// ("34" and "40"). Both halves of each pair are separate entries in List.
    /// </summary>
    public static readonly Fachgruppen FG341_34 = new Fachgruppen("Kinder- und Jugendmedizin", "341", "FA Kinder- und Jugendmedizin", "34");
    public static readonly Fachgruppen FG341_40 = new Fachgruppen("Kinder- und Jugendmedizin", "341", "FA Kinder- und Jugendmedizin", "40");
    public static readonly Fachgruppen FG340_34 = new Fachgruppen("Kinder- und Jugendmedizin", "340", "FA Arzt für Kinder- und Jugendmedizin; kammerindividuell, obsolet", "34");
    public static readonly Fachgruppen FG340_40 = new Fachgruppen("Kinder- und Jugendmedizin", "340", "FA Arzt für Kinder- und Jugendmedizin; kammerindividuell, obsolet", "40");
    public static readonly Fachgruppen FG344_34 = new Fachgruppen("Kinder- und Jugendmedizin", "344", "FA Facharzt für Kinderheilkunde und Jugendmedizin; kammerindividuell, obsolet", "34");
    public static readonly Fachgruppen FG344_40 = new Fachgruppen("Kinder- und Jugendmedizin", "344", "FA Facharzt für Kinderheilkunde und Jugendmedizin; kammerindividuell, obsolet", "40");
    public static readonly Fachgruppen FG090_34 = new Fachgruppen("Kinder- und Jugendmedizin", "090", "FA Kinderheilkunde; obsolet", "34");
    public static readonly Fachgruppen FG090_40 = new Fachgruppen("Kinder- und Jugendmedizin", "090", "FA Kinderheilkunde; obsolet", "40");
    public static readonly Fachgruppen FG343_34 = new Fachgruppen("Kinder- und Jugendmedizin", "343", "FA Kinder- und Jugendarzt; kammerindividuell, obsolet", "34");
    public static readonly Fachgruppen FG343_40 = new Fachgruppen("Kinder- und Jugendmedizin", "343", "FA Kinder- und Jugendarzt; kammerindividuell, obsolet", "40");
    public static readonly Fachgruppen FG342_34 = new Fachgruppen("Kinder- und Jugendmedizin", "342", "FA Kinder- und Jugendmedizin; kammerindividuell, obsolet", "34");
    public static readonly Fachgruppen FG342_40 = new Fachgruppen("Kinder- und Jugendmedizin", "342", "FA Kinder- und Jugendmedizin; kammerindividuell, obsolet", "40");
    public static readonly Fachgruppen FG505_34 = new Fachgruppen("Kinder- und Jugendmedizin", "505", "SP Infektiologie; kammerindividuell, obsolet", "34");
    public static readonly Fachgruppen FG505_40 = new Fachgruppen("Kinder- und Jugendmedizin", "505", "SP Infektiologie; kammerindividuell, obsolet", "40");
    public static readonly Fachgruppen FG536_34 = new Fachgruppen("Kinder- und Jugendmedizin", "536", "SP Kinder-Endokrinologie und -Diabetologie; kammerindividuell", "34");
    public static readonly Fachgruppen FG536_40 = new Fachgruppen("Kinder- und Jugendmedizin", "536", "SP Kinder-Endokrinologie und -Diabetologie; kammerindividuell", "40");
    public static readonly Fachgruppen FG099_34 = new Fachgruppen("Kinder- und Jugendmedizin", "099", "TG Kinderdiabetologie; neue Bundesländer, obsolet", "34");
    public static readonly Fachgruppen FG099_40 = new Fachgruppen("Kinder- und Jugendmedizin", "099", "TG Kinderdiabetologie; neue Bundesländer, obsolet", "40");
    public static readonly Fachgruppen FG537_34 = new Fachgruppen("Kinder- und Jugendmedizin", "537", "SP Kinder-Gastroenterologie; kammerindividuell", "34");
    public static readonly Fachgruppen FG537_40 = new Fachgruppen("Kinder- und Jugendmedizin", "537", "SP Kinder-Gastroenterologie; kammerindividuell", "40");
    public static readonly Fachgruppen FG094_34 = new Fachgruppen("Kinder- und Jugendmedizin", "094", "TG Kindergastroenterologie; neue Bundesländer, obsolet", "34");
    public static readonly Fachgruppen FG094_40 = new Fachgruppen("Kinder- und Jugendmedizin", "094", "TG Kindergastroenterologie; neue Bundesländer, obsolet", "40");
    public static readonly Fachgruppen FG538_34 = new Fachgruppen("Kinder- und Jugendmedizin", "538", "SP Kinder-Nephrologie; kammerindividuell", "34");
    public static readonly Fachgruppen FG538_40 = new Fachgruppen("Kinder- und Jugendmedizin", "538", "SP Kinder-Nephrologie; kammerindividuell", "40");
    public static readonly Fachgruppen FG096_34 = new Fachgruppen("Kinder- und Jugendmedizin", "096", "TG Kindernephrologie; neue Bundesländer, obsolet", "34");
    public static readonly Fachgruppen FG096_40 = new Fachgruppen("Kinder- und Jugendmedizin", "096", "TG Kindernephrologie; neue Bundesländer, obsolet", "40");
    public static Fachgruppen FG098_34 = new Fachgruppen("Kinder- und Jugendmedizin", "098", "TG Kinderrheumatologie; neue Bundesländer, obsolet", "34");
    public static readonly Fachgruppen FG098_40 = new Fachgruppen("Kinder- und Jugendmedizin", "098", "TG Kinderrheumatologie; neue Bundesländer, obsolet", "40");
    /// <summary>
    /// The pairs switch FGCode groups here: "35" with "41", and below "36"/"42", "37"/"43",
    /// "38"/"44" and "39"/"45". A lookup must use the FGCode of the matching half.
    /// </summary>
    public static readonly Fachgruppen FG530_35 = new Fachgruppen("Kinder- und Jugendmedizin", "530", "SP Kinder-Hämatologie und -Onkologie", "35");
    public static readonly Fachgruppen FG530_41 = new Fachgruppen("Kinder- und Jugendmedizin", "530", "SP Kinder-Hämatologie und -Onkologie", "41");
    public static readonly Fachgruppen FG095_35 = new Fachgruppen("Kinder- und Jugendmedizin", "095", "TG Kinderhämatologie; neue Bundesländer, obsolet", "35");
    public static readonly Fachgruppen FG095_41 = new Fachgruppen("Kinder- und Jugendmedizin", "095", "TG Kinderhämatologie; neue Bundesländer, obsolet", "41");
    public static readonly Fachgruppen FG091_36 = new Fachgruppen("Kinder- und Jugendmedizin", "091", "SP Kinder-Kardiologie", "36");
    public static readonly Fachgruppen FG091_42 = new Fachgruppen("Kinder- und Jugendmedizin", "091", "SP Kinder-Kardiologie", "42");
    public static readonly Fachgruppen FG093_37 = new Fachgruppen("Kinder- und Jugendmedizin", "093", "SP Neonatologie", "37");
    public static readonly Fachgruppen FG093_43 = new Fachgruppen("Kinder- und Jugendmedizin", "093", "SP Neonatologie", "43");
    public static readonly Fachgruppen FG531_38 = new Fachgruppen("Kinder- und Jugendmedizin", "531", "SP Neuropädiatrie", "38");
    public static readonly Fachgruppen FG531_44 = new Fachgruppen("Kinder- und Jugendmedizin", "531", "SP Neuropädiatrie", "44");
    public static readonly Fachgruppen FG092_38 = new Fachgruppen("Kinder- und Jugendmedizin", "092", "TG Kinderneuropsychiatrie; neue Bundesländer, obsolet", "38");
    public static readonly Fachgruppen FG092_44 = new Fachgruppen("Kinder- und Jugendmedizin", "092", "TG Kinderneuropsychiatrie; neue Bundesländer, obsolet", "44");
    public static readonly Fachgruppen FG539_39 = new Fachgruppen("Kinder- und Jugendmedizin", "539", "SP Kinder-Pneumologie; kammerindividuell", "39");
    public static readonly Fachgruppen FG539_45 = new Fachgruppen("Kinder- und Jugendmedizin", "539", "SP Kinder-Pneumologie; kammerindividuell", "45");
    public static readonly Fachgruppen FG097_39 = new Fachgruppen("Kinder- und Jugendmedizin", "097", "TG Kinder-Lungen- und Bronchialheilkunde; neue Bundesländer, obsolet", "39");
    public static readonly Fachgruppen FG097_45 = new Fachgruppen("Kinder- und Jugendmedizin", "097", "TG Kinder-Lungen- und Bronchialheilkunde; neue Bundesländer, obsolet", "45");
    /// <summary>
    /// The only entry with a null BARCode. Its Key is "_46", so Get(null, "46") or Get("", "46")
    /// returns it. Its ToString starts with a space.
    /// </summary>
    public static readonly Fachgruppen FG000_46 = new Fachgruppen("Kinder- und Jugendmedizin", null, "Facharztbezeichnung aus dem Gebiet Kinder- und Jugendmedizin mit Schwerpunktbezeichnung und Teilnahme an der hausärztlichen und fachärztlichen Versorgung", "46");
    /// <summary>
    /// Single-FGCode entries resume here; the two entries of this Gebiet share FGCode "47" and
    /// differ only by BARCode.
    /// </summary>
    public static readonly Fachgruppen FG102 = new Fachgruppen("Kinder- und Jugendpsychiatrie und -psychotherapie", "102", "FA Kinder- und Jugendpsychiatrie und -psychotherapie", "47");
    public static readonly Fachgruppen FG100 = new Fachgruppen("Kinder- und Jugendpsychiatrie und -psychotherapie", "100", "FA Kinder- und Jugendpsychiatrie; obsolet", "47");
    public static readonly Fachgruppen FG110 = new Fachgruppen("Laboratoriumsmedizin", "110", "FA Laboratoriumsmedizin", "48");
    public static readonly Fachgruppen FG112 = new Fachgruppen("Laboratoriumsmedizin", "112", "TG Mikrobiologie; obsolet", "48");
    public static readonly Fachgruppen FG371 = new Fachgruppen("Laboratoriumsmedizin", "371", "Fachwissenschaftler Chemie und Labordiagnostik", "48");
    public static readonly Fachgruppen FG532 = new Fachgruppen("Mikrobiologie, Virologie und Infektionsepidemiologie", "532", "FA Mikrobiologie, Virologie und Infektionsepidemiologie", "49");
    public static readonly Fachgruppen FG111 = new Fachgruppen("Mikrobiologie, Virologie und Infektionsepidemiologie", "111", "FA Mikrobiologie und Infektionsepidemiologie; obsolet", "49");
    public static readonly Fachgruppen FG357 = new Fachgruppen("Mikrobiologie, Virologie und Infektionsepidemiologie", "357", "FA Experimentelle und diagnostische Mikrobiologie; neue Bundesländer, obsolet", "49");
    public static readonly Fachgruppen FG359 = new Fachgruppen("Mikrobiologie, Virologie und Infektionsepidemiologie", "359", "Fachzahnarzt für Mikrobiologie", "49");
    public static readonly Fachgruppen FG130 = new Fachgruppen("Mund-Kiefer-Gesichtschirurgie", "130", "FA Mund-Kiefer-Gesichtschirurgie", "50");
    public static readonly Fachgruppen FG131 = new Fachgruppen("Mund-Kiefer-Gesichtschirurgie", "131", "FA Kieferchirurgie; obsolet", "50");
    public static readonly Fachgruppen FG360 = new Fachgruppen("Mund-Kiefer-Gesichtschirurgie", "360", "Fachzahnarzt für Kieferchirurgie (§ 6 Abs. 1 BMV)", "50");
    public static readonly Fachgruppen FG140 = new Fachgruppen("Mund-Kiefer-Gesichtschirurgie", "140", "FA Nervenheilkunde; obsolet", "51");
    public static readonly Fachgruppen FG145 = new Fachgruppen("Mund-Kiefer-Gesichtschirurgie", "145", "FA Neurologie und Psychiatrie; obsolet", "51");
    public static readonly Fachgruppen FG146 = new Fachgruppen("Mund-Kiefer-Gesichtschirurgie", "146", "TG Kinderneuropsychiatrie; neue Bundesländer, obsolet", "44");
    /// <summary>
    /// Each entry here is alone in its FGCode, so the FGCode still does not identify a Gebiet. It
    /// is only ever used together with the BARCode.
    /// </summary>
    public static readonly Fachgruppen FG150 = new Fachgruppen("Neurochirurgie", "150", "FA Neurochirurgie", "52");
    public static readonly Fachgruppen FG142 = new Fachgruppen("Neurologie", "142", "FA Neurologie", "53");
    public static readonly Fachgruppen FG220 = new Fachgruppen("Nuklearmedizin", "220", "FA Nuklearmedizin", "54");
    public static readonly Fachgruppen FG271 = new Fachgruppen("Pathologie", "271", "FA Neuropathologie", "55");
    public static readonly Fachgruppen FG171 = new Fachgruppen("Pathologie", "171", "TG Neuropathologie; obsolet", "55");
    public static readonly Fachgruppen FG506 = new Fachgruppen("Pathologie", "506", "FA Pathologische Anatomie; kammerindividuell, obsolet", "56");
    public static readonly Fachgruppen FG170 = new Fachgruppen("Pathologie", "170", "FA Pathologie", "56");
    public static readonly Fachgruppen FG374 = new Fachgruppen("Pathologie", "374", "Fachwissenschaftler Zytologie/Histologie", "56");
    public static readonly Fachgruppen FG330 = new Fachgruppen("Physikalische und Rehabilitative Medizin", "330", "FA Physikalische und Rehabilitative Medizin", "57");
    public static readonly Fachgruppen FG309 = new Fachgruppen("Physikalische und Rehabilitative Medizin", "309", "FA Physiotherapie; neue Bundesländer, obsolet", "57");
    public static readonly Fachgruppen FG149 = new Fachgruppen("Psychiatrie und Psychotherapie", "149", "FA Neurologie, Psychiatrie und Psychotherapie; kammerindividuell, obsolet", "51");
    public static readonly Fachgruppen FG147 = new Fachgruppen("Psychiatrie und Psychotherapie", "147", "FA Psychiatrie und Psychotherapie", "58");
    public static readonly Fachgruppen FG141 = new Fachgruppen("Psychiatrie und Psychotherapie", "141", "FA Psychiatrie; obsolet", "58");
    public static readonly Fachgruppen FG533 = new Fachgruppen("Psychiatrie und Psychotherapie", "533", "SP Forensische Psychiatrie", "59");
    public static readonly Fachgruppen FG534 = new Fachgruppen("Psychosomatische Medizin und Psychotherapie", "534", "FA Psychosomatische Medizin und Psychotherapie", "60");
    public static readonly Fachgruppen FG148 = new Fachgruppen("Psychosomatische Medizin und Psychotherapie", "148", "FA Psychotherapeutische Medizin; obsolet", "60");
    public static readonly Fachgruppen FG310 = new Fachgruppen("Psychosomatische Medizin und Psychotherapie", "310", "FA Psychotherapie; neue Bundesländer, obsolet", "60");
    public static readonly Fachgruppen FG144 = new Fachgruppen("Psychosomatische Medizin und Psychotherapie", "144", "Psychotherapeutisch tätiger Arzt (Zusatzbezeichnung)", "61");
    /// <summary>
    /// The five entries from here share FGCode "62". Each keeps a distinct Key ("535_62", "195_62"
    /// and so on), so each stays separately retrievable.
    /// </summary>
    public static readonly Fachgruppen FG535 = new Fachgruppen("Radiologie", "535", "FA Radiologie (neue (M-)WBO)", "62");
    public static readonly Fachgruppen FG195 = new Fachgruppen("Radiologie", "195", "FA Diagnostische Radiologie; obsolet", "62");
    public static readonly Fachgruppen FG190 = new Fachgruppen("Radiologie", "190", "FA Radiologie (alte (M-)WBO); obsolet", "62");
    public static readonly Fachgruppen FG194 = new Fachgruppen("Radiologie", "194", "FA Radiologische Diagnostik; obsolet", "62");
    public static readonly Fachgruppen FG199 = new Fachgruppen("Radiologie", "199", "FA Strahlentherapie und Radiologische Diagnostik; obsolet", "62");
    public static readonly Fachgruppen FG196 = new Fachgruppen("Radiologie", "196", "SP Kinderradiologie", "63");
    public static readonly Fachgruppen FG197 = new Fachgruppen("Radiologie", "197", "SP Neuroradiologie", "64");
    public static readonly Fachgruppen FG192 = new Fachgruppen("Radiologie", "192", "TG Neuroradiologie; obsolet", "64");
    public static readonly Fachgruppen FG191 = new Fachgruppen("Radiologie", "191", "TG Strahlentherapie; obsolet", "65");
    public static readonly Fachgruppen FG291 = new Fachgruppen("Strahlentherapie", "291", "FA Strahlentherapie", "65");
    public static readonly Fachgruppen FG303 = new Fachgruppen("Transfusionsmedizin", "303", "FA Transfusionsmedizin", "66");
    public static readonly Fachgruppen FG501 = new Fachgruppen("Transfusionsmedizin", "501", "FA Blutspende- und Transfusionsmedizin; kammerindividuell, obsolet", "66");
    public static readonly Fachgruppen FG200 = new Fachgruppen("Urologie", "200", "FA Urologie", "67");
    public static readonly Fachgruppen FG470 = new Fachgruppen("Urologie", "470", "Psychologischer Psychotherapeut", "68");
    public static readonly Fachgruppen FG471 = new Fachgruppen("Urologie", "471", "Kinder- und Jugendlichen-Psychotherapeut", "69");
    /// <summary>
    /// Many entries from here to the end share FGCode "99" across different Gebiet values. Get
    /// therefore still needs the BARCode, and grouping by FGCode would merge entries that Gebiet
    /// keeps apart.
    /// </summary>
    public static readonly Fachgruppen FG301 = new Fachgruppen("Anatomie", "301", "FA Anatomie", "99");
    public static readonly Fachgruppen FG210 = new Fachgruppen("Arbeitsmedizin", "210", "FA Arbeitsmedizin", "99");
    public static readonly Fachgruppen FG500 = new Fachgruppen("Arbeitsmedizin", "500", "FA Arbeitshygiene; neue Bundesländer, obsolet", "99");
    public static readonly Fachgruppen FG302 = new Fachgruppen("Biochemie", "302", "FA Biochemie", "99");
    public static readonly Fachgruppen FG313 = new Fachgruppen("Chirurgie", "313", "FA Herzchirurgie", "99");
    public static readonly Fachgruppen FG513 = new Fachgruppen("Chirurgie", "513", "FA Thoraxchirurgie", "99");
    public static readonly Fachgruppen FG320 = new Fachgruppen("Chirurgie", "320", "SP Thoraxchirurgie in der Herzchirurgie; obsolet", "99");
    public static readonly Fachgruppen FG321 = new Fachgruppen("Chirurgie", "321", "SP Echokardiologie herznaher Gefäße; obsolet", "99");
    public static readonly Fachgruppen FG250 = new Fachgruppen("Hygiene und Umweltmedizin", "250", "FA Hygiene und Umweltmedizin", "99");
    public static readonly Fachgruppen FG502 = new Fachgruppen("Hygiene und Umweltmedizin", "502", "FA Hygiene; kammerindividuell, obsolet", "99");
    public static readonly Fachgruppen FG315 = new Fachgruppen("Hygiene und Umweltmedizin", "315", "FA Immunologie; neue Bundesländer, obsolet", "99");
    public static readonly Fachgruppen FG230 = new Fachgruppen("Öffentliches Gesundheitswesen", "230", "FA Öffentliches Gesundheitswesen", "99");
    public static readonly Fachgruppen FG281 = new Fachgruppen("Pharmakologie", "281", "FA Klinische Pharmakologie", "99");
    public static readonly Fachgruppen FG180 = new Fachgruppen("Pharmakologie", "180", "FA Pharmakologie und Toxikologie", "99");
    public static readonly Fachgruppen FG181 = new Fachgruppen("Pharmakologie", "181", "TG Klinische Pharmakologie; obsolet", "99");
    public static readonly Fachgruppen FG308 = new Fachgruppen("Physiologie", "308", "FA Physiologie", "99");
    public static readonly Fachgruppen FG240 = new Fachgruppen("Rechtsmedizin", "240", "FA Rechtsmedizin", "99");
    public static readonly Fachgruppen FG311 = new Fachgruppen("Rechtsmedizin", "311", "FA Sozialhygiene; neue Bundesländer, obsolet", "99");
    public static readonly Fachgruppen FG312 = new Fachgruppen("Rechtsmedizin", "312", "FA Sportmedizin; neue Bundesländer, obsolet", "99");
    /// <summary>
    /// The Gebiet strings may contain punctuation and section signs. They are stored as given and
    /// never parsed or compared by this class.
    /// </summary>
    public static readonly Fachgruppen FG361 = new Fachgruppen("Fachzahnärzte nach § 10a Abs. 1 BÄO, § 6 BMV (neue Bundesländer)", "361", "Fachzahnarzt für theoretisch-experimentelle Medizin (§ 6 Abs. 2 BMV)", "99");
    public static readonly Fachgruppen FG358 = new Fachgruppen("Fachwissenschaftler der Medizin, § 7 BMV (neue Bundesländer)", "358", "Fachbiologie der Medizin", "99");
    public static readonly Fachgruppen FG373 = new Fachgruppen("Fachwissenschaftler der Medizin, § 7 BMV (neue Bundesländer)", "373", "Fachwissenschaftler Immunologie", "99");
    /// <summary>
    /// Entries named as non-billable still go into _ByKey, appear in List and are returned by Get.
    /// Any exclusion has to happen in the caller.
    /// </summary>
    public static readonly Fachgruppen FG350 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "350", "Biomathematik", "99");
    public static readonly Fachgruppen FG351 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "351", "Biophysik", "99");
    public static readonly Fachgruppen FG352 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "352", "Geschichte der Medizin", "99");
    public static readonly Fachgruppen FG353 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "353", "Industrietoxikologie", "99");
    public static readonly Fachgruppen FG354 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "354", "Klinische Strahlenphysik", "99");
    public static readonly Fachgruppen FG305 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "305", "Medizinische Genetik", "99");
    public static readonly Fachgruppen FG306 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "306", "Medizinische Informatik", "99");
    public static readonly Fachgruppen FG356 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "356", "Medizinische Physik und Biophysik", "99");
    public static readonly Fachgruppen FG355 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "355", "Medizinische Wissenschaftsinformation", "99");
    public static readonly Fachgruppen FG307 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "307", "Pathologische Physiologie", "99");
    /// <summary>
    /// Last initializer: once it runs, type initialization is complete and _ByKey holds the full
    /// catalogue that Get and List read.
    /// </summary>
    public static readonly Fachgruppen FG317 = new Fachgruppen("Obsolete, nicht abrechnungs- und nicht zulassungsfähige Gebiete", "317", "Physiologische Chemie", "99");
  }
}
