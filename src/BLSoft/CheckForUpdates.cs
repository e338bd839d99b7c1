using System;
using System.Linq;
using System.Xml.Linq;

namespace BLSoft
{
    /// <summary>
    /// Reads the product list at the UpdateListURL setting: product elements with name, version,
    /// releaseNotes and installer attributes. A product that is not listed, or a list that cannot
    /// be read, has no current version and is not up to date.
    /// </summary>
    public static class CheckForUpdates
    {
        public static bool IsUpToDate(string product, string version)
        {
            string current = GetCurrentVersion(product);
            return current.Length > 0 && VersionInfo.Parse(version).CompareTo(VersionInfo.Parse(current)) >= 0;
        }

        public static string GetCurrentVersion(string product)
        {
            return GetProductValue(product, "version");
        }

        public static string GetReleaseNotesURL(string product)
        {
            return GetProductValue(product, "releaseNotes");
        }

        public static string GetInstallerURL(string product)
        {
            return GetProductValue(product, "installer");
        }

        private static string GetProductValue(string product, string attribute)
        {
            try
            {
                XDocument list = XDocument.Load(dummyReader.Properties.Settings.Default.UpdateListURL);
                XElement entry = list.Descendants("product").FirstOrDefault(p => (string)p.Attribute("name") == product);
                if (entry != null)
                    return (string)entry.Attribute(attribute) ?? string.Empty;
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.Error, "Check For Updates: " + e.Message);
            }
            return string.Empty;
        }
    }
}
