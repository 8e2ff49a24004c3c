/*
 * Checks one filter cycle of DropDownSuche. Change runs SearchFunc on the typed text to fill
 * ResultList, Accept hands back the first result, and empty text brings back the start list.
 */
using System.Collections.Generic;
using System.Linq;
using ACL.UI.Manager;
using NUnit.Framework;

namespace BRARETIA.Sys.Tests
{
    [TestFixture]
    public class DropDownSucheTest
    {
        [Test]
        public void TypingFiltersAcceptTakesFirstClearingRestores()
        {
            var start = new List<string> { "Müller", "Mueller", "Meier", "Schmidt" };
            var suche = new DropDownSuche<string>(start)
            {
                SearchFunc = (text, items) => items.Where(i => DropDownSuche<string>.IsMatch(DropDownSuche<string>.Regex(text), i)).ToList(),
            };
            // Change and Accept act only on a command that carries an element, as the last
            // assertion shows.
            var element = new Element { ID = "name" };

            // The test expects mü*er to match both Müller and Mueller, but not Meier or Schmidt.
            Assert.IsTrue(suche.Change(new Command { Element = element, Text = "mü*er" }));
            CollectionAssert.AreEqual(new[] { "Müller", "Mueller" }, suche.ResultList);

            var accept = new Command { Element = element };
            Assert.IsTrue(suche.Accept(accept));
            Assert.AreEqual("Müller", accept.Result);

            Assert.IsTrue(suche.Change(new Command { Element = element, Text = "" }));
            // Empty text skips filtering and restores the list given to the constructor.
            CollectionAssert.AreEqual(start, suche.ResultList);

            // A command without an element is not handled.
            Assert.IsFalse(suche.Change(new Command { Text = "m" }));
        }
    }
}
