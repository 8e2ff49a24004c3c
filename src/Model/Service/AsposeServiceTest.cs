using BRARETIA.Model.Service;
using NUnit.Framework;
using System.Collections.Generic;
using System.Linq;


namespace BRARETIA.Model.Service
{
    [TestFixture]
    public class AsposeServiceTest
    {
        [Test]
        public void TestGoogleParts()
        {
            string[] result = null;

            // Checks the starting state so each later assertion is known to come from GoogleParts,
            // not from the initial null.
            Assert.IsNull(result);

            // Fehlerfall: übergebener Wert ist null, ein Leerstring bzw. ein leerzeichen. Worst Case...
            foreach (string value in new List<string>() { null, string.Empty, "", " ", "   ", "    ", "     ",
                                                                "^", "^^", "^^^", "^^^^", "^^^^^",
                                                                ",", ",,", ",,,", ",,,,", ",,,,,",
                                                                ";", ";;", ";;;", ";;;;", ";;;;;",
                                                                ";,^", ";,^ ", " ;,^", " ; ,  ^ "
                                                             })
            {
                // Every input here is null or made only of spaces, commas, semicolons and carets,
                // so GoogleParts must return an empty array, never null.
                result = AsposeService.GoogleParts(value);
                Assert.IsNotNull(result);
                Assert.AreEqual(0, result.Length);
            }


            // es werden nur 1er Werte (unterschieden durch Leerzeichen, aber maximal 2 pro Aufruf geholt)
            // es wird immer die Länge 5 sein und der TrimString vom Ergebnis gleich dem Wert.
            foreach (string value in new List<string>() { "Hallo", "immer", "fuenf", "Buchs", "taben", " Hallo", "  immer", "fuenf ", "Buchs  ", "  taben  " })
            {
                result = AsposeService.GoogleParts(value);
                Assert.IsNotNull(result);
                Assert.AreEqual(1, result.Length);
                // Trimming the input must equal the one word, so surrounding spaces are never
                // kept.
                Assert.AreEqual(value.Trim(), result.FirstOrDefault());
                // Each word has five letters, so a length other than 5 means a separator was kept
                // or a letter lost.
                Assert.AreEqual(5, result.FirstOrDefault().Length);
            }

            // es werden nur 2er Werte (unterschieden durch keine Daten bzw. Stellenzeichen) 
            // es wird immer die Länge 5 von beiden Werten sein.
            foreach (string value in new List<string>() { "Hallo immer", "fuenf Buchs", "taben sehen", " Hallo immer", "fuenf Buchs ", "  taben  sehen  ",
                                                                         "Hallo,immer", "fuenf;Buchs", "taben^sehen", ",Hallo ; immer", "fuenf^Buchs ^ ^", " ,; taben sehen ^ "
                                                                        })
            {
                // Mixed and repeated separators between or around two words must still give
                // exactly two entries.
                result = AsposeService.GoogleParts(value);
                Assert.IsNotNull(result);
                Assert.AreEqual(2, result.Length);
                // Only lengths are checked, so word order is not pinned down here.
                Assert.AreEqual(5, result[0].Length); 
                Assert.AreEqual(5, result[1].Length);
            }
        }
    }
}
