/*
 * Opens the contact mail link and the support page through Process.Start, which hands each one to
 * the program the system has set for it.
 */
using System.Diagnostics;

namespace BLSoft
{
    public static class Utilities
    {
        private const string CONTACT_US = "mailto:contact@elrofenlake.example";
        private const string SUPPORT = "https://www.elrofenlake.example/support";

        public static void StartProcessContactUs()
        {
            Process.Start(CONTACT_US);
        }

        public static void StartProcessSupport()
        {
            Process.Start(SUPPORT);
        }
    }
}
