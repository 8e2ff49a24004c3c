/*
 * Defines a fixed set of audit severity levels as static instances, from Level 0 for the most
 * severe through 7 for debug messages, plus a reserved level 10. Each instance carries a
 * Microsoft.Extensions.Logging LogLevel to log under, and adds itself to a shared case-insensitive
 * table as it is built. List, RegexPattern and the int conversion all read that table. Get maps
 * names, aliases and numeric strings to instances, and equality and hashing go by name, ignoring
 * case.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.Log
{
    public class AuditLevels : IEquatable<AuditLevels>
    {
        /// <summary>
        /// Must stay above the instance fields because static initialisers run in textual order and
        /// each constructor writes into this table.
        /// </summary>
        private static readonly Dictionary<string, AuditLevels> _ByName =
            new Dictionary<string, AuditLevels>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Emerg, Alert and Crit all map to LogLevel.Critical, and Notice and Info both map to
        /// LogLevel.Information, so the audit level cannot be recovered from the LogLevel alone.
        /// </summary>
        public static readonly AuditLevels Emerg = new AuditLevels("Emerg", "system is unusable", 0, LogLevel.Critical);
        public static readonly AuditLevels Alert = new AuditLevels("Alert", "action must be taken immediately", 1, LogLevel.Critical);
        public static readonly AuditLevels Crit = new AuditLevels("Crit", "the system is in a critical condition", 2, LogLevel.Critical);
        public static readonly AuditLevels Err = new AuditLevels("Err", "there is an error condition", 3, LogLevel.Error);
        public static readonly AuditLevels Warning = new AuditLevels("Warning", "there is a warning condition", 4, LogLevel.Warning);
        public static readonly AuditLevels Notice = new AuditLevels("Notice", "a normal but significant condition", 5, LogLevel.Information);
        public static AuditLevels Info = new AuditLevels("Info", "a purely informational message", 6, LogLevel.Information);
        public static AuditLevels Debug = new AuditLevels("Debug", "messages generated to debug the application", 7, LogLevel.Debug);
        /// <summary>
        /// Level 10 leaves a gap after 7, so an int cast of 8 or 9 finds nothing; LogLevel.None is
        /// the logging level at which no messages are written.
        /// </summary>
        public static readonly AuditLevels DoNotUse = new AuditLevels("DoNotUse", "reserved level - do not use", 10, LogLevel.None);

        public readonly string Name;
        public readonly string Description;
        public readonly int Level;
        public readonly LogLevel LogLevel;

        public static IReadOnlyCollection<AuditLevels> List => _ByName.Values;

        /// <summary>
        /// Uses an ordinal, case-sensitive ==; since only the static fields call the private
        /// constructor, Name always has their exact casing. The other Is properties below follow
        /// the same pattern.
        /// </summary>
        public bool IsEmerg
        {
            get
            {
                return (Name == AuditLevels.Emerg.Name);
            }
        }

        public bool IsAlert
        {
            get
            {
                return (Name == AuditLevels.Alert.Name);
            }
        }

        public bool IsCrit
        {
            get
            {
                return (Name == AuditLevels.Crit.Name);
            }
        }

        public bool IsErr
        {
            get
            {
                return (Name == AuditLevels.Err.Name);
            }
        }

        public bool IsWarning
        {
            get
            {
                return (Name == AuditLevels.Warning.Name);
            }
        }

        public bool IsNotice
        {
            get
            {
                return (Name == AuditLevels.Notice.Name);
            }
        }

        public bool IsInfo
        {
            get
            {
                return (Name == AuditLevels.Info.Name);
            }
        }

        public bool IsDebug
        {
            get
            {
                return (Name == AuditLevels.Debug.Name);
            }
        }

        public bool IsDoNotUse
        {
            get
            {
                return (Name == AuditLevels.DoNotUse.Name);
            }
        }

        /// <summary>
        /// Gibt <b>string</b> in Form "[0,Emerg,1,Alert,2,Crit,3,Err,4,Warning,5,Notice,6,Info,7,Debug,10,DoNotUse]" zurück.
        /// Für Regex Pattern kann damit z.B. geprüft werden, ob <b>string</b> oder <b>int</b> Wert gesetzt oder entfernt werden soll.
        /// </summary>
        public static string RegexPattern
        {
            get
            {
                // Emits each level as its number followed by its name, such as "0,Emerg". Distinct
                // drops any repeated string and the Where skips empty ones, so neither leaves an
                // empty slot between commas.
                string values =
                    string.Join(",",
                    List.SelectMany(level => new[] { level.Level.ToString(), level.Name })
                    .Distinct()
                    .Where(str => !string.IsNullOrEmpty(str)));

                // Returns null only when the table is empty; once the declared levels are built,
                // the result is always a bracketed list.
                return string.IsNullOrEmpty(values) ? null : "[" + values + "]";
            }
        }

        private AuditLevels(string name, string description, int level, LogLevel logLevel)
        {
            Name = name;
            Description = description;
            Level = level;
            LogLevel = logLevel;
            _ByName[name] = this;
        }

        public static explicit operator AuditLevels(int value)
        {
            // Returns null when no level has that number, for example (AuditLevels)8.
            return List.FirstOrDefault(al => al.Level == value);
        }

        public static implicit operator int(AuditLevels auditLevel)
        {
            // The argument must not be null; (int)AuditLevels.Warning is 4.
            return auditLevel.Level;
        }


        public static AuditLevels Get(string input)
        {
            // Only null and empty input return here. A whitespace string goes through the switch
            // and also ends as null.
            if (string.IsNullOrEmpty(input))
                return null;

            // Matches lower-cased, untrimmed input: "ERROR" and "err" both give Err, while "warn",
            // "information" and "8" fall through to null, whereas AuditDestinations.Get falls back
            // to Unknown.
            switch (input.ToLower())
            {
                case "emerg":
                case "emergency":

                case "0":
                    return Emerg;

                case "alert":
                case "1":
                    return Alert;

                case "crit":
                case "critical":

                case "2":
                    return Crit;

                case "error":
                case "err":

                case "3":
                    return Err;

                case "warning":
                
                case "4":
                    return Warning;

                case "notice":
                case "5":
                    return Notice;

                case "info":

                case "6":
                    return Info;

                case "debug":
                
                case "7":
                    return Debug;

                case "donotuse":


                case "10":
                    return DoNotUse;

                default:
                    return null;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public bool Equals(AuditLevels other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return obj is AuditLevels other && Equals(other);
        }

        public override int GetHashCode()
        {
            // Uses the same case-insensitive comparer as Equals, so levels that compare equal also
            // hash alike.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }
    }

}
