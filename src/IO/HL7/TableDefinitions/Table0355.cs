/*
 * Keeps a small set of data type codes as static instances that register themselves in the shared
 * List, which is declared first so it exists before they do. GetTable0355 finds an entry by Value
 * or Description, ignoring case, and ToString returns Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
  /// <summary>
  /// Datatype
  /// </summary>
  public class Table0355
  {
    public static readonly List<Table0355> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly Table0355 PL = new("PL", "Person location", "Person location");
    /// <summary>
    /// Found by "CE", not by the field name: GetTable0355("UASK") returns null, while
    /// GetTable0355("ce") returns this entry.
    /// </summary>
    public static readonly Table0355 UASK = new("CE", "Coded element", "Coded element");
    public static readonly Table0355 CWE = new("CWE", "Coded with Exceptions", "Coded with Exceptions");
    public Table0355(string value, string description, string germanInterpretation)
    {
      Value = value;
      Description = description;
      GermanInterpretation = germanInterpretation;
      if (!List.Contains(this))
      {
        List.Add(this);
      }
    }
    public static Table0355? GetTable0355(string matchname)
    {
      if (string.IsNullOrEmpty(matchname)) return null;
      return List.Where(item => item != null)
        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                       string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
        .FirstOrDefault();
    }
    public override string ToString()
    {
      return Value;
    }
  }
}
