// Stand-in for the cipher of the licence and users files. Those files are the maker's hidden resources: no key
// and no decoder ship, so nothing is decrypted here.
using System;

namespace SYDENOR.Helpers
{
    public static class Exchange
    {
        public static string Decrypt(string text)
        {
            throw new NotSupportedException("No hi ha cap clau per desxifrar aquest fitxer.");
        }
    }
}
