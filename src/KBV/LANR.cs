/*
 * Holds a nine-digit physician number and validates it. Digits 1–6 form a code, digit 7 is a check
 * digit computed from them, and digits 8–9 are a group code looked up among 70–98 and the codes in
 * Fachgruppen.List. The slicing properties work only on exactly nine stored characters. Validate
 * trims first, stops on empty, wrong-length or non-numeric input, and otherwise reports a wrong
 * check digit and an unknown group code independently. The class is also an NUnit test fixture
 * whose Test method runs lists of accepted and rejected numbers through IstGueltig.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ACL.Data;

using NUnit.Framework;

namespace BRARETIA.KBV
{
    /// <summary>
    /// Klasse für die Lebenslange Arztnummer LANR
    /// </summary>
    [TestFixture("")]
    public class LANR
    {
        /// <summary>
        /// Lebenslange Arztnummer LANR
        /// </summary>
        public readonly string Nr;

        /// <inheritdoc/>
        public override string ToString()
        {
            // Returns the string exactly as passed to the constructor, untrimmed and possibly
            // null.
            return Nr;
        }

        /// <summary>
        /// Prüft, ob die LANR gültig ist.
        /// </summary>
        public bool Gueltig
        {
            get
            {
                // Validate trims, but the slicing properties do not, so a padded value can be
                // valid while ArztCode and the others return null.
                return LANR.IstGueltig(Nr);
            }
        }

        /// <summary>
        /// Arztcode.
        /// </summary>
        public string ArztCode
        {
            get
            {
                string nr = Nr;
                // Exactly nine characters are required; the characters are not checked to be
                // digits here.
                if (string.IsNullOrEmpty(nr) || nr.Length != 9)
                {
                    return null;
                }
                return nr.Substring(0, 6);
            }
        }

        /// <summary>
        /// Prüfziffer.
        /// </summary>
        public string Pruefziffer
        {
            get
            {
                string nr = Nr;
                if (string.IsNullOrEmpty(nr) || nr.Length != 9)
                {
                    return null;
                }
                // The seventh character, which Validate compares with CalcPZ of the first six.
                return nr.Substring(6, 1);
            }
        }

        /// <summary>
        /// Fachgruppen-Code.
        /// </summary>
        public string FachgruppenCode
        {
            get
            {
                string nr = Nr;
                if (string.IsNullOrEmpty(nr) || nr.Length != 9)
                {
                    return null;
                }
                // Characters 8–9, compared against FGCode values in MoeglicheFachgruppen and
                // Validate.
                return nr.Substring(7, 2);
            }
        }

        /// <summary>
        /// Liste mit allen möglichen Fachgruppen Objekten, der Fachgruppen-Code kann zu mehreren Fachgruppen eindeutig sein.
        /// </summary>
        public List<Fachgruppen> MoeglicheFachgruppen
        {
            get
            {
                var fgCode = FachgruppenCode;
                if (string.IsNullOrEmpty(fgCode))
                {
                    return [];
                }
                // Keeps every entry whose FGCode equals the code under ordinal string comparison;
                // several entries may share one code, and no match gives an empty list.
                return Fachgruppen.List.Where((fg) => string.Equals(fg.FGCode, fgCode)).ToList();
            }
        }

        /// <summary>
        /// Erstelle Objekt.
        /// </summary>
        /// <param name="lanr">LANR.</param>
        public LANR(string lanr)
        {
            // Stored as given; nothing is trimmed or checked until Gueltig or Validate is used.
            Nr = lanr;
        }

        /// <summary>
        /// Prüft, ob die lanr eine gültige LANR ist.
        /// </summary>
        /// <param name="lanr">LANR.</param>
        /// <returns>true, wenn gültig, ansonsten ist die LANR nicht gültig.</returns>
        public static bool IstGueltig(string lanr)
        {
            // A fresh Validation collects all messages from Validate, and Ok is read after it has
            // run.
            IValidation validation = new Validation();
            IstGueltig(lanr, validation);
            return validation.Ok;
        }

        /// <summary>
        /// Validiert und liefert Ergebnis in die übergebene Validation.
        /// </summary>
        /// <param name="lanr">LANR</param>
        /// <param name="validation">Validation.</param>
        public static void IstGueltig(string lanr, IValidation validation)
        {
            // The LANR is passed both as the value and as the object attached to messages, with no
            // prefix and no tag.
            LANR.Validate(validation, lanr, lanr, null, null);
        }

        /// <summary>
        /// Validiert und liefert Resultat in die übergebene Validation.
        /// </summary>
        /// <param name="validation">Validation.</param>
        /// <param name="lanr">LANR.</param>
        /// <param name="validateObject">Element, das zur Information beigefügt wird.</param>
        /// <param name="validatePreText">Meldung die der eigentlichen Fehlermeldung vorangestellt wird.</param>
        /// <param name="validateTag">Element, das zur Information beigefügt wird.</param>
        public static void Validate(IValidation validation, string lanr, object validateObject, string validatePreText, string validateTag)
        {
            // Trimming affects only this validation; Nr keeps its original form.
            lanr = lanr?.Trim();

            if (string.IsNullOrWhiteSpace(lanr))
            {
                validation?.Fail(validateObject, validatePreText + "LANR ist leer", validateTag);
                return;
            }
            // This exact value returns without further checks, so its seventh digit and group code
            // are never examined.
            if (lanr == "999999900")
            {
                return;
            }
            if (lanr.Length != 9)
            {
                validation?.Fail(validateObject, validatePreText + "LANR ist nicht 9stellig", validateTag);
                return;
            }
            // Every character must pass char.IsNumber before CalcPZ parses the first six.
            if (!lanr.All(char.IsNumber))
            {
                validation?.Fail(validateObject, validatePreText + "LANR darf nur Ziffern enthalten", validateTag);
                return;
            }

            string lanr_c1_c6 = lanr.Substring(0, 6);
            string lanr_c7 = lanr.Substring(6, 1);
            int pz = CalcPZ(lanr_c1_c6);
            // Unlike the checks above, a wrong check digit does not return, so the group code is
            // still checked and both problems can be reported for one LANR.
            if (lanr_c7 != pz.ToString() && validation != null)
            {
                validation.Fail(validateObject, validatePreText + "LANR Prüfziffer (Ziffer 7) stimmt nicht", validateTag);
            }

            string lanr_c8_c9 = lanr.Substring(7, 2);
            List<string> fglist = new List<string>();
            // The accepted group codes are the two-digit strings "70" to "98" plus every FGCode in
            // Fachgruppen.List; empty codes are dropped and duplicates removed before the lookup.
            for (int i = 70; i <= 98; i++)
            {
                fglist.Add(i.ToString("00"));
            }
            fglist.AddRange(Fachgruppen.List.Select(fg => fg.FGCode));
            fglist = fglist.Where(s => !string.IsNullOrEmpty(s))
                           .Distinct()
                           .OrderBy(s => s)
                           .ToList();
            // A group code of "00" yields only an informational message through validation.Info
            // instead of a failure, and takes precedence over the list lookup.
            if (lanr_c8_c9 == "00")
            {
                validation?.Info(validateObject, validatePreText + "LANR besitzt einen ungültigen Arztgruppenschlüssel (Ziffern 8 - 9). 00 wird aber als Ersatzwert toleriert.", validateTag);
            }
            else if (!fglist.Contains(lanr_c8_c9) && validation != null)
            {
                validation.Fail(validateObject, validatePreText + "LANR besitzt einen ungültigen Arztgruppenschlüssel (Ziffern 8 - 9)", validateTag);
            }
        }

        /// <summary>
        /// Takes the first six characters in order as a1, a2, b1, b2, c1, c2; the caller has
        /// already checked that there are six numeric characters.
        /// </summary>
        private static int CalcPZ(string lanr_c1_c6)
        {
            int a1 = int.Parse(lanr_c1_c6[0].ToString());
            int a2 = int.Parse(lanr_c1_c6[1].ToString());
            int b1 = int.Parse(lanr_c1_c6[2].ToString());
            int b2 = int.Parse(lanr_c1_c6[3].ToString());
            int c1 = int.Parse(lanr_c1_c6[4].ToString());
            int c2 = int.Parse(lanr_c1_c6[5].ToString());

            return CalcPZ(a1, a2, b1, b2, c1, c2);
        }

        private static int CalcPZ(int a1, int a2, int b1, int b2, int c1, int c2)
        {
            // Digits in the odd positions (1st, 3rd, 5th) are weighted 4 and those in the even
            // positions 9. For "123456", 4·(1+3+5) = 36 and 9·(2+4+6) = 108 give 144, so 10 − 4 =
            // 6 is the check digit.
            int sum_a = 4 * (a1 + b1 + c1);
            int sum_b = 9 * (a2 + b2 + c2);
            int result = 10 - (sum_a + sum_b) % 10;
            // A sum ending in 0 would give 10, which is mapped to 0 so the result stays a single
            // digit; for example "000032" sums to 4·3 + 9·2 = 30 and gets check digit 0.
            if (result == 10)
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Runs each listed number through IstGueltig with its own Validation. Assert.Fail ends the
        /// test at the first unexpected outcome and names the number, plus the failure text for a
        /// number that should have been accepted.
        /// </summary>
        [Test]
        public void Test()
        {
            // Every number here is expected to leave validation.Error unset, including the value
            // Validate accepts without checks.
            List<string> arten_gueltig = new List<string>()
            {
                "999999900",
                "000032027",
                "000139803",
                "000910554",
                "001865523",
                "002384729",
                "002425305",
                "002513605",
                "002759803",
                "003135230",
                "005991427",
                "007807721",
                "008362903",
                "008746530",
                "009061165",
                "009708905",
                "032132615",
                "034722867",
                "040111254",
                "054937327",
                "060225523",
                "069596501",
                "071005854",
                "073108427",
                "073177567",
                "074069634",
                "077004303",
                "114691203",
                "141552380",
                "195064515",
                "200726703",
                "201872027",
                "202167830",
                "202617323",
                "203348554",
                "203470667",
                "203779827",
                "204114727",
                "204245756",
                "205146354",
                "205625527",
                "206397227",
                "206465303",
                "206651556",
                "207797254",
                "207937827",
                "230550027",
                "235698303",
                "246667101",
                "270601621",
                "280978956",
                "297377523",
                "300413154",
                "328953054",
                "348199454",
                "348283362",
                "354952827",
                "362331803",
                "363680623",
                "363957823",
                "363996119",
                "364014827",
                "364889327",
                "365668427",
                "365728162",
                "365820411",
                "365837727",
                "366687127",
                "367016803",
                "367071925",
                "367414062",
                "367496054",
                "367595027",
                "367786725",
                "369765625",
                "380056254",
                "380418458",
                "381029354",
                "381824601",
                "382377054",
                "383451927",
                "384021327",
                "384448623",
                "384843554",
                "385868862",
                "385940954",
                "388115601",
                "388300754",
                "388377603",
                "389126956",
                "429005556",
                "435654754",
                "447872254",
                "449513603",
                "449513625",
                "454560467",
                "454587327",
                "458497230",
                "472133521",
                "493201403",
                "537347927",
                "600014627",
                "600224454",
                "600801510",
                "600979615",
                "601548954",
                "602158703",
                "602907415",
                "603952501",
                "604263103",
                "604428403",
                "604741256",
                "605083727",
                "605595005",
                "606797067",
                "607663325",
                "607753827",
                "607802815",
                "608686423",
                "608709023",
                "609102302",
                "609649956",
                "614251427",
                "634993954",
                "642861754",
                "646530967",
                "683923627",
                "711874301",
                "732227854",
                "734341727",
                "735551125",
                "739442927",
                "740318325",
                "740358727",
                "742225701",
                "743096405",
                "743264603",
                "743909227",
                "744073525",
                "744691162",
                "744844627",
                "745062401",
                "745334103",
                "745508954",
                "747472654",
                "747832654",
                "748214662",
                "748542527",
                "748553227",
                "749117402",
                "749309227",
                "750383156",
                "750543903",
                "750903922",
                "751272950",
                "751544654",
                "751563723",
                "751611627",
                "751627823",
                "751989915",
                "752701754",
                "753004903",
                "753414962",
                "753764225",
                "754660362",
                "755411854",
                "756874726",
                "757426103",
                "757674154",
                "758103925",
                "759003423",
                "759165322",
                "759416703",
                "760215154",
                "760434419",
                "761206201",
                "761432854",
                "761856803",
                "762005556",
                "763356527",
                "763744103",
                "765151003",
                "765744326",
                "766353027",
                "766920523",
                "767099354",
                "767292827",
                "768263703",
                "768351027",
                "768760903",
                "769956727",
                "769976927",
                "770036302",
                "770672921",
                "773606925",
                "774256127",
                "774303927",
                "774863027",
                "776148803",
                "776158462",
                "776543727",
                "776695027",
                "777144005",
                "777451603",
                "777814903",
                "778386426",
                "779247619",
                "779397703",
                "796148030",
                "816071856",
                "821479154",
                "821691727",
                "821809356",
                "821900523",
                "822059154",
                "822432627",
                "822865127",
                "823153203",
                "823535627",
                "823882654",
                "823902925",
                "825094829",
                "825311027",
                "825436827",
                "826140127",
                "826264826",
                "826978527",
                "827079302",
                "827157005",
                "827401754",
                "828302301",
                "828407950",
                "828858427",
                "830551762",
                "831028767",
                "831385323",
                "832677827",
                "833161727",
                "833229203",
                "833636901",
                "833745527",
                "835341903",
                "835778854",
                "836700454",
                "836880354",
                "837437203",
                "837832121",
                "837851203",
                "837867426",
                "838200123",
                "838823226",
                "839204127",
                "840251505",
                "840759821",
                "841338727",
                "841726330",
                "841957403",
                "842105023",
                "842984501",
                "842990703",
                "843098211",
                "844451156",
                "844984701",
                "845138903",
                "846256667",
                "846411903",
                "847634201",
                "847737627",
                "848344125",
                "848987454",
                "849029727",
                "849123203",
                "849312727",
                "851283223",
                "880971827",
                "881067527",
                "881285703",
                "882114919",
                "882222406",
                "882760127",
                "883214603",
                "883428854",
                "884191603",
                "884534702",
                "884598754",
                "885112501",
                "885874034",
                "885999825",
                "887022227",
                "888331603",
                "889451505",
                "889477367",
                "889681523",
                "917463054",
                "921092802",
                "921642454",
                "922525001",
                "922532305",
                "922708303",
                "923023921",
                "923028423",
                "923583056",
                "924187627",
                "924971203",
                "926008001",
                "926477526",
                "926864019",
                "926914154",
                "927265154",
                "928689703",
                "929630425",
                "930351119",
                "930968054",
                "931430527",
                "932562227",
                "933051627",
                "933447003",
                "933506623",
                "933674754",
                "933790615",
                "934109121",
                "934959919",
                "936458567",
                "936593554",
                "936853403",
                "938525703",
                "938591527",
                "938677027",
                "939033223",
                "939653003",
                "939657427",
                "942491915",
                "970741327",
                "970800927",
                "971868903",
                "971996603",
                "972923765",
                "972995115",
                "973423803",
                "973653803",
                "974409862",
                "974431867",
                "974624754",
                "975773327",
                "976069207",
                "976174434",
                "976619802",
                "977043062",
                "977249827",
                "978580227",
                "980075927",
                "980928127",
                "982123027",
                "982330530",
                "982548130",
                "982709027",
                "982858002",
                "983310954",
                "983568901",
                "983739464",
                "984143415",
                "984331801",
                "984963454",
                "984963463",
                "984986954",
                "985583827",
                "985983227",
                "986814656",
                "987589601",
                "988591026",
                "988594327",
                "989394701",
                "991071201",
                "991112854",
                "991434515",
                "991767901",
                "991980662",
                "992191125",
                "992330601",
                "992437456",
                "992611815",
                "993185527",
                "993615813",
                "994180627",
                "994249227",
                "994874154",
                "995222927",
                "995673427",
                "996232130",
                "996346215",
                "996466554",
                "996835003",
                "997806915",
                "997907103",
                "998009026",
                "998341903",
                "998551754",
                "998672154",
                "999090154",
                "999666523",
                "999999999"
            };

             // The short and long entries cover every length from 1 to 13 except 9 and fail the
             // length check. The two nine-digit entries fail the check digit: "000849" gives 4·4 +
             // 9·17 = 169 and so 1 while the seventh digit is 9, and "776966" gives 274 and so 6
             // while the seventh digit is 0.
             List<string> arten_ungueltig = new List<string>()
            {
                "1",
                "18",
                "184",
                "1847",
                "18470",
                "184704",
                "1847040",
                "18470401",
                "1847040123",
                "18470401234",
                "184704012345",
                "1847040123456",
                "000849911",
                "776966003"
            };

            // Each number is checked against a new Validation, so messages from earlier numbers
            // cannot affect the Error flag read here.
            foreach (string art_gueltig in arten_gueltig)
            {
                Validation validation = new Validation();
                LANR.IstGueltig(art_gueltig, validation);
                if (validation.Error)
                {
                    Assert.Fail(art_gueltig + ": " + validation.FailText);
                }
            }

            // Here the test fails if a number comes through without any error recorded.
            foreach (string art_ungueltig in arten_ungueltig)
            {
                Validation validation = new Validation();
                LANR.IstGueltig(art_ungueltig, validation);
                if (!validation.Error)
                {
                    Assert.Fail(art_ungueltig + ": ungültige LANR wurde als gültig erkannt");
                }
            }
        }
    }
}
