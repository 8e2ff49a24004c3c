/*
 * Defines a closed set of named levels, each a single shared instance that Get finds by name
 * regardless of case.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.DOX
{
   public class DOXQRLevels : IEquatable<DOXQRLevels>
   {
      public readonly string Name;


      /// <summary>
      /// Must stay declared above the static instances. Static initializers run in text order, and
      /// each constructor writes into this dictionary, so moving it below them would leave it null
      /// during construction.
      /// </summary>
      static readonly Dictionary<string, DOXQRLevels> _ByName =
          new Dictionary<string, DOXQRLevels>(StringComparer.OrdinalIgnoreCase);

      public static IReadOnlyCollection<DOXQRLevels> List => _ByName.Values;

      public static readonly DOXQRLevels Application = new DOXQRLevels("AE");
      public static readonly DOXQRLevels Transaction = new DOXQRLevels("TRANSACTION");
      public static readonly DOXQRLevels History = new DOXQRLevels("HISTORY");
      public static readonly DOXQRLevels Patient = new DOXQRLevels("PATIENT");
      public static readonly DOXQRLevels Study = new DOXQRLevels("STUDY");
      public static readonly DOXQRLevels Series = new DOXQRLevels("SERIES");
      public static readonly DOXQRLevels Image = new DOXQRLevels("IMAGE");

      /// <summary>
      /// With no == overload, these compare references, which holds because each name has exactly
      /// one instance.
      /// </summary>
      public bool IsApplication => this == Application;
      public bool IsTransaction => this == Transaction;
      public bool IsHistory => this == History;
      public bool IsPatient => this == Patient;
      public bool IsStudy => this == Study;
      public bool IsSeries => this == Series;
      public bool IsImage => this == Image;

      /// <summary>
      /// Private, so the static fields above are the only instances. A repeated name would replace
      /// the earlier entry in _ByName.
      /// </summary>
      DOXQRLevels(string name)
      {
         Name = name;
         _ByName[name] = this;
      }

      /// <summary>
      /// Null for null, blank or unknown input. Lookup ignores case, so 'series' returns Series.
      /// </summary>
      public static DOXQRLevels Get(string input)
      {
         if (string.IsNullOrWhiteSpace(input))
            return null;

         return _ByName.TryGetValue(input, out var op) ? op : null;
      }

      public override string ToString() => Name;

      public bool Equals(DOXQRLevels other)
      {
         if (other is null) return false;
         if (ReferenceEquals(this, other)) return true;
         return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
      }

      public override bool Equals(object obj)
         => obj is DOXQRLevels o && Equals(o);

      public override int GetHashCode()
         => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);       
   }
}
