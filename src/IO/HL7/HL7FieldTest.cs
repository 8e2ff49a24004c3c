/*
 * Exercises HL7Field through NUnit. Each test builds fields from a number and a raw string, then
 * checks the typed readers or one of the three splitting levels. Value checks how one raw string
 * is read as bool, DateTime, decimal, float, int and long, with a failed conversion giving that
 * type's default. Components, Repetions and SubComponents each check the default separator
 * character, the list the instance property yields, and the static splitter called both with the
 * field and with a null field. The first constructor argument is null throughout.
 */
using System;
using NUnit.Framework;

namespace BRARETIA.IO.HL7
{
    [TestFixture]
    public class HL7FieldTest
    {
        /// <summary>
        /// Runs the same string through every typed reader, so one input shows which conversions
        /// succeed and which fall back to defaults.
        /// </summary>
        [Test]
        public void Value()
        {
            // A null value still yields one component, the null itself. Every typed reader falls
            // back to its default: false, DateTime.MinValue or zero.
            HL7Field hL7Field = new HL7Field(null, 0, null);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual(0, hL7Field.No);
            Assert.AreEqual(null, hL7Field.Value);
            Assert.AreEqual(false, hL7Field.BoolValue);
            Assert.AreEqual(DateTime.MinValue, hL7Field.DateTimeValue);
            Assert.AreEqual(0m, hL7Field.DecimalValue);
            Assert.AreEqual(0, hL7Field.FloatValue);
            Assert.AreEqual(0, hL7Field.IntValue);
            Assert.AreEqual(0L, hL7Field.LongValue);
            Assert.AreEqual(1, hL7Field.Components.Count);
            Assert.AreEqual(null, hL7Field.Components[0]);
            // The empty string acts like null for the typed readers, but it is kept as-is in Value
            // and in the single component.
            hL7Field = new HL7Field(null, 1, string.Empty);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual(1, hL7Field.No);
            Assert.AreEqual(string.Empty, hL7Field.Value);
            Assert.AreEqual(false, hL7Field.BoolValue);
            Assert.AreEqual(DateTime.MinValue, hL7Field.DateTimeValue);
            Assert.AreEqual(0m, hL7Field.DecimalValue);
            Assert.AreEqual(0, hL7Field.FloatValue);
            Assert.AreEqual(0, hL7Field.IntValue);
            Assert.AreEqual(0L, hL7Field.LongValue);
            Assert.AreEqual(string.Empty, hL7Field.Components[0]);
            // The value "1" parses as every numeric type, and BoolValue reads it as true.
            hL7Field = new HL7Field(null, 2, "1");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual(2, hL7Field.No);
            Assert.AreEqual("1", hL7Field.Value);
            Assert.AreEqual(true, hL7Field.BoolValue);
            Assert.AreEqual(DateTime.MinValue, hL7Field.DateTimeValue);
            Assert.AreEqual(1m, hL7Field.DecimalValue);
            Assert.AreEqual((float)1, hL7Field.FloatValue);
            Assert.AreEqual(1, hL7Field.IntValue);
            Assert.AreEqual(1L, hL7Field.LongValue);
            Assert.AreEqual(1, hL7Field.Components.Count);
            Assert.AreEqual("1", hL7Field.Components[0]);
            // Fourteen digits are read as year, month, day, hour, minute and second, so
            // 20090913083915 gives 13 Sep 2009 08:39:15. BoolValue stays false for this input.
            hL7Field = new HL7Field(null, 3, "20090913083915");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual(3, hL7Field.No);
            Assert.AreEqual("20090913083915", hL7Field.Value);
            Assert.AreEqual(false, hL7Field.BoolValue);
            Assert.AreEqual(new DateTime(2009, 9, 13, 8, 39, 15), hL7Field.DateTimeValue);
            Assert.AreEqual(20090913083915m, hL7Field.DecimalValue);
            // A float keeps only about seven significant digits, hence the rounded literal instead
            // of the exact number.
            Assert.AreEqual(2.00909132E+13f, hL7Field.FloatValue);
            // The number is far above Int32's maximum of about 2.1 billion, so IntValue falls back
            // to 0. LongValue and DecimalValue still hold it exactly.
            Assert.AreEqual(0, hL7Field.IntValue);
            Assert.AreEqual(20090913083915L, hL7Field.LongValue);
            Assert.AreEqual(1, hL7Field.Components.Count);
            Assert.AreEqual("20090913083915", hL7Field.Components[0]);
            // "True" is read as a boolean, but every numeric and date conversion fails on it and
            // gives its default.
            hL7Field = new HL7Field(null, 4, "True");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual(4, hL7Field.No);
            Assert.AreEqual("True", hL7Field.Value);
            Assert.AreEqual(true, hL7Field.BoolValue);
            Assert.AreEqual(DateTime.MinValue, hL7Field.DateTimeValue);
            Assert.AreEqual(0m, hL7Field.DecimalValue);
            Assert.AreEqual(0, hL7Field.FloatValue);
            Assert.AreEqual(0, hL7Field.IntValue);
            Assert.AreEqual(0L, hL7Field.LongValue);
            Assert.AreEqual(1, hL7Field.Components.Count);
            Assert.AreEqual("True", hL7Field.Components[0]);
            // "False" gives the same results as the empty string, except that Value and the
            // component keep the text.
            hL7Field = new HL7Field(null, 5, "False");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual(5, hL7Field.No);
            Assert.AreEqual("False", hL7Field.Value);
            Assert.AreEqual(false, hL7Field.BoolValue);
            Assert.AreEqual(DateTime.MinValue, hL7Field.DateTimeValue);
            Assert.AreEqual(0m, hL7Field.DecimalValue);
            Assert.AreEqual(0, hL7Field.FloatValue);
            Assert.AreEqual(0, hL7Field.IntValue);
            Assert.AreEqual(0L, hL7Field.LongValue);
            Assert.AreEqual(1, hL7Field.Components.Count);
            Assert.AreEqual("False", hL7Field.Components[0]);
        }
        /// <summary>
        /// Checks splitting at the component separator '^', both through the Components property
        /// and through the static GetComponents.
        /// </summary>
        [Test]
        public void Components()
        {
            HL7Field hL7Field = new HL7Field(null, 0, null);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('^', hL7Field.BinaryComponentSeparator);
            Assert.AreEqual(0, hL7Field.No);
            Assert.AreEqual(null, hL7Field.Value);
            Assert.AreEqual(1, hL7Field.Components.Count);
            Assert.AreEqual(null, hL7Field.Components[0]);
            // The static splitter matches the property for null input: a list with a single null
            // entry, not an empty list.
            System.Collections.Generic.List<string> list = HL7Field.GetComponents(hL7Field, null);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(null, list[0]);
            hL7Field = new HL7Field(null, 1, string.Empty);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('^', hL7Field.BinaryComponentSeparator);
            Assert.AreEqual(1, hL7Field.No);
            Assert.AreEqual(string.Empty, hL7Field.Value);
            Assert.AreEqual(1, hL7Field.Components.Count);
            Assert.AreEqual(string.Empty, hL7Field.Components[0]);
            list = HL7Field.GetComponents(hL7Field, string.Empty);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(string.Empty, list[0]);
            // A hyphen is not a separator, so the hyphenated first part stays whole and the string
            // yields exactly two components.
            hL7Field = new HL7Field(null, 2, "Sommer-Winterfeld^Anna");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('^', hL7Field.BinaryComponentSeparator);
            Assert.AreEqual(2, hL7Field.No);
            Assert.AreEqual("Sommer-Winterfeld^Anna", hL7Field.Value);
            Assert.AreEqual(2, hL7Field.Components.Count);
            Assert.AreEqual("Sommer-Winterfeld", hL7Field.Components[0]);
            Assert.AreEqual("Anna", hL7Field.Components[1]);
            list = HL7Field.GetComponents(hL7Field, "Sommer-Winterfeld^Anna");
            Assert.AreEqual(2, list.Count);
            Assert.AreEqual("Sommer-Winterfeld", list[0]);
            Assert.AreEqual("Anna", list[1]);
            // Six '^'-separated parts give six components in their original order, with none
            // dropped or merged.
            hL7Field = new HL7Field(null, 3, "Lustig^Peter^M.^III^Dr^MD");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('^', hL7Field.BinaryComponentSeparator);
            Assert.AreEqual(3, hL7Field.No);
            Assert.AreEqual("Lustig^Peter^M.^III^Dr^MD", hL7Field.Value);
            Assert.AreEqual(6, hL7Field.Components.Count);
            Assert.AreEqual("Lustig", hL7Field.Components[0]);
            Assert.AreEqual("Peter", hL7Field.Components[1]);
            Assert.AreEqual("M.", hL7Field.Components[2]);
            Assert.AreEqual("III", hL7Field.Components[3]);
            Assert.AreEqual("Dr", hL7Field.Components[4]);
            Assert.AreEqual("MD", hL7Field.Components[5]);
            list = HL7Field.GetComponents(hL7Field, "Lustig^Peter^M.^III^Dr^MD");
            Assert.AreEqual(6, list.Count);
            Assert.AreEqual("Lustig", list[0]);
            Assert.AreEqual("Peter", list[1]);
            Assert.AreEqual("M.", list[2]);
            Assert.AreEqual("III", list[3]);
            Assert.AreEqual("Dr", list[4]);
            Assert.AreEqual("MD", list[5]);
            // With a null field the splitter does not split at all and returns the whole string as
            // its only element. Splitting therefore depends on the field passed in.
            list = HL7Field.GetComponents((HL7Field)null, "Lustig^Peter^M.^III^Dr^MD");
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual("Lustig^Peter^M.^III^Dr^MD", list[0]);
        }
        /// <summary>
        /// Same pattern as Components, but for the repetition separator '~'.
        /// </summary>
        [Test]
        public void Repetions()
        {
            HL7Field hL7Field = new HL7Field(null, 0, null);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('~', hL7Field.BinaryRepetionSeparator);
            Assert.AreEqual(0, hL7Field.No);
            Assert.AreEqual(null, hL7Field.Value);
            Assert.AreEqual(1, hL7Field.Repetions.Count);
            Assert.AreEqual(null, hL7Field.Repetions[0]);
            System.Collections.Generic.List<string> list = HL7Field.GetRepetions(hL7Field, null);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(null, list[0]);
            hL7Field = new HL7Field(null, 1, string.Empty);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('~', hL7Field.BinaryRepetionSeparator);
            Assert.AreEqual(1, hL7Field.No);
            Assert.AreEqual(string.Empty, hL7Field.Value);
            Assert.AreEqual(1, hL7Field.Repetions.Count);
            Assert.AreEqual(string.Empty, hL7Field.Components[0]);
            list = HL7Field.GetRepetions(hL7Field, string.Empty);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(string.Empty, list[0]);
            // Each repetition keeps its inner '^', so splitting at '~' is one level only and does
            // not go on into components.
            hL7Field = new HL7Field(null, 2, "Müller^Peter~Mueller^Peter");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('~', hL7Field.BinaryRepetionSeparator);
            Assert.AreEqual(2, hL7Field.No);
            Assert.AreEqual("Müller^Peter~Mueller^Peter", hL7Field.Value);
            Assert.AreEqual(2, hL7Field.Repetions.Count);
            Assert.AreEqual("Müller^Peter", hL7Field.Repetions[0]);
            Assert.AreEqual("Mueller^Peter", hL7Field.Repetions[1]);
            list = HL7Field.GetRepetions(hL7Field, "Müller^Peter~Mueller^Peter");
            Assert.AreEqual(2, list.Count);
            Assert.AreEqual("Müller^Peter", list[0]);
            Assert.AreEqual("Mueller^Peter", list[1]);
            hL7Field = new HL7Field(null, 3, "Müller~Mueller~Muller");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('~', hL7Field.BinaryRepetionSeparator);
            Assert.AreEqual(3, hL7Field.No);
            Assert.AreEqual("Müller~Mueller~Muller", hL7Field.Value);
            Assert.AreEqual(3, hL7Field.Repetions.Count);
            Assert.AreEqual("Müller", hL7Field.Repetions[0]);
            Assert.AreEqual("Mueller", hL7Field.Repetions[1]);
            Assert.AreEqual("Muller", hL7Field.Repetions[2]);
            list = HL7Field.GetRepetions(hL7Field, "Müller~Mueller~Muller");
            Assert.AreEqual(3, list.Count);
            Assert.AreEqual("Müller", list[0]);
            Assert.AreEqual("Mueller", list[1]);
            Assert.AreEqual("Muller", list[2]);
            // Without a field, the three '~'-separated names come back unsplit as a single
            // element.
            list = HL7Field.GetRepetions((HL7Field)null, "Müller~Mueller~Muller");
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual("Müller~Mueller~Muller", list[0]);
        }
        /// <summary>
        /// Same pattern again, for the subcomponent separator '&amp;'.
        /// </summary>
        [Test]
        public void SubComponents()
        {
            HL7Field hL7Field = new HL7Field(null, 0, null);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('&', hL7Field.BinarySubComponentSeparator);
            Assert.AreEqual(0, hL7Field.No);
            Assert.AreEqual(null, hL7Field.Value);
            Assert.AreEqual(1, hL7Field.SubComponents.Count);
            Assert.AreEqual(null, hL7Field.SubComponents[0]);
            System.Collections.Generic.List<string> list = HL7Field.GetSubComponents(hL7Field, null);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(null, list[0]);
            hL7Field = new HL7Field(null, 1, string.Empty);
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('&', hL7Field.BinarySubComponentSeparator);
            Assert.AreEqual(1, hL7Field.No);
            Assert.AreEqual(string.Empty, hL7Field.Value);
            Assert.AreEqual(1, hL7Field.SubComponents.Count);
            Assert.AreEqual(string.Empty, hL7Field.Components[0]);
            list = HL7Field.GetSubComponents(hL7Field, string.Empty);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(string.Empty, list[0]);
            // The string is cut only at '&'. Each subcomponent here therefore still contains a
            // '^'.
            hL7Field = new HL7Field(null, 2, "Müller^Peter&Mueller^Peter");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('&', hL7Field.BinarySubComponentSeparator);
            Assert.AreEqual(2, hL7Field.No);
            Assert.AreEqual("Müller^Peter&Mueller^Peter", hL7Field.Value);
            Assert.AreEqual(2, hL7Field.SubComponents.Count);
            Assert.AreEqual("Müller^Peter", hL7Field.SubComponents[0]);
            Assert.AreEqual("Mueller^Peter", hL7Field.SubComponents[1]);
            list = HL7Field.GetSubComponents(hL7Field, "Müller^Peter&Mueller^Peter");
            Assert.AreEqual(2, list.Count);
            Assert.AreEqual("Müller^Peter", list[0]);
            Assert.AreEqual("Mueller^Peter", list[1]);
            hL7Field = new HL7Field(null, 3, "Müller&Mueller&Muller");
            Assert.IsNotNull(hL7Field);
            Assert.AreEqual('&', hL7Field.BinarySubComponentSeparator);
            Assert.AreEqual(3, hL7Field.No);
            Assert.AreEqual("Müller&Mueller&Muller", hL7Field.Value);
            Assert.AreEqual(3, hL7Field.SubComponents.Count);
            Assert.AreEqual("Müller", hL7Field.SubComponents[0]);
            Assert.AreEqual("Mueller", hL7Field.SubComponents[1]);
            Assert.AreEqual("Muller", hL7Field.SubComponents[2]);
            list = HL7Field.GetSubComponents(hL7Field, "Müller&Mueller&Muller");
            Assert.AreEqual(3, list.Count);
            Assert.AreEqual("Müller", list[0]);
            Assert.AreEqual("Mueller", list[1]);
            Assert.AreEqual("Muller", list[2]);
            // A null field again yields the input unsplit, as a one-element list.
            list = HL7Field.GetSubComponents((HL7Field)null, "Müller&Mueller&Muller");
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual("Müller&Mueller&Muller", list[0]);
        }
    }
}
