using System;
using System.Globalization;
using System.Text;

namespace Dicom.Data
{
    /// <summary>
    /// One data dictionary entry. The constructor parses tag, mask and VM once, and all fields are
    /// readonly afterwards.
    /// </summary>
    public class DcmDictionaryEntry
    {
        #region Constructors

        /// <summary>
        /// Instantiates a new instance of the <see cref="DcmDictionaryEntry"/> class.
        /// </summary>
        /// <param name="group">The element's group as a hexadecimal number.</param>
        /// <param name="element">The elements's element number as a hexadecimal number.</param>
        /// <param name="name">The element's for human consumption (pretty) name.</param>
        /// <param name="privcreator">The private creator for the element.</param>
        /// <param name="vrs">The element's possible VR(s).</param>
        /// <param name="vm">The element's value multiplicity.</param>
        /// <param name="retired">Whether or not the element is retired.</param>
        public DcmDictionaryEntry(string group, string element, string name, string privcreator, DicomVR[] vrs, string vm, bool retired)
        {
            // DisplayTag keeps the 'x' placeholders, upper-cased: "60xx" and "3000" give
            // "60XX,3000".
            DisplayTag = group + "," + element;
            DisplayTag = DisplayTag.ToUpper();

            // Each 'x' digit is read as 0, so group "60xx" gives 0x6000.
            Group = ushort.Parse(group.ToLower().Replace('x', '0'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            Element = ushort.Parse(element.ToLower().Replace('x', '0'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // Group fills the high 16 bits: 0x6000 and 0x3000 give 0x60003000.
            Tag = ((uint)Group << 16) | Element;

            StringBuilder builder = new StringBuilder();
            // Lower-casing first makes 'X' match the 'x' replacement and 'A'-'F' match the digit
            // replacements, since Replace is case-sensitive.
            builder.Append(group.ToLower()).Append(element.ToLower());
            // Every hex digit becomes F and every 'x' becomes 0, so "60xx3000" gives mask
            // 0xFF00FFFF. 'x' must be replaced last: a '0' produced earlier would otherwise be
            // turned into F.
            builder.Replace('0', 'F').
                Replace('1', 'F').
                Replace('2', 'F').
                Replace('3', 'F').
                Replace('4', 'F').
                Replace('5', 'F').
                Replace('6', 'F').
                Replace('7', 'F').
                Replace('8', 'F').
                Replace('9', 'F').
                Replace('a', 'F').
                Replace('b', 'F').
                Replace('c', 'F').
                Replace('d', 'F').
                Replace('e', 'F').
                Replace('f', 'F').
                Replace('x', '0');

            Mask = uint.Parse(builder.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

            Name = name;
            // privcreator must not be null. An empty or blank value marks a public element.
            PrivateCreator = privcreator.Trim();
            Retired = retired;
            VM = vm;
            AllowedVRs = vrs;

            // When the first VR is NONE, all three VM values are 0 and the vm string is not
            // parsed.
            if (DefaultVR == DicomVR.NONE)
            {
                MultipleVM = 0;
                MinimumVM = 0;
                MaximumVM = 0;
            }
            else
            {
                MultipleVM = 1;

                // Examples: "1" gives min = max = 1, "1-3" gives 1 and 3, "1-n" gives max
                // uint.MaxValue, and "2-2n" also sets MultipleVM to 2.
                if (vm.Contains("-"))
                {
                    string[] range = vm.Split('-');

                    MinimumVM = uint.Parse(range[0], CultureInfo.InvariantCulture);

                    if (range[1].Contains("n"))
                    {
                        MaximumVM = uint.MaxValue;
                        if (range[1] != "n") // <min>-n
                        {
                            MultipleVM = uint.Parse(range[1].Replace("n", ""), CultureInfo.InvariantCulture);
                        }
                    }
                    else
                        MaximumVM = uint.Parse(range[1], CultureInfo.InvariantCulture);
                }
                else
                    MinimumVM = MaximumVM = uint.Parse(vm, CultureInfo.InvariantCulture);
            }

            IsPrivate = !String.IsNullOrEmpty(PrivateCreator);
        }

        #endregion


        public readonly uint Tag;

        public readonly uint Mask;

        public readonly string DisplayTag;

        /// <summary>Gets the group of the element.</summary>
        public readonly ushort Group;

        /// <summary>Gets the element numer of the element.</summary>
        public readonly ushort Element;

        /// <summary>Gets the (pretty) name of the element.</summary>
        public readonly string Name;

        /// <summary>Gets the private creator for this element.</summary>
        public readonly string PrivateCreator;

        /// <summary>Gets wether or not this element is private.</summary>
        public readonly bool IsPrivate;

        /// <summary>Gets the possible VR(s) for this element.</summary>
        public readonly DicomVR[] AllowedVRs;

        /// <summary>Gets the VM of the element as a string.</summary>
        public readonly string VM;

        /// <summary>Gets the minimum multiplicity of the element.</summary>
        public readonly uint MinimumVM;

        /// <summary>Gets the maximum multiplicity of the element.</summary>
        public readonly uint MaximumVM;

        /// <summary>
        /// Returns the common multiplicity of a homogenus element. XA and XS vm for example is 5.
        /// </summary>
        public readonly uint MultipleVM;

        /// <summary>Gets wether or not the element is retired.</summary>
        /// <remarks>True of the element is marked as retired, false otherwise.</remarks>
        public readonly bool Retired;


        /// <summary>
        /// Gets the first listed VR for this element (used for private elements).
        /// </summary>
        public DicomVR DefaultVR => AllowedVRs[0];

        /// <summary>
        /// Example output: "(60XX,3000) Name (Retired)".
        /// </summary>
        public override string ToString()
        {
            return String.Format("({0}) {1}{2}", DisplayTag, Name, (Retired ? " (Retired)" : ""));
        }
    }
}
