using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace BLSoft
{
    /// <summary>
    /// Reads the preferences of the Flow server at a scheme-less address such as
    /// "localhost/chameleon": preference elements with key and value attributes at
    /// http://address/preferences.xml.
    /// </summary>
    public class FlowConnect
    {
        private readonly string url;

        public FlowConnect(string url)
        {
            this.url = url;
        }

        public FlowPreferences GetPreferences()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            try
            {
                XDocument doc = XDocument.Load("http://" + url + "/preferences.xml");
                foreach (XElement preference in doc.Descendants("preference"))
                    values[(string)preference.Attribute("key")] = (string)preference.Attribute("value") ?? string.Empty;
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.Error, "Flow preferences: " + e.Message);
            }
            return new FlowPreferences(values);
        }
    }

    public class FlowPreferences
    {
        private readonly Dictionary<string, string> values;

        public FlowPreferences(Dictionary<string, string> values)
        {
            this.values = values;
        }

        /// <summary>
        /// Returns "" for a key the server does not have.
        /// </summary>
        public string GetValue(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
