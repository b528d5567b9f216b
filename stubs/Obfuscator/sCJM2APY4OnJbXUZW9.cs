// Stand-in for the obfuscator runtime's string table and opaque predicates
// (PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9). The encrypted string data is not available:
// cup(n) returns the id as text and nothing is decoded.
using System;
using System.Collections.Generic;

namespace PnA8VSXB33PdQc1VSG
{
    public static class sCJM2APY4OnJbXUZW9
    {
        public static string cup(int n)
        {
            return n.ToString();
        }

        // Opaque predicate: the value of each call site is data of the obfuscator runtime
        // (see the call sites' needs); an unknown id throws so a missed site shows up.
        private static readonly Dictionary<int, bool> predicates = new Dictionary<int, bool>
        {
            { 388, true }, { 396, true }, { 1584, true }, { 1808, true },
            { 392, false }, { 400, false }, { 1668, false }, { 1672, false },
            { 1804, false }, { 1812, false }, { 1816, false }, { 1820, false },
        };

        public static bool Tajb5eUKA(int n)
        {
            bool value;
            if (!predicates.TryGetValue(n, out value))
            {
                throw new ArgumentOutOfRangeException("n", n, "unknown predicate id");
            }
            return value;
        }
    }
}
