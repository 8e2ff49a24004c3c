/*
 * Turns a wildcard value, where '*' stands for any run of characters, into an escaped and anchored
 * regular expression, then tests inputs against it. The constructor derives Pattern and Regex once
 * from Value.
 */
namespace BRARETIA.IO.Policing
{
  using System;
  using System.Text;
  using System.Text.RegularExpressions;

  public class PolicyMatch
  {
    public readonly string Value;

    public readonly string Pattern;
    
    public readonly Regex Regex;

    public PolicyMatch(string value)
    {
      Value = value;
      Pattern = GetPattern(value);
      Regex = BuildRegex(Pattern);
    }

    public static string GetPattern(string value)
    {
      if (string.IsNullOrEmpty(value)) return ".*";

      StringBuilder sb = new StringBuilder(value);
      // Backslash is escaped first so that the backslashes inserted by the later replacements are
      // not doubled again.
      sb.Replace(@"\", @"\\");
      sb.Replace(".", @"\.");
      sb.Replace("$", @"\$");
      sb.Replace("^", @"\^");
      sb.Replace("{", @"\{");
      sb.Replace("}", @"\}");
      sb.Replace("|", @"\|");
      sb.Replace("<", @"\<");
      sb.Replace(">", @"\>");
      sb.Replace("+", @"\+");
      sb.Replace("(", @"\(");
      sb.Replace(")", @"\)");
      sb.Replace("[", @"\[");
      sb.Replace("]", @"\]");
      sb.Replace("?", @"\?");
      // One pass turns '**' into '*', so '***' becomes '**', which the next check still treats as
      // match-all.
      sb.Replace("**", "*");

      string pattern = sb.ToString();
      if (pattern == "*" || pattern == "**") return @".*";

      // A leading or trailing '*' drops that anchor instead of becoming '.*', so 'StartAE*' gives
      // '^StartAE' and '*.168.100.0' gives '\.168\.100\.0$'. Inner stars become '.*' with both
      // anchors, so '192.*.*.1' gives '^192\..*\..*\.1$'.
      if (pattern.Contains("*"))
      {
        bool preventAnchor = false;
        if (pattern.StartsWith("*") && pattern.EndsWith("*"))
        {
          // *[...]* => [...]
          pattern = pattern.Substring(1, pattern.Length - 2);
          preventAnchor = true;
        }
        else if (pattern.StartsWith("*"))
        {
          // *[...] => [...]$
          pattern = pattern.Substring(1) + "$";
          preventAnchor = true;
        }
        else if (pattern.EndsWith("*"))
        {
          // [...]* => ^[...]
          pattern = "^" + pattern.Substring(0, pattern.Length - 1);
          preventAnchor = true;
        }

        if (pattern.Contains("*"))
        {
          StringBuilder sbt = new StringBuilder(pattern);
          sbt.Replace("*", ".*");
          pattern = sbt.ToString();
          if (!preventAnchor)
          {
            if (!pattern.StartsWith("^")) pattern = "^" + pattern;
            if (!pattern.EndsWith("$")) pattern = pattern + "$";
          }
        }
        return pattern;
      }

      return $"^{pattern}$";
    }

    public static Regex GetRegex(string value)
    {
      return BuildRegex(GetPattern(value));
    }

    private static Regex BuildRegex(string pattern)
    {
      if (string.IsNullOrEmpty(pattern)) return null;
      return new Regex(pattern, RegexOptions.Compiled);
    }

    public bool Match(string input)
    {
      if (Regex == null) return false;
      // A null input is tested as an empty string, which the match-all pattern '.*' accepts.
      if (input == null) input = string.Empty;
      return Regex.IsMatch(input);
    }
  }
}
