/*
 * Wraps System.Version so that update checks can parse and order version strings. Parse throws on
 * text that is not two to four dot-separated numbers, such as "next".
 */
using System;

namespace BLSoft
{
    /// <summary>
    /// A version such as "1.2.3.4", ordered part by part.
    /// </summary>
    public class VersionInfo : IComparable<VersionInfo>
    {
        private readonly Version version;

        private VersionInfo(Version version)
        {
            this.version = version;
        }

        public static VersionInfo Parse(string text)
        {
            return new VersionInfo(Version.Parse(text));
        }

        public int CompareTo(VersionInfo other)
        {
            return version.CompareTo(other.version);
        }

        public override string ToString()
        {
            return version.ToString();
        }
    }
}
