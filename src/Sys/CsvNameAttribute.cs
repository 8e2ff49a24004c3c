/*
 * Gives a property the CSV header name that CSV.Map matches instead of the property name.
 */
using System;

namespace BRARETIA.Sys
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    sealed class CsvNameAttribute : Attribute
    {
        public string Name { get; private set; }

        public CsvNameAttribute(string name)
        {
            Name = name;
        }
    }
}
