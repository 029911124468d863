/*
 * Keeps a few app settings as string pairs in one JSON dictionary under the personal folder. Every
 * read loads and parses the whole file. Every write loads it, overwrites only the given keys and
 * saves it all back, under one lock, so two writes in this process can't drop each other's keys.
 * The public methods convert values on top of this: a view counter, a round-trip date, and the
 * Fitbit tokens with the selected wearable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace BelveDex.Services
{
    /// <summary>
    /// Small values the app keeps between runs, in one JSON file in the app's data folder.
    /// </summary>
    public static class FileAccess
    {
        static readonly object m_Lock = new object();

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), ".belvedex", "settings.json");

        static Dictionary<string, string> Load()
        {
            // A missing file, or one holding JSON null, gives an empty dictionary, so callers
            // never get null.
            return (File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) : null) ?? new Dictionary<string, string>();
        }

        internal static string Read(string strKey)
        {
            lock (m_Lock)
            {
                return Load().TryGetValue(strKey, out string strValue) ? strValue : null;
            }
        }

        static void Write(params (string key, string value)[] values)
        {
            lock (m_Lock)
            {
                var dict = Load();
                foreach (var (key, value) in values)
                    dict[key] = value;
                // Creates the .belvedex folder on the first write; if the folder already exists,
                // this does nothing.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(dict));
            }
        }

        public static void SaveHasLoggedInBefore() => Write(("HasLoggedInBefore", "true"));

        /// <summary>
        /// Stores the current count plus one, so 4 becomes 5; a missing or unparsable value counts
        /// as 0, so the first call stores 1.
        /// </summary>
        public static void SetDashboardViewCount() => Write(("DashboardViewCount", (GetDashboardViewCount() + 1).ToString()));

        public static int GetDashboardViewCount() => int.TryParse(Read("DashboardViewCount"), out int iCount) ? iCount : 0;

        public static DateTime GetLastSyncedFitbitDate()
        {
            string strDate = Read("LastSyncedFitbitDate");
            // Parses the "o" text written by SetLastSyncedFitbitDate; RoundtripKind keeps its
            // DateTimeKind. With no stored date the result is DateTime.MinValue.
            return strDate == null ? DateTime.MinValue : DateTime.Parse(strDate, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public static void SetLastSyncedFitbitDate(DateTime dt) => Write(("LastSyncedFitbitDate", dt.ToString("o", CultureInfo.InvariantCulture)));

        /// <summary>Keeps App's Fitbit tokens; while they are set, Fitbit is the selected wearable.</summary>
        public static void WriteFitbitAuth()
        {
            // All four keys go through one Write, so the file is rewritten once; a null or empty
            // token stores an empty SelectedWearable.
            Write(("FitbitToken", App.FitbitToken), ("FitbitRefreshToken", App.FitbitRefreshToken), ("FitbitUserId", App.FitbitUserId),
                ("SelectedWearable", string.IsNullOrEmpty(App.FitbitToken) ? "" : "fitbit"));
        }

        public static string GetAndroidSelectedWearable() => Read("SelectedWearable") ?? "";

        /// <summary>
        /// Reads the same key as GetAndroidSelectedWearable, and a missing key also gives an empty
        /// string.
        /// </summary>
        public static string GetAppleSelectedWearable() => Read("SelectedWearable") ?? "";
    }
}
