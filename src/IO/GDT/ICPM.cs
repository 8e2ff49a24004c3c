/*
 * Checks whether a code string belongs to a fixed set of codes by looking it up in a static hash
 * set.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT;

public static partial class ICPM
{
    private static HashSet<string> KZSeiteJ = ["1-701", "1-703", "1-704", "1-706", "1-707", "1-726", "1-717", "1-707", "1-713", "1-801", "1-811", "1-805", "1-806", "1-825", "1-816", "1-807", "1-813"];

    /// <summary>
    /// Matching is exact and case-sensitive, and a null argument returns false.
    /// </summary>
    public static bool IsKZSeiteJ(string ops) => KZSeiteJ.Contains(ops);
}
