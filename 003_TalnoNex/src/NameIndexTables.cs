/*
 * Holds six shared static tables that map strings to integers; each stays null until assigned, so
 * lookups must come after assignment.
 */
using System.Collections.Generic;
using System.Resources;

internal class NameIndexTables
{
    internal static Dictionary<string, int> FirstMap;
    internal static Dictionary<string, int> SecondMap;
    internal static Dictionary<string, int> ThirdMap;
    internal static Dictionary<string, int> FourthMap;
    internal static Dictionary<string, int> FifthMap;
    internal static Dictionary<string, int> SixthMap;
}
