/*
 * Holds shared static state and loads lookup data over HTTP from paths under the DownloadsURL
 * setting. ReadAvailableAPElections parses an XML list into APFeed objects, ReadParties reads
 * pipe-separated pairs, and ReadFIPS reads tab-separated number and name pairs; each fills public
 * static collections. Each loader catches any exception, logs only its message and returns,
 * keeping whatever was added before the failure. Instance holds per-instance database, timing and
 * feed settings with defaults, and only verboseLogging goes through the lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Linq;
using System.Windows.Forms;

namespace dummyReader {
  public class Globals {
    public static bool exit = false;
    public static bool _verboseLogging = false;
    public static bool verboseLogging {
      get {
        // locker is set during static initialization with the other fields, before any accessor
        // can run, so its place at the end of the class does not matter.
        lock (locker) {
          return _verboseLogging;
        }
      }
      set {
        lock (locker) {
          _verboseLogging = value;
        }
      }
    }

    /// <summary>
    /// CommonAppDataPath ends in a version folder, and CreateDirectory makes sure it exists, so
    /// taking Parent puts instances.xml in a folder that every version of the app shares.
    /// </summary>
    public static string dataDir = Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName;
    public static string instancesFile = dataDir + @"\instances.xml";

    public static List<Instance> instances = new List<Instance>();

    private static readonly string AP_ELECTIONS = Properties.Settings.Default.DownloadsURL + "/dl/installs/Super-Ticker/AP/elections.xml";
    private static readonly string AP_PARTIES = Properties.Settings.Default.DownloadsURL + "/dl/installs/Super-Ticker/AP/parties.txt";
    private static readonly string AP_FIPS = Properties.Settings.Default.DownloadsURL + "/dl/installs/Super-Ticker/AP/fips.txt";
    public static Dictionary<string, APFeed> dictAvailableElections = new Dictionary<string, APFeed>();
    public static Dictionary<string, APFeed> dictAvailableElectionsByDisplayKey = new Dictionary<string, APFeed>();
    public static List<string> availableElections = new List<string>();
    public static void ReadAvailableAPElections()
    {
      try {
        // All three collections are emptied before the download, so a failed request leaves them
        // empty rather than holding the previous list.
        availableElections.Clear();
        dictAvailableElections.Clear();
        dictAvailableElectionsByDisplayKey.Clear();
        // get election array
        WebRequest req = WebRequest.Create(AP_ELECTIONS);
        // The timeout is in milliseconds, so GetResponse gives up after 20 seconds.
        req.Timeout = 20000;
        using (Stream stream = req.GetResponse().GetResponseStream())
        {
          XDocument doc = XDocument.Parse((new StreamReader(stream, System.Text.Encoding.UTF8)).ReadToEnd());
          foreach (var ele in doc.Descendants("election"))
          {
            APFeed f = new APFeed();
            f.date = (string)ele.Attribute("date");
            f.param = (string)ele.Attribute("param");
            // Commas in the attribute become query separators, so "a=1,b=2" turns into "a=1&b=2".
            f.param = f.param.Replace(",", "&");
            f.name = (string)ele.Attribute("name");
            // The key joins date, name and param with '|'; the display key below uses only date
            // and two spaces before the name, so two feeds of one election differing only in param
            // collide there, and the later one takes the display key.
            string key = String.Format("{0}|{1}|{2}", f.date, f.name, f.param);
            string displayKey = String.Format("{0}  {1}", f.date, f.name);
            availableElections.Add(key);
            // Add throws on a repeated full key, so a duplicate election ends the loop and every
            // election after it is skipped, while the ones before stay loaded.
            dictAvailableElections.Add(key, f);
            dictAvailableElectionsByDisplayKey[displayKey] = f;
          }
        }
      }
      catch (Exception ex) {
        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, ex.Message);
      }
    }
    public static Dictionary<string, string> dictParties = new Dictionary<string, string>();
    public static void ReadParties()
    {
      try {
        // get party array
        WebClient client = new WebClient();
        using (StreamReader stream = new StreamReader(client.OpenRead(AP_PARTIES))) {
          // Splitting on '\n' leaves a trailing '\r' on CRLF lines, which the Trim calls below
          // remove.
          string[] parties = stream.ReadToEnd().Split('\n');
          foreach (string p in parties) {
            string[] parts = p.Split('|');
            // Lengths are checked before trimming, so a part made only of spaces passes here and
            // is stored as an empty string.
            if (parts.Length == 2 && parts[0].Length > 0 && parts[1].Length > 0) {
              // dictParties is never cleared, so a repeated code, or a second call, makes Add
              // throw; the catch ends reading there and keeps the pairs already added.
              dictParties.Add(parts[0].Trim(), parts[1].Trim());
            }
          }
        }
      }
      catch (Exception ex) {
        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, ex.Message);
      }
    }
    public static Dictionary<int, string> dictFIPS = new Dictionary<int, string>();
    public static void ReadFIPS()
    {
      try {
        // get fips array
        WebClient client = new WebClient();
        using (StreamReader stream = new StreamReader(client.OpenRead(AP_FIPS))) {
          string[] fips = stream.ReadToEnd().Split('\n');
          foreach (string f in fips) {
            string[] parts = f.Split('\t');
            if (parts.Length == 2 && parts[0].Length > 0 && parts[1].Length > 0) {
              string sNumber = parts[0].Trim();
              string sName = parts[1].Trim();
              int number = 0;
              // Non-numeric numbers are skipped, and for a repeated number the first name wins, so
              // "7\tAlpha" followed by "7\tBeta" stores 7 as Alpha.
              if (int.TryParse(sNumber, out number) && !dictFIPS.ContainsKey(number)) {
                dictFIPS.Add(number, sName);
              }
            }
          }
        }
      }
      catch (Exception ex) {
        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, ex.Message);
      }
    }

    private static readonly object locker = new object();
  }

  public class APFeed {
    public String date = String.Empty;
    public String param = String.Empty;
    public String name = String.Empty;
    public String raceNextRequest = String.Empty;
    public String raceETag = String.Empty;
    public String raceIfModifiedSince = String.Empty;
    public bool countyResults = false;
    
    /// <summary>
    /// Reads date as yyyy-MM-dd by fixed positions, so "2024-11-05" gives year 2024, month 11, day
    /// 5. Any other length returns the current date and time.
    /// </summary>
    public DateTime Date() {
      if (date.Length==10) {
        int iyear = DateTime.Now.Year, imonth = DateTime.Now.Month, iday = DateTime.Now.Day;
        int.TryParse(date.Substring(0, 4), out iyear);
        int.TryParse(date.Substring(5, 2), out imonth);
        int.TryParse(date.Substring(8, 2), out iday);
        return new DateTime(iyear, imonth, iday);
      }
      return DateTime.Now;
    }
  }

  /// <summary>
  /// Plain settings record for one instance; the field initializers are the defaults a new instance
  /// starts with.
  /// </summary>
  public class Instance {
    public string name;
    public string MySQLServer = "localhost";
    public string MySQLUserid = "Updater";
    public string MySQLPassword = "CHANGE_ME";
    public String DatabaseName = "superticker";
    public int clockInterval = 5; // seconds between configured data update/set cycles
    public int MySQLPort = 3306;
    public bool enabled = true;
    public bool useTestData = true;
    public bool reuseAreas = true;
    public bool reuseOffices = true;
    public bool reuseCandidates = true;
    public bool updateOnlyIfGreater = false;
    public string apiKey = String.Empty; // AP API key
    public string electionEvents = String.Empty; // AP election events
    public bool readTrendReports = false;
    public DateTime trendReportsElectionDate = DateTime.Now;
    public bool delegateReport = false; // AP delegate report
    public string delegateReportYear = "2024"; // AP delegate report year
    public string flowURL = "localhost/chameleon";
    public string contentGroup = "Global";
    public bool clockMinutesResolution = true;
    public bool supportEEVP = true;
  }
}
