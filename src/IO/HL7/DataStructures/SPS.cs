/*
 * Converts a seven-part specimen description (six CWE parts and one TX part) to and from its
 * component-separated text, using the separators held by the passed HL7Message. GetFieldValue asks
 * each present part for its own output and turns the component separators inside each CWE part's
 * output into sub-component separators. It then joins all seven in order with the component
 * separator and trims trailing ones. SetFieldValue splits on the component separator and turns
 * sub-component separators in each CWE piece back into component separators before passing it on,
 * so both methods must keep the same order and swap rule.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class SPS : Base, IComplex
    {
        public CWE SpecimenSource { get; set; }
        public CWE Additives { get; set; }
        public TX SpecimenCollectionMethod { get; set; }
        public CWE BodySite { get; set; }
        public CWE SiteModifier { get; set; }
        public CWE CollectionMethodModifierCode { get; set; }
        public CWE SpecimenRole { get; set; }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null is returned only when all seven parts are null. Otherwise missing parts still
            // contribute their separators.
            if ((SpecimenSource == null) && (Additives == null) && (SpecimenCollectionMethod == null) && 
                (BodySite == null) && (SiteModifier == null) && (CollectionMethodModifierCode == null) && (SpecimenRole == null))
            {
                return null;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            StringBuilder HL7Value = new StringBuilder();

            String SpecimenSourceHL7Value = null;
            if (SpecimenSource != null)
            {
                // The null-conditional call lets a part with no output contribute nothing instead
                // of failing. The swap keeps its inner pieces from being read as separate
                // components: with ^ and & as separators, "X^Y" becomes "X&Y".
                SpecimenSourceHL7Value = SpecimenSource.GetFieldValue(message)?.Replace(CP, RP);
            }
            // StringBuilder.Append ignores a null string, so an absent part adds only the
            // separator that follows it.
            HL7Value.Append(SpecimenSourceHL7Value);
            HL7Value.Append(CP);

            String AdditivesHL7Value = null;
            if (Additives != null)
            {
                AdditivesHL7Value = Additives.GetFieldValue(message)?.Replace(CP, RP);
            }
            HL7Value.Append(AdditivesHL7Value);
            HL7Value.Append(CP);

            String SpecimenCollectionMethodHL7Value = null;
            if (SpecimenCollectionMethod != null)
            {
                SpecimenCollectionMethodHL7Value = SpecimenCollectionMethod.GetFieldValue(message);
            }
            // The free-text collection method is the only component without a separator swap.
            HL7Value.Append(SpecimenCollectionMethodHL7Value);
            HL7Value.Append(CP);

            String BodySiteHL7Value = null;
            if (BodySite != null)
            {
                BodySiteHL7Value = BodySite.GetFieldValue(message)?.Replace(CP, RP);
            }
            HL7Value.Append(BodySiteHL7Value);
            HL7Value.Append(CP);

            String SiteModifierHL7Value = null;
            if (SiteModifier != null)
            {
                SiteModifierHL7Value = SiteModifier.GetFieldValue(message)?.Replace(CP, RP);
            }
            HL7Value.Append(SiteModifierHL7Value);
            HL7Value.Append(CP);

            String CollectionMethodModifierCodeHL7Value = null;
            if (CollectionMethodModifierCode != null)
            {
                CollectionMethodModifierCodeHL7Value = CollectionMethodModifierCode.GetFieldValue(message)?.Replace(CP, RP);
            }
            HL7Value.Append(CollectionMethodModifierCodeHL7Value);
            HL7Value.Append(CP);

            String SpecimenRoleHL7Value = null;
            if (SpecimenRole != null)
            {
                SpecimenRoleHL7Value = SpecimenRole.GetFieldValue(message)?.Replace(CP, RP);
            }
            HL7Value.Append(SpecimenRoleHL7Value);

            String value = HL7Value.ToString();
            // Trims trailing separators, so a value with only SpecimenSource "X&Y" goes from
            // "X&Y^^^^^^" to "X&Y". Leading empty positions are kept, so the reader still places
            // later parts correctly.
            while (value.EndsWith(CP.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, (value.Length - CP.ToString().Length));
            }
            return value;
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            // Every part is reset before the early returns, so a null message or empty text leaves
            // the whole value empty.
            SpecimenSource = null;
            Additives = null;
            SpecimenCollectionMethod = null;
            BodySite = null;
            SiteModifier = null;
            CollectionMethodModifierCode = null;
            SpecimenRole = null;

            if (message == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            Char CP = message.BinaryComponentSeparator;
            Char RP = message.BinarySubComponentSeparator;

            // Each piece maps to one position. Pieces beyond the seventh are ignored, and missing
            // ones leave their parts null.
            String[] hl7values = hl7value.Split(CP);

            if (hl7values.Length >= 1)
            {
                SpecimenSource = new CWE();
                // An empty piece still creates the part but leaves it unfilled, so "^Z" gives an
                // empty SpecimenSource and a filled Additives.
                if (!String.IsNullOrEmpty(hl7values[0]))
                {
                    // Sub-component separators become component separators again, so the CWE can
                    // split its own pieces: "X&Y" turns back into "X^Y".
                    String SpecimenSourceHL7Value = hl7values[0].Replace(RP, CP);
                    SpecimenSource.SetFieldValue(message, SpecimenSourceHL7Value);
                }
            }

            if (hl7values.Length >= 2)
            {
                Additives = new CWE();
                if (!String.IsNullOrEmpty(hl7values[1]))
                {
                    String AdditivesHL7Value = hl7values[1].Replace(RP, CP);
                    Additives.SetFieldValue(message, AdditivesHL7Value);
                }
            }

            if (hl7values.Length >= 3)
            {
                SpecimenCollectionMethod = new TX();
                if (!String.IsNullOrEmpty(hl7values[2]))
                {
                    // The free-text component is passed on rather than separator-swapped, matching
                    // how it was written.
                    String unescapedHl7Value = hl7values[2];
                    SpecimenCollectionMethod.SetFieldValue(message, unescapedHl7Value);
                }
            }

            if (hl7values.Length >= 4)
            {
                BodySite = new CWE();
                if (!String.IsNullOrEmpty(hl7values[3]))
                {
                    String BodySiteHL7Value = hl7values[3].Replace(RP, CP);
                    BodySite.SetFieldValue(message, BodySiteHL7Value);
                }
            }

            if (hl7values.Length >= 5)
            {
                SiteModifier = new CWE();
                if (!String.IsNullOrEmpty(hl7values[4]))
                {
                    String SiteModifierHL7Value = hl7values[4].Replace(RP, CP);
                    SiteModifier.SetFieldValue(message, SiteModifierHL7Value);
                }
            }

            if (hl7values.Length >= 6)
            {
                CollectionMethodModifierCode = new CWE();
                if (!String.IsNullOrEmpty(hl7values[5]))
                {
                    String CollectionMethodModifierCodeHL7Value = hl7values[5].Replace(RP, CP);
                    CollectionMethodModifierCode.SetFieldValue(message, CollectionMethodModifierCodeHL7Value);
                }
            }

            if (hl7values.Length >= 7)
            {
                SpecimenRole = new CWE();
                if (!String.IsNullOrEmpty(hl7values[6]))
                {
                    String SpecimenRoleHL7Value = hl7values[6].Replace(RP, CP);
                    SpecimenRole.SetFieldValue(message, SpecimenRoleHL7Value);
                }
            }
        }
    }
}
