/*
 * Splits delimited text into rows of fields and maps those rows onto objects by header name. Read
 * creates a CSV instance holding the sorted separator characters and splits each line with
 * SplitLine, which trims field whitespace and handles quoting. The Map overloads turn bytes or a
 * stream into rows through Read, then treat the first row as the header and fill T's
 * string-assignable public properties, using a CsvNameAttribute name where one is present. The
 * defaults are UTF-8 and any of '|', ',' or ';' as separator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BRARETIA.IO.Log;

namespace BRARETIA.Sys
{
    public class CSV
    {
        private static readonly Encoding DefaultEncoding = Encoding.UTF8;

        /// <summary>
        /// Sorted by the constructor because IsSeparator looks characters up with a binary search.
        /// </summary>
        private char[] Separators;

        private const string DefaultSeparators = "|,;";

        public static List<string[]> Read(Stream stream)
        {
            return Read(stream, DefaultEncoding, DefaultSeparators);
        }

        /// <summary>
        /// One string array per line read; an empty line yields an array holding a single empty
        /// string.
        /// </summary>
        public static List<string[]> Read(Stream stream, Encoding encoding, string separators)
        {
            var sr = new StreamReader(stream, encoding);
            var cSVReader = new CSV(separators);
            var list = new List<string[]>();

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                list.Add(cSVReader.SplitLine(line).ToArray());
            }

            return list;
        }

        private CSV(string separators)
        {
            Separators = separators.ToCharArray();
            // Array.BinarySearch in IsSeparator requires this order; an unsorted array could make
            // separator lookups miss.
            Array.Sort(Separators);
        }

        /// <summary>
        /// Leading field whitespace is skipped (lineEnd is true at the start and after each
        /// separator) and trailing whitespace is trimmed, so "a ; b" gives "a" and "b". A quote
        /// opens only when the nearest non-whitespace before it is a separator or the line start,
        /// and closes only when the nearest after it is a separator or the line end; quote
        /// characters are never copied. With ';', a;"b;c";d gives "a", "b;c" and "d", and a
        /// trailing separator yields a final empty field.
        /// </summary>
        private IEnumerable<string> SplitLine(string line)
        {
            var result = new StringBuilder();
            int inQuotation = 0;
            bool lineEnd = true;

            for (int i = 0; i < line.Length; i++)
            {
                var c = line[i];                

                if (char.IsWhiteSpace(c))
                {
                    if (!lineEnd)
                    {
                        result.Append(c);
                        lineEnd = false;
                    }

                    continue;
                }

                lineEnd = false;

                // A quote that fits neither rule, e.g. the one in ab"cd, is dropped without
                // changing the quoting state.
                if (c == '"')
                {
                    if (inQuotation > 0 && IsNeighbourASeparator(line, i, 1))
                    {
                        inQuotation--;
                    }
                    else if (inQuotation == 0 && IsNeighbourASeparator(line, i, -1))
                    {
                        inQuotation++;
                    }
                    continue;
                }

                if (IsSeparator(c))
                {
                    if (inQuotation > 0)
                    {
                        result.Append(c);
                    }
                    else
                    {
                        TrimEnd(result);
                        yield return result.ToString();
                        result.Clear();
                        lineEnd = true;
                    }
                    continue;
                }

                result.Append(c);
            }

            TrimEnd(result);
            yield return result.ToString();
        }

        private void TrimEnd(StringBuilder sb)
        {
            while (sb.Length > 0 && char.IsWhiteSpace(sb[sb.Length - 1]))
            {
                sb.Length--;
            }
        }

        /// <summary>
        /// Steps past whitespace in the direction of increment (1 forward, -1 backward), and
        /// running off either end counts as a separator. A quote at the very first or last position
        /// returns true at once, whatever the direction.
        /// </summary>
        private bool IsNeighbourASeparator(string line, int index, int increment)
        {
            if (index == 0 || index == line.Length - 1)
            {
                return true;
            }

            index += increment;
            while (index >= 0 && index < line.Length)
            {
                var c = line[index];
                if (!char.IsWhiteSpace(c))
                {
                    break;
                }
                index += increment;
            }

            if (index < 0 || index >= line.Length)
            {
                return true;
            }

            return IsSeparator(line[index]);
        }

        private bool IsSeparator(char c)
        {
            return Array.BinarySearch(Separators, c) >= 0;
        }

        public static List<T> Map<T>(byte[] bytes) where T : new()
        {
            return Map<T>(bytes, DefaultEncoding, DefaultSeparators);
        }

        public static List<T> Map<T>(byte[] bytes, Encoding encoding, string separators) where T : new()
        {
            using (var ms = new MemoryStream(bytes))
            {
                return Map<T>(ms, encoding, separators);
            }
        }

        public static List<T> Map<T>(Stream stream) where T : new()
        {
            return Map<T>(stream, DefaultEncoding, DefaultSeparators);
        }

        public static List<T> Map<T>(Stream stream, Encoding encoding, string separators) where T : new()
        {
            var csv = Read(stream, encoding, separators);
            return Map<T>(csv);
        }

        /// <summary>
        /// An empty sequence, or one holding only the header, gives an empty list. Each property's
        /// column is the first header cell equal to its name, compared case-sensitively; if any is
        /// missing, each missing name is logged and InvalidDataException is thrown. Extra columns
        /// are ignored, and a row too short for a needed column index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static List<T> Map<T>(IEnumerable<string[]> csvLines) where T : new()
        {
            if (csvLines == null) { throw new ArgumentNullException(); }

            var enumerator = csvLines.GetEnumerator();
            if (!enumerator.MoveNext()) { return new List<T>(0); }

            var header = enumerator.Current;

            var properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // Checked before any row is read, so a T with, say, an int property fails with
            // ArgumentException even when the data is empty except for the header.
            if (!properties.All(f => f.PropertyType.IsAssignableFrom(typeof(string))))
            {
                throw new ArgumentException("Die Public-Instance-Felder in T müssen von Type String sein, oder nach String castbar sein");
            }

            var fieldNames = properties.Select(GetName).ToArray();
            var fieldNameIndex = fieldNames.Select(name => Array.IndexOf<string>(header, name)).ToArray();

            if (fieldNameIndex.Any(i => i < 0))
            {
                for (int i = 0; i < fieldNames.Length; i++)
                {
                    if (fieldNameIndex[i] < 0)
                    {
                        Log.Error("Es fehlt die Spalte " + fieldNames[i]);
                    }
                }
                throw new InvalidDataException("csv enthält nicht alle benötigten Spalten");
            }

            var lines = new List<T>();

            while (enumerator.MoveNext())
            {
                var t = new T();
                for (int i = 0; i < properties.Length; i++)
                {
                    var p = properties[i];
                    var value = enumerator.Current[fieldNameIndex[i]];
                    p.SetValue(t, value, null);
                }
                lines.Add(t);
            }

            return lines;
        }

        /// <summary>
        /// A CsvNameAttribute on the property overrides the property name as the header to match.
        /// </summary>
        private static string GetName(PropertyInfo propertyInfo)
        {
            var customAttrs = (CsvNameAttribute[])propertyInfo.GetCustomAttributes(typeof(CsvNameAttribute), false);
            if (customAttrs.Length < 1)
            {
                return propertyInfo.Name;
            }
            return customAttrs[0].Name;
        }
    }
}
