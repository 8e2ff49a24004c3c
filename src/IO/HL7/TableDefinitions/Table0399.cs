/*
 * Defines a fixed set of country codes, each held as a static instance that carries the code, an
 * uppercase English name and a German name, and maps text back to those instances. Each instance
 * registers itself in the shared static List from its constructor, so the static initializers fill
 * List in declaration order, from ABW through ZWE, before the class is first used. GetTable0399
 * then scans that List and compares the input with the code or the English name, ignoring case. It
 * returns the first hit, or null when nothing matches. ToString yields the code, so an instance
 * written into text becomes its three-letter value.
 */
namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Instances are compared by reference, since Equals and GetHashCode are not overridden here. A
    /// lookup hands back the very object held in the static field, so a caller can test a result
    /// with == against a field such as DEU. Because the constructor is public, code outside can
    /// also create entries at run time, and each one joins List.
    /// </summary>
    public class Table0399
    {
        /// <summary>
        /// Registry of the instances built through the constructor, in construction order. It must
        /// stay declared above the static entries: static field initializers run in textual order,
        /// so if this field came later it would still be null when the first entry's constructor
        /// calls Contains. That call would throw, and the type would fail to initialize. The list
        /// is public and mutable, so outside code that adds, removes or reorders items changes what
        /// GetTable0399 returns.
        /// </summary>
        public static readonly List<Table0399> List = new List<Table0399>();

        /// <summary>
        /// Each static entry is built by the constructor, which appends it to List, so the order of
        /// these declarations is the order that GetTable0399 scans; ABW, built first, sits at index
        /// 0.
        /// </summary>
        public static readonly Table0399 ABW = new Table0399("ABW", "ARUBA", "Aruba");

        public static readonly Table0399 AFG = new Table0399("AFG", "AFGHANISTAN", "Afghanistan");

        public static readonly Table0399 AFT = new Table0399("AFT", "FRENCH SOUTHERN TERRITORIES", "FRENCH SOUTHERN TERRITORIES");

        public static readonly Table0399 AGO = new Table0399("AGO", "ANGOLA", "Angola");

        public static readonly Table0399 AIA = new Table0399("AIA", "ANGUILLA", "ANGUILLA");

        public static readonly Table0399 ALB = new Table0399("ALB", "ALBANIA", "Albanien");

        public static readonly Table0399 AND = new Table0399("AND", "ANDORRA", "Andorra");

        public static readonly Table0399 ANT = new Table0399("ANT", "NETHERLANDS ANTILLES", "NETHERLANDS ANTILLES");

        public static readonly Table0399 ARE = new Table0399("ARE", "UNITED ARAB EMIRATES", "Vereinigte Arabische Emirate");

        public static readonly Table0399 ARG = new Table0399("ARG", "ARGENTINA", "Argentinien");

        public static readonly Table0399 ARM = new Table0399("ARM", "ARMENIA", "Armenien");

        /// <summary>
        /// The English name here is AMERICAN SAMOA, so a lookup for "samoa" does not match this
        /// entry even though its German name is Samoa. Matching compares whole strings and never
        /// reads the German name, so that lookup returns WSM further down, whose English name is
        /// SAMOA.
        /// </summary>
        public static readonly Table0399 ASM = new Table0399("ASM", "AMERICAN SAMOA", "Samoa");

        public static readonly Table0399 ATA = new Table0399("ATA", "ANTARCTICA", "Antarktis");

        public static readonly Table0399 ATG = new Table0399("ATG", "ANTIGUA AND BARBUDA", "Antigua und Barbados");

        public static readonly Table0399 AUS = new Table0399("AUS", "AUSTRALIA", "Australien");

        public static readonly Table0399 AUT = new Table0399("AUT", "AUSTRIA", "Österreich");

        public static readonly Table0399 AZE = new Table0399("AZE", "AZERBAIJAN", "Azerbaidschan");

        public static readonly Table0399 BDI = new Table0399("BDI", "BURUNDI", "Burundi");

        public static readonly Table0399 BEL = new Table0399("BEL", "BELGIUM", "Belgien");

        public static readonly Table0399 BEN = new Table0399("BEN", "BENIN", "Benin");

        public static readonly Table0399 BFA = new Table0399("BFA", "BURKINA FASO", "Burkina Faso");

        public static readonly Table0399 BGD = new Table0399("BGD", "BANGLADESH", "Bangladesh");

        public static readonly Table0399 BGR = new Table0399("BGR", "BULGARIA", "Bulgarien");

        public static readonly Table0399 BHR = new Table0399("BHR", "BAHRAIN", "Bahrain");

        public static readonly Table0399 BHS = new Table0399("BHS", "BAHAMAS", "Bahamas");

        public static readonly Table0399 BIH = new Table0399("BIH", "BOSNIA AND HERZEGOVINA", "Bosnien und Herzegowina");

        public static readonly Table0399 BLR = new Table0399("BLR", "BELARUS", "Weißrußland");

        public static readonly Table0399 BLZ = new Table0399("BLZ", "BELIZE", "Belize");

        public static readonly Table0399 BMU = new Table0399("BMU", "BERMUDA", "Bermudas");

        public static readonly Table0399 BOL = new Table0399("BOL", "BOLIVIA", "Bolivien");

        public static readonly Table0399 BRA = new Table0399("BRA", "BRAZIL", "Brazilien");

        public static readonly Table0399 BRB = new Table0399("BRB", "BARBADOS", "Barbados");

        public static readonly Table0399 BRN = new Table0399("BRN", "BRUNEI DARUSSALAM", "BRUNEI DARUSSALAM");

        public static readonly Table0399 BTN = new Table0399("BTN", "BHUTAN", "Bhutan");

        public static readonly Table0399 BVT = new Table0399("BVT", "BOUVET ISLAND", "BOUVET ISLAND");

        public static readonly Table0399 BWA = new Table0399("BWA", "BOTSWANA", "Batswana");

        public static readonly Table0399 CAF = new Table0399("CAF", "CENTRAL AFRICAN REPUBLIC", "Zentralafrikanische Republik");

        public static readonly Table0399 CAN = new Table0399("CAN", "CANADA", "Kanada");

        public static readonly Table0399 CCK = new Table0399("CCK", "COCOS (KEELING) ISLANDS", "COCOS (KEELING) ISLANDS");

        public static readonly Table0399 CHE = new Table0399("CHE", "SWITZERLAND", "Schweiz");

        public static readonly Table0399 CHL = new Table0399("CHL", "CHILE", "Chile");

        public static readonly Table0399 CHN = new Table0399("CHN", "CHINA", "China");

        public static readonly Table0399 CIV = new Table0399("CIV", "COTE D'VOIRE", "Elfenbeinküste");

        public static readonly Table0399 CMR = new Table0399("CMR", "CAMEROON", "Kamerun");

        /// <summary>
        /// A lookup for "congo" passes over this entry, because its English name is the full CONGO,
        /// THE DEMOCRATIC REPUBLIC OF THE and only whole strings match. It finds COG on the next
        /// line instead; "COD" still reaches this entry by its code.
        /// </summary>
        public static readonly Table0399 COD = new Table0399("COD", "CONGO, THE DEMOCRATIC REPUBLIC OF THE", "Demokratische Republik Kongo");

        public static readonly Table0399 COG = new Table0399("COG", "CONGO", "Kongo");

        public static readonly Table0399 COK = new Table0399("COK", "COOK ISLAND", "Cook Inseln");

        public static readonly Table0399 COL = new Table0399("COL", "COLOMBIA", "Kolombien");

        public static readonly Table0399 COM = new Table0399("COM", "COMOROS", "COMOROS");

        public static readonly Table0399 CPV = new Table0399("CPV", "CAPE VERDE", "CAPE VERDE");

        public static readonly Table0399 CRI = new Table0399("CRI", "COSTA RICA", "COSTA RICA");

        public static readonly Table0399 CUB = new Table0399("CUB", "CUBA", "Kuba");

        public static readonly Table0399 CXR = new Table0399("CXR", "CHRISTMAS ISLAND", "CHRISTMAS ISLAND");

        public static readonly Table0399 CYM = new Table0399("CYM", "CAYMAN ISLANDS", "CAYMAN ISLANDS");

        public static readonly Table0399 CYP = new Table0399("CYP", "CYPRUS", "Zypern");

        public static readonly Table0399 CZE = new Table0399("CZE", "CZECH REPUBLIC", "Tschechische Republik");

        /// <summary>
        /// Worked example: "deu", "DEU" and "germany" all return this instance, through the code or
        /// the English name, while "Deutschland" returns null, since the German name is not
        /// compared.
        /// </summary>
        public static readonly Table0399 DEU = new Table0399("DEU", "GERMANY", "Deutschland");

        public static readonly Table0399 DJI = new Table0399("DJI", "DJIBOUTI", "Djibuti");

        public static readonly Table0399 DMA = new Table0399("DMA", "DOMINICA", "DOMINICA");

        public static readonly Table0399 DNK = new Table0399("DNK", "DENMARK", "Dänemark");

        public static readonly Table0399 DOM = new Table0399("DOM", "DOMINICAN REPUBLIC", "DOMINICAN REPUBLIC");

        public static readonly Table0399 DZA = new Table0399("DZA", "ALGERIA", "Alrgerien");

        public static readonly Table0399 ECU = new Table0399("ECU", "ECUADOR", "Equador");

        public static readonly Table0399 EGY = new Table0399("EGY", "EGYPT", "Ägypten");

        public static readonly Table0399 ERI = new Table0399("ERI", "ERITREA", "Eritrea");

        public static readonly Table0399 ESH = new Table0399("ESH", "WESTERN SAHARA", "WESTERN SAHARA");

        public static readonly Table0399 ESP = new Table0399("ESP", "SPAIN", "Spanien");

        public static readonly Table0399 EST = new Table0399("EST", "ESTONIA", "Estland");

        public static readonly Table0399 ETH = new Table0399("ETH", "ETHIOPIA", "Äthiopien");

        public static readonly Table0399 FIN = new Table0399("FIN", "FINLAND", "Finnland");

        public static readonly Table0399 FJI = new Table0399("FJI", "FIJI", "Fiji");

        public static readonly Table0399 FLK = new Table0399("FLK", "FALKLAND ISLANDS (MALVINAS)", "Falkland Inseln");

        public static readonly Table0399 FRA = new Table0399("FRA", "FRANCE", "Frankreich");

        public static readonly Table0399 FRO = new Table0399("FRO", "FAROE ISLANDS", "Faröer Inseln");

        public static readonly Table0399 FSM = new Table0399("FSM", "MICRONESIA, FEDERATED STATES OF", "Mikronesien");

        public static readonly Table0399 GAB = new Table0399("GAB", "GABON", "Gabun");

        public static readonly Table0399 GBR = new Table0399("GBR", "UNITED KINGDOM", "Vereinigtes Königreich");

        public static readonly Table0399 GEO = new Table0399("GEO", "GEORGIA", "Georgieb");

        public static readonly Table0399 GHA = new Table0399("GHA", "GHANA", "Ghana");

        public static readonly Table0399 GIB = new Table0399("GIB", "GIBRALTAR", "Gibraltar");

        public static readonly Table0399 GIN = new Table0399("GIN", "GUINEA", "Guinea");

        public static readonly Table0399 GLP = new Table0399("GLP", "GUADELOUPE", "Guadeloupe");

        public static readonly Table0399 GMB = new Table0399("GMB", "GAMBIA", "Gambia");

        public static readonly Table0399 GNB = new Table0399("GNB", "GUINEA-BISSAU", "GUINEA-BISSAU");

        public static readonly Table0399 GNQ = new Table0399("GNQ", "EQUATORIAL GUINEA", "Äquatorial Guinea");

        public static readonly Table0399 GRC = new Table0399("GRC", "GREECE", "Griechenland");

        public static readonly Table0399 GRD = new Table0399("GRD", "GRENADA", "Grenada");

        public static readonly Table0399 GRL = new Table0399("GRL", "GREENLAND", "Grönland");

        public static readonly Table0399 GTM = new Table0399("GTM", "GUATEMALA", "Guatemala");

        public static readonly Table0399 GUF = new Table0399("GUF", "FRENCH GUIANA", "Französisch Guyana");

        public static readonly Table0399 GUM = new Table0399("GUM", "GUAM", "Guam");

        public static readonly Table0399 GUY = new Table0399("GUY", "GUYANA", "Guyana");

        public static readonly Table0399 HKG = new Table0399("HKG", "HONG KONG", "Hong Kong");

        public static readonly Table0399 HMD = new Table0399("HMD", "HEARD ISLAND AND MCDONALD ISLANDS", "HEARD ISLAND AND MCDONALD ISLANDS");

        public static readonly Table0399 HND = new Table0399("HND", "HONDURAS", "Honduras");

        public static readonly Table0399 HRV = new Table0399("HRV", "CROATIA", "Kroatien");

        public static readonly Table0399 HTI = new Table0399("HTI", "HAITI", "Haiti");

        public static readonly Table0399 HUN = new Table0399("HUN", "HUNGARY", "Ungarn");

        public static readonly Table0399 IDN = new Table0399("IDN", "INDONESIA", "INDONESIA");

        public static readonly Table0399 IND = new Table0399("IND", "INDIA", "Indien");

        public static readonly Table0399 IOT = new Table0399("IOT", "BRITISH INDIAN OCEAN TERRITORY", "BRITISH INDIAN OCEAN TERRITORY");

        public static readonly Table0399 IRL = new Table0399("IRL", "IRELAND", "Irland");

        /// <summary>
        /// An English name that carries a qualifier after a comma matches only as the full string,
        /// so "Iran" returns null while "IRN" or "iran, islamic republic of" return this entry.
        /// </summary>
        public static readonly Table0399 IRN = new Table0399("IRN", "IRAN, ISLAMIC REPUBLIC OF", "Iran");

        public static readonly Table0399 IRQ = new Table0399("IRQ", "IRAQ", "Irak");

        public static readonly Table0399 ISL = new Table0399("ISL", "ICELAND", "Island");

        public static readonly Table0399 ISR = new Table0399("ISR", "ISRAEL", "ISRAEL");

        public static readonly Table0399 ITA = new Table0399("ITA", "ITALY", "Italien");

        public static readonly Table0399 JAM = new Table0399("JAM", "JAMAICA", "Jamaika");

        public static readonly Table0399 JOR = new Table0399("JOR", "JORDAN", "Jordanien");

        public static readonly Table0399 JPN = new Table0399("JPN", "JAPAN", "Japan");

        public static readonly Table0399 KAZ = new Table0399("KAZ", "KAZAKSTAN", "Kasachstan");

        public static readonly Table0399 KEN = new Table0399("KEN", "KENYA", "Kenia");

        public static readonly Table0399 KGZ = new Table0399("KGZ", "KYRGYZSTAN", "Kirgisistan");

        public static readonly Table0399 KHM = new Table0399("KHM", "CAMBODIA", "Kambodscha");

        public static readonly Table0399 KIR = new Table0399("KIR", "KIRIBATI", "Kiribati");

        public static readonly Table0399 KNA = new Table0399("KNA", "SAINT KITTS AND NEVIS", "SAINT KITTS AND NEVIS");

        public static readonly Table0399 KOR = new Table0399("KOR", "KOREA, REPUBLIC OF", "Republik Korea");

        public static readonly Table0399 KWT = new Table0399("KWT", "KUWAIT", "Kuwait");

        public static readonly Table0399 LAO = new Table0399("LAO", "LAO PEOPLE'S DEMOCRATIC REPUBLIC", "LAO PEOPLE'S DEMOCRATIC REPUBLIC");

        public static readonly Table0399 LBN = new Table0399("LBN", "LEBANNON", "Libanon");

        public static readonly Table0399 LBR = new Table0399("LBR", "LIBERIA", "Liberia");

        public static readonly Table0399 LBY = new Table0399("LBY", "LIBYAN ARAB JAMAHIRIYA", "Libyen");

        public static readonly Table0399 LCA = new Table0399("LCA", "SAINT LUCIA", "St. Lucia");

        public static readonly Table0399 LIE = new Table0399("LIE", "LIECHTENSTEIN", "Liechtenstein");

        public static readonly Table0399 LKA = new Table0399("LKA", "SRI LANKA", "Sri Lanka");

        public static readonly Table0399 LSO = new Table0399("LSO", "LESOTHO", "Lesotho");

        public static readonly Table0399 LTU = new Table0399("LTU", "LITHUANIA", "LITHUANIA");

        public static readonly Table0399 LUX = new Table0399("LUX", "LUXEMBOURG", "Luxemburg");

        public static readonly Table0399 LVA = new Table0399("LVA", "LATIVA", "LATIVA");

        public static readonly Table0399 MAC = new Table0399("MAC", "MACAU", "MACAU");

        public static readonly Table0399 MAR = new Table0399("MAR", "MOROCCO", "Marokko");

        public static readonly Table0399 MCO = new Table0399("MCO", "MONACO", "Monako");

        public static readonly Table0399 MDA = new Table0399("MDA", "MOLDOVA, REPUBLIC OF", "MOLDOVA, REPUBLIC OF");

        public static readonly Table0399 MDG = new Table0399("MDG", "MADAGASCAR", "Madagaskar");

        public static readonly Table0399 MDV = new Table0399("MDV", "MALDIVES", "MALDIVES");

        public static readonly Table0399 MEX = new Table0399("MEX", "MEXICO", "Mexiko");

        public static readonly Table0399 MHL = new Table0399("MHL", "MARSHALL ISLANDS", "MARSHALL ISLANDS");

        public static readonly Table0399 MKD = new Table0399("MKD", "MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF", "MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF");

        public static readonly Table0399 MLI = new Table0399("MLI", "MALI", "MALI");

        public static readonly Table0399 MLT = new Table0399("MLT", "MALTA", "Malta");

        public static readonly Table0399 MMR = new Table0399("MMR", "MYANMAR", "MYANMAR");

        public static readonly Table0399 MNG = new Table0399("MNG", "MONGOLIA", "MONGOLIA");

        public static readonly Table0399 MNP = new Table0399("MNP", "NORTHERN MARIANA ISLANDS", "NORTHERN MARIANA ISLANDS");

        public static readonly Table0399 MOZ = new Table0399("MOZ", "MOZAMBIQUE", "MOZAMBIQUE");

        public static readonly Table0399 MRT = new Table0399("MRT", "MAURITANIA", "MAURITANIA");

        public static readonly Table0399 MSR = new Table0399("MSR", "MONTSERRAT", "MONTSERRAT");

        public static readonly Table0399 MTQ = new Table0399("MTQ", "MARTINIQUE", "MARTINIQUE");

        public static readonly Table0399 MUS = new Table0399("MUS", "MAURITUS", "MAURITUS");

        public static readonly Table0399 MWI = new Table0399("MWI", "MALAWI", "MALAWI");

        public static readonly Table0399 MYS = new Table0399("MYS", "MALAYSIA", "MALAYSIA");

        public static readonly Table0399 MYT = new Table0399("MYT", "MAYOTTE", "MAYOTTE");

        public static readonly Table0399 NAM = new Table0399("NAM", "NAMIBIA", "NAMIBIA");

        public static readonly Table0399 NCL = new Table0399("NCL", "NEW CALEDONIA", "NEW CALEDONIA");

        public static readonly Table0399 NER = new Table0399("NER", "NIGER", "Niger");

        public static readonly Table0399 NFK = new Table0399("NFK", "NORFOLK ISLAND", "NORFOLK ISLAND");

        public static readonly Table0399 NGA = new Table0399("NGA", "NIGERIA", "Nigeria");

        public static readonly Table0399 NIC = new Table0399("NIC", "NICARAGUA", "Nicaragua");

        public static readonly Table0399 NIU = new Table0399("NIU", "NIUE", "NIUE");

        public static readonly Table0399 NLD = new Table0399("NLD", "NETHERLANDS", "NETHERLANDS");

        public static readonly Table0399 NOR = new Table0399("NOR", "NORWAY", "Norwegeb");

        public static readonly Table0399 NPL = new Table0399("NPL", "NEPAL", "Nepal");

        public static readonly Table0399 NRU = new Table0399("NRU", "NAURU", "NAURU");

        public static readonly Table0399 NZL = new Table0399("NZL", "NEW ZEALAND", "NEW ZEALAND");

        public static readonly Table0399 OMN = new Table0399("OMN", "OMAN", "OMAN");

        public static readonly Table0399 PAK = new Table0399("PAK", "PAKISTAN", "PAKISTAN");

        public static readonly Table0399 PAN = new Table0399("PAN", "PANAMA", "PANAMA");

        public static readonly Table0399 PCN = new Table0399("PCN", "PITCAIRN", "PITCAIRN");

        public static readonly Table0399 PER = new Table0399("PER", "PERU", "PERU");

        public static readonly Table0399 PHL = new Table0399("PHL", "PHILIPPINES", "PHILIPPINES");

        public static readonly Table0399 PLW = new Table0399("PLW", "PALAU", "PALAU");

        public static readonly Table0399 PNG = new Table0399("PNG", "PAPUA NEW GUINEA", "PAPUA NEW GUINEA");

        public static readonly Table0399 POL = new Table0399("POL", "POLAND", "POLAND");

        public static readonly Table0399 PRI = new Table0399("PRI", "PUERTO RICO", "PUERTO RICO");

        public static readonly Table0399 PRK = new Table0399("PRK", "KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF", "KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF");

        public static readonly Table0399 PRT = new Table0399("PRT", "PORTUGAL", "Portugal");

        public static readonly Table0399 PRY = new Table0399("PRY", "PARAGUAY", "PARAGUAY");

        public static readonly Table0399 PYF = new Table0399("PYF", "FRENCH POLYNESIA", "FRENCH POLYNESIA");

        public static readonly Table0399 QAT = new Table0399("QAT", "QATAR", "QATAR");

        public static readonly Table0399 REU = new Table0399("REU", "REUNION", "REUNION");

        public static readonly Table0399 ROM = new Table0399("ROM", "ROMANIA", "Rumänien");

        public static readonly Table0399 RUS = new Table0399("RUS", "RUSSIAN FEDERATION", "RUSSIAN FEDERATION");

        public static readonly Table0399 RWA = new Table0399("RWA", "RWANDA", "RWANDA");

        public static readonly Table0399 SAU = new Table0399("SAU", "SAUDI ARABIA", "SAUDI ARABIA");

        public static readonly Table0399 SDN = new Table0399("SDN", "SUDAN", "Sudan");

        public static readonly Table0399 SEN = new Table0399("SEN", "SENEGAL", "Senegal");

        public static readonly Table0399 SGP = new Table0399("SGP", "SINGAPORE", "Singapur");

        public static readonly Table0399 SGS = new Table0399("SGS", "SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS", "SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS");

        public static readonly Table0399 SHN = new Table0399("SHN", "SAINT HELENA", "SAINT HELENA");

        public static readonly Table0399 SJM = new Table0399("SJM", "SVALBARD AND JAN MAYEN", "SVALBARD AND JAN MAYEN");

        public static readonly Table0399 SLB = new Table0399("SLB", "SOLOMON ISLANDS", "SOLOMON ISLANDS");

        public static readonly Table0399 SLE = new Table0399("SLE", "SIERRA LEONE", "SIERRA LEONE");

        public static readonly Table0399 SLV = new Table0399("SLV", "EL SALVADOR", "EL SALVADOR");

        public static readonly Table0399 SMR = new Table0399("SMR", "SAN MARINO", "SAN MARINO");

        public static readonly Table0399 SOM = new Table0399("SOM", "SOMALIA", "SOMALIA");

        public static readonly Table0399 SPM = new Table0399("SPM", "SAINT PIERRE AND MIQUELON", "SAINT PIERRE AND MIQUELON");

        public static readonly Table0399 STP = new Table0399("STP", "SAO TOME AND PRINCIPE", "SAO TOME AND PRINCIPE");

        public static readonly Table0399 SUR = new Table0399("SUR", "SURINAME", "SURINAME");

        public static readonly Table0399 SVK = new Table0399("SVK", "SLOVAKIA", "SLOVAKIA");

        public static readonly Table0399 SVN = new Table0399("SVN", "SLOVENIA", "SLOVENIA");

        public static readonly Table0399 SWE = new Table0399("SWE", "SWEDEN", "Schweden");

        public static readonly Table0399 SWZ = new Table0399("SWZ", "SWAZILAND", "SWAZILAND");

        public static readonly Table0399 SYC = new Table0399("SYC", "SEYCHELLES", "SEYCHELLES");

        public static readonly Table0399 SYR = new Table0399("SYR", "SYRIAN ARAB REPUBLIC", "SYRIAN ARAB REPUBLIC");

        public static readonly Table0399 TCA = new Table0399("TCA", "TURKS AND CAICOS ISLANDS", "TURKS AND CAICOS ISLANDS");

        public static readonly Table0399 TCD = new Table0399("TCD", "CHAD", "CHAD");

        public static readonly Table0399 TGO = new Table0399("TGO", "TOGO", "TOGO");

        public static readonly Table0399 THA = new Table0399("THA", "THAILAND", "THAILAND");

        public static readonly Table0399 TJK = new Table0399("TJK", "TAJIKISTAN", "TAJIKISTAN");

        public static readonly Table0399 TKL = new Table0399("TKL", "TOKELAU", "TOKELAU");

        public static readonly Table0399 TKM = new Table0399("TKM", "TURKMENISTAN", "TURKMENISTAN");

        public static readonly Table0399 TMP = new Table0399("TMP", "EAST TIMOR", "EAST TIMOR");

        public static readonly Table0399 TON = new Table0399("TON", "TONGA", "TONGA");

        public static readonly Table0399 TTO = new Table0399("TTO", "TRINIDAD AND TOBAGO", "TRINIDAD AND TOBAGO");

        public static readonly Table0399 TUN = new Table0399("TUN", "TUNISIA", "TUNISIA");

        public static readonly Table0399 TUR = new Table0399("TUR", "TURKEY", "TURKEY");

        public static readonly Table0399 TUV = new Table0399("TUV", "TUVALU", "TUVALU");

        public static readonly Table0399 TWN = new Table0399("TWN", "TAIWAN, PROVINCE OF CHINA", "TAIWAN, PROVINCE OF CHINA");

        public static readonly Table0399 TZA = new Table0399("TZA", "TANZANIA, UNITED REPUBLIC OF", "TANZANIA, UNITED REPUBLIC OF");

        public static readonly Table0399 UGA = new Table0399("UGA", "UGANDA", "UGANDA");

        public static readonly Table0399 UKR = new Table0399("UKR", "UKRAINE", "UKRAINE");

        public static readonly Table0399 UMI = new Table0399("UMI", "UNITED STATES MINOR OUTLYING ISLANDS", "UNITED STATES MINOR OUTLYING ISLANDS");

        public static readonly Table0399 URY = new Table0399("URY", "URUGUAY", "URUGUAY");

        public static readonly Table0399 USA = new Table0399("USA", "UNITED STATES", "Vereinigte Staten von Nord Amerika");

        public static readonly Table0399 UZB = new Table0399("UZB", "UZBEKISTAN", "UZBEKISTAN");

        public static readonly Table0399 VAT = new Table0399("VAT", "HOLY SEE (VATICAN CITY STATE)", "HOLY SEE (VATICAN CITY STATE)");

        public static readonly Table0399 VCT = new Table0399("VCT", "SAINT VINCENT AND THE GRENADINES", "SAINT VINCENT AND THE GRENADINES");

        public static readonly Table0399 VEN = new Table0399("VEN", "VENEZUELA", "Venezuela");

        public static readonly Table0399 VGB = new Table0399("VGB", "VIRGIN ISLANDS, BRITISH", "VIRGIN ISLANDS, BRITISH");

        public static readonly Table0399 VIR = new Table0399("VIR", "VIRGIN ISLANDS, U.S.", "VIRGIN ISLANDS, U.S.");

        public static readonly Table0399 VNM = new Table0399("VNM", "VIET NAM", "VIET NAM");

        public static readonly Table0399 VUT = new Table0399("VUT", "VANUATU", "VANUATU");

        public static readonly Table0399 WLF = new Table0399("WLF", "WALLIS AND FUTUNA", "WALLIS AND FUTUNA");

        /// <summary>
        /// This is the entry that a lookup for "samoa" returns, because ASM, though earlier in
        /// List, has a different English name.
        /// </summary>
        public static readonly Table0399 WSM = new Table0399("WSM", "SAMOA", "SAMOA");

        public static readonly Table0399 YEM = new Table0399("YEM", "YEMEN", "Yemen");

        public static readonly Table0399 YUG = new Table0399("YUG", "YUGOSLAVIA", "YUGOSLAVIA");

        public static readonly Table0399 ZAF = new Table0399("ZAF", "SOUTH AFRICA", "SOUTH AFRICA");

        public static readonly Table0399 ZMB = new Table0399("ZMB", "ZAMBIA", "ZAMBIA");

        /// <summary>
        /// Last static entry, so it takes the last index among the built-in entries; any instance a
        /// caller creates later through the public constructor is appended after it.
        /// </summary>
        public static readonly Table0399 ZWE = new Table0399("ZWE", "ZIMBABWE", "ZIMBABWE");

        /// <summary>
        /// Uppercase English name; GetTable0399 compares it in full, ignoring case, as the second
        /// way besides the code to find an entry.
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German display name, carried for callers. Lookup never reads it, and in many entries it
        /// holds the same text as the English name, for example ANGUILLA or NIUE.
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// The code, three letters for every built-in entry; it is the first lookup key
        /// GetTable0399 tests and the text ToString returns.
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Stores the three strings as given, with no check for null or for a code already in use,
        /// then registers the instance. A caller can therefore build a second instance with the
        /// code DEU. It is appended after the built-in one, and GetTable0399("DEU") still returns
        /// the built-in entry, since that is the earlier match.
        /// </summary>
        public Table0399(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // The fields are set before this step, so List only ever receives fully populated
            // entries. Contains uses default equality, which here is reference equality, so it
            // tests for this same object only; separate instances with equal values are each
            // added.
            if (!List.Contains(this))
            {
                // Appending keeps List in construction order, which is the tie-break GetTable0399
                // uses when more than one item could match.
                List.Add(this);
            }
        }

        /// <summary>
        /// Resolves text to an entry with a linear scan of List in order. It returns the first item
        /// whose Value or Description equals the input under ordinal, case-insensitive comparison,
        /// or null when none does. The input is not trimmed, so " DEU" or "DEU " returns null.
        /// </summary>
        public static Table0399? GetTable0399(string? matchname)
        {
            // Null and the empty string both return null before any scan, so a caller cannot tell
            // absent input from input that matched nothing.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The item != null filter skips null slots, which can only appear if outside code adds
            // null to the public List, since the constructor only ever adds this. Both the code
            // and the English name are tested on each item before moving on, so the earliest item
            // in List wins. FirstOrDefault stops at that item, or yields null when the scan ends
            // without a match.
            return List.Where(item => item != null)
                       .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase)
                                      || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                       .FirstOrDefault();
        }

        /// <summary>
        /// Returns the code rather than a name, so concatenating or interpolating an entry writes
        /// text such as DEU. While List holds only the built-in entries, passing that text back to
        /// GetTable0399 returns the same instance.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }
}
