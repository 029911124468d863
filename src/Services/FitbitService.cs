/*
 * Pulls a user's daily activity, food and water totals from the Fitbit Web API and turns them into
 * per-day wearable metrics for the app. GetFitbitData walks day by day from the stored last-sync
 * date to today. For each day it calls the activities endpoint, then GetFoodLogs and GetWater, and
 * adds one WearablesMetricsForDay per metric to nine static lists that are cleared at the start of
 * a run. Passes with data hand the lists to UserProfileService.StoreWearablesData, every pass
 * advances the stored sync date, and LaunchUpdateEvent finally raises FitbitDataReady. The OAuth
 * methods get, refresh and revoke tokens, keep them in App and persist them through FileAccess,
 * and an expired_token error makes a data or revoke call refresh and retry itself.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Collections.Generic;
using BelveDex.Models;

namespace BelveDex.Services
{
    // FITBIT SPECIFIC

    public static class FitbitService
    {
        /// <summary>
        /// Picks which client id, redirect and secret set the token, refresh and revoke requests
        /// use. It also picks which platform's selected-wearable setting HasUserGotAccount reads.
        /// The default false selects the Android set.
        /// </summary>
        public static bool iOSDevice = false;

        private static HttpClient client = new HttpClient();

        /// <summary>
        /// Target for deserializing the daily activity summary response. GetFitbitData reads the
        /// summary minutes, steps and distances, and the activities' names and durations.
        /// </summary>
        public class FitbitSummaryDaily
        {
            public Activity[] activities { get; set; }
            public Goals goals { get; set; }
            public Summary summary { get; set; }
        }

        /// <summary>
        /// Daily goals from the activity summary; the deserializer fills them, but no method here
        /// reads them.
        /// </summary>
        public class Goals
        {
            public int activeMinutes { get; set; }
            public int caloriesOut { get; set; }
            public float distance { get; set; }
            public int floors { get; set; }
            public int steps { get; set; }
        }

        /// <summary>
        /// Day totals from the activity summary. Only veryActiveMinutes, fairlyActiveMinutes, steps
        /// and distances feed the stored metrics.
        /// </summary>
        public class Summary
        {
            public int activeScore { get; set; }
            public int activityCalories { get; set; }
            public int caloriesBMR { get; set; }
            public int caloriesOut { get; set; }
            /// <summary>
            /// One entry per activity label. GetFitbitData sums the "Run", "Walk" and "Treadmill"
            /// entries together and keeps "Swim" and "Bike" apart, treating each distance as
            /// kilometres.
            /// </summary>
            public Distance[] distances { get; set; }
            public float elevation { get; set; }
            public int fairlyActiveMinutes { get; set; }
            public int floors { get; set; }
            public int lightlyActiveMinutes { get; set; }
            public int marginalCalories { get; set; }
            public int sedentaryMinutes { get; set; }
            public int steps { get; set; }
            public int veryActiveMinutes { get; set; }
        }

        public class Distance
        {
            public string activity { get; set; }
            public float distance { get; set; }
        }

        /// <summary>
        /// A logged activity for the day. GetFitbitData matches it only by exact name and adds its
        /// duration to the meditation or yoga total.
        /// </summary>
        public class Activity
        {
            public int activityId { get; set; }
            public int activityParentId { get; set; }
            public string activityParentName { get; set; }
            public int calories { get; set; }
            public string description { get; set; }
            public float distance { get; set; }
            /// <summary>
            /// Divided by 1000 and then by 60 in GetFitbitData, so the sync treats it as
            /// milliseconds.
            /// </summary>
            public int duration { get; set; }
            public bool hasStartTime { get; set; }
            public bool isFavorite { get; set; }
            public DateTime lastModified { get; set; }
            public long logId { get; set; }
            public string name { get; set; }
            public string startDate { get; set; }
            public string startTime { get; set; }
            public int steps { get; set; }
        }

        /// <summary>
        /// Target for deserializing the daily food log. GetFoodLogs reads only summary.calories.
        /// </summary>
        public class FitbitFoodLogsDaily
        {
            public Food[] foods { get; set; }
            public FoodLogSummary summary { get; set; }
        }

        /// <summary>
        /// Day totals of the food log; calories becomes the day's "CaloriesIn" metric.
        /// </summary>
        public class FoodLogSummary
        {
            public int calories { get; set; }
            public float carbs { get; set; }
            public float fat { get; set; }
            public float fiber { get; set; }
            public float protein { get; set; }
            public int sodium { get; set; }
            public int water { get; set; }
        }

        /// <summary>
        /// A single logged food entry, deserialized with the log but not read by any method here.
        /// </summary>
        public class Food
        {
            public bool isFavorite { get; set; }
            public string logDate { get; set; }
            public long logId { get; set; }
            public Loggedfood loggedFood { get; set; }
            public Nutritionalvalues nutritionalValues { get; set; }
        }

        public class Loggedfood
        {
            public string accessLevel { get; set; }
            public int amount { get; set; }
            public string brand { get; set; }
            public int calories { get; set; }
            public int foodId { get; set; }
            public int mealTypeId { get; set; }
            public string name { get; set; }
            public FoodLogUnit unit { get; set; }
            public int[] units { get; set; }
        }

        public class FoodLogUnit
        {
            public int id { get; set; }
            public string name { get; set; }
            public string plural { get; set; }
        }

        public class Nutritionalvalues
        {
            public int calories { get; set; }
            public float carbs { get; set; }
            public float fat { get; set; }
            public float fiber { get; set; }
            public float protein { get; set; }
            public int sodium { get; set; }
        }

        // FITBIT WATER DETAILS

        public class FitbitWaterLogDaily
        {
            /// <summary>
            /// GetWater reads only summary.water and ignores the individual entries in the water
            /// array.
            /// </summary>
            public WaterSummary summary { get; set; }
            public Water[] water { get; set; }
        }

        public class WaterSummary
        {
            public int water { get; set; }
        }

        public class Water
        {
            public int amount { get; set; }
            public long logId { get; set; }
        }

        private struct FitbitDataValues
        {
            public string dateTime;
            public string value;
        }

        // FITBIT AUTHORISATION / REFRESH

        private struct FitbitResponse
        {
            public string access_token;
            public string expires_in;
            public string refresh_token;
            public string scope;
            public string token_type;
            public string user_id;
        }

        private struct TokenRequest
        {
            public string client_id;
            public string grant_type;
            public string redirect_uri;
            public string code;
        }

        private struct TokenStateResponse
        {
            public bool active;
            public string scope;
            public string client_id;
            public string user_id;
            public string token_type;
            public DateTime? exp;
            public DateTime? iat;
        }

        private struct UnlinkParams
        {
            public string client_id;
            public string token;
        }

        /// <summary>
        /// The iOS client id, redirect and secret. With iOSDevice set, the client id and secret
        /// form the Basic header of every token call, and the redirect is sent only when a code is
        /// exchanged.
        /// </summary>
        public const string CLIENT_ID_IOS = "YOUR_FITBIT_IOS_CLIENT_ID";
        private const string REDIRECT_IOS = "iosfitbitauth://com.example.healthapp";
        private const string SECRET_IOS = "YOUR_FITBIT_IOS_CLIENT_SECRET";

        /// <summary>
        /// The Android counterparts, used whenever iOSDevice is false.
        /// </summary>
        public const string CLIENT_ID_ANDROID = "YOUR_FITBIT_ANDROID_CLIENT_ID";
        private const string REDIRECT_ANDROID = "androidfitbitauth://com.example.healthapp";
        private const string SECRET_ANDROID = "YOUR_FITBIT_ANDROID_CLIENT_SECRET";

        /// <summary>
        /// One list per metric, each holding one entry per day fetched in the current run and in
        /// day order. ClearFitbitArrays empties them at the start of each GetFitbitData. During the
        /// run they feed StoreWearablesData, SetTodaysDataFromArrays and LaunchUpdateEvent.
        /// </summary>
        private static List<WearablesMetricsForDay> lstSteps = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstExercise = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstCalories = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstWater = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstRun = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstSwim = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstCycle = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstMindfulness = new List<WearablesMetricsForDay>();
        private static List<WearablesMetricsForDay> lstYoga = new List<WearablesMetricsForDay>();

        /// <summary>
        /// Working entry for the day being built. Each pass replaces it with a new object before
        /// filling it and adding it to its list, so every list entry stays a separate object.
        /// </summary>
        private static WearablesMetricsForDay currentMetricSteps = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricExercise = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricCalories = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricWater = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricRun = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricSwim = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricCycle = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricMindfulness = new WearablesMetricsForDay();
        private static WearablesMetricsForDay currentMetricYoga = new WearablesMetricsForDay();

        /// <summary>
        /// Empties all nine metric lists, so a run passes on only the days it fetched itself.
        /// </summary>
        private static void ClearFitbitArrays()
        {
            lstCalories.Clear();
            lstCycle.Clear();
            lstExercise.Clear();
            lstRun.Clear();
            lstSteps.Clear();
            lstSwim.Clear();
            lstWater.Clear();
            lstMindfulness.Clear();
            lstYoga.Clear();
        }

        /// <summary>
        /// Syncs every day from the stored sync date to today and returns true once at least one
        /// day has been fully fetched. A stored date two or more days ahead makes the day count
        /// negative, so the loop never runs and the result is false.
        /// </summary>
        public static bool GetFitbitData()
        {
            // Set to true at the end of each completed pass; the early returns inside the loop
            // give false even after earlier passes have succeeded.
            bool bReturn = false;
            ClearFitbitArrays();

            // Get sync date from file
            DateTime dtLastSync = FileAccess.GetLastSyncedFitbitDate();
            // MinValue means no date is stored yet, so the first sync starts from the current
            // moment and fetches only today.
            if (dtLastSync == DateTime.MinValue)
            {
                dtLastSync = DateTime.UtcNow.ToLocalTime();
            }

            DateTime dtNow = DateTime.Now;

            // The calendar days from the last sync day to today, both counted, set how many days
            // are fetched. A sync late yesterday evening gives 2 requests, for yesterday and
            // today. A count of 0 is forced up to 1, so today is always fetched at least once.
            int iDaysBetweenSyncAndToday = (int)(dtNow.Date - dtLastSync.Date).TotalDays + 1;
            if (iDaysBetweenSyncAndToday == 0)
            {
                iDaysBetweenSyncAndToday = 1;
            }

            DateTime dtDay;

            // Per-day totals, kept as decimal because WearablesMetricsForDay.MeasureValue1 is
            // compared and assigned as a decimal.
            decimal dExerciseMins = 0, dSteps = 0, dMiles = 0, dMilesSW = 0, dMilesBK = 0, dMinsMD = 0, dMinsYO = 0, dWater = 0, dCalories = 0;

            HttpWebRequest fbRequest = null;
            HttpWebResponse fbResponse = null;

            // Set before the loop and never reset. Once one day has data, every later pass in the
            // run also stores the lists.
            bool gotsomedata = false;

            for (int recsCount = 0; recsCount < iDaysBetweenSyncAndToday; recsCount++)
            {
                // Reset at the top of each pass, so one day's totals never carry into the next.
                dExerciseMins = 0; dMiles = 0; dMilesSW = 0; dMilesBK = 0; dMinsMD = 0; dMinsYO = 0; dSteps = 0; dWater = 0; dCalories = 0;
                currentMetricCalories = new WearablesMetricsForDay();
                currentMetricCycle = new WearablesMetricsForDay();
                currentMetricExercise = new WearablesMetricsForDay();
                currentMetricMindfulness = new WearablesMetricsForDay();
                currentMetricRun = new WearablesMetricsForDay();
                currentMetricSteps = new WearablesMetricsForDay();
                currentMetricSwim = new WearablesMetricsForDay();
                currentMetricWater = new WearablesMetricsForDay();
                currentMetricYoga = new WearablesMetricsForDay();
                string strResponse = "";
                // Keeps the time of day of the last sync, but the request uses only the yyyy-MM-dd
                // part, and the comparison with today uses .Date.
                dtDay = dtLastSync.AddDays(recsCount);
                // Activity summary for one day, authorised by the current access token in App.
                fbRequest = (HttpWebRequest)WebRequest.Create(App.FitbitAPIBase + "/1/user/" + App.FitbitUserId + "/activities/date/" + dtDay.ToString("yyyy-MM-dd") + ".json");
                fbRequest.Method = "GET";
                fbRequest.Headers["Authorization"] = "Bearer " + App.FitbitToken;
                fbRequest.Accept = "application/json";

                fbResponse = null;

                try
                {
                    // GetResponse throws WebException for an error status, and the catch below
                    // sorts those errors.
                    fbResponse = (HttpWebResponse)fbRequest.GetResponse();
                }
                catch (WebException e)
                {
                    // With no response (no network, a DNS failure or a timeout) the sync stops as
                    // for any other error. Otherwise the body must be JSON with an errors array,
                    // because GetFitbitError indexes it directly.
                    if (e.Response == null)
                    {
                        return false;
                    }
                    using (var stream = new StreamReader(((HttpWebResponse)e.Response).GetResponseStream()))
                    {
                        string strFitbitError = GetFitbitError(stream.ReadToEnd());
                        // refresh token
                        if (strFitbitError == "expired_token" && RefreshToken())
                        {
                            // After a refresh the whole sync starts again from the stored sync
                            // date, and that nested call clears and refills the shared lists, so
                            // its result is this sync's result.
                            return GetFitbitData();
                        }
                        else
                        {
                            // Any other error, or a refused refresh, stops the sync at once. Days
                            // already stored in earlier passes stay stored, and the sync date is
                            // not advanced for this pass.
                            return false;
                        }   
                    }
                }

                if (fbResponse != null)
                {
                    // The whole body is read before the response is closed, because the
                    // deserializer needs the full JSON text.
                    StreamReader reader = new StreamReader(fbResponse.GetResponseStream());
                    strResponse = reader.ReadToEnd();

                    fbResponse.Close();
                    reader.Close();

                    FitbitSummaryDaily res = JsonConvert.DeserializeObject<FitbitSummaryDaily>(strResponse);

                    // Only very and fairly active minutes count as exercise, for example 20 + 15
                    // gives 35, and lightly active minutes are left out.
                    dExerciseMins = res.summary.veryActiveMinutes + res.summary.fairlyActiveMinutes;
                    dSteps = res.summary.steps;
                    
                    if (dExerciseMins > 0 || dSteps > 0)
                    {
                        gotsomedata = true;
                    }

                    // Any distance label other than the five matched here adds nothing to a total.
                    foreach(Distance dist in res.summary.distances)
                    {
                        if (dist.activity == "Run" || dist.activity == "Walk" || dist.activity == "Treadmill")
                        {
                        dMiles += (decimal)dist.distance;
                        }
                        else if (dist.activity == "Swim")
                        {
                            dMilesSW += (decimal)dist.distance;
                        }
                        else if (dist.activity == "Bike")
                        {
                            dMilesBK += (decimal)dist.distance;
                        }
                    }

                    if (dMiles > 0 || dMilesSW > 0 || dMilesBK > 0)
                    {
                        gotsomedata = true;
                    }
                    
                    // Names must match exactly, so an activity named differently is not counted as
                    // meditation or yoga.
                    foreach (Activity activity in res.activities)
                    {
                        if (activity.name == "Meditating")
                        {
                            dMinsMD += activity.duration;
                        }
                        else if (activity.name == "Yoga")
                        {
                            dMinsYO += activity.duration;
                        }
                    }

                    if (dMinsMD > 0 || dMinsYO > 0)
                    {
                        gotsomedata = true;
                    }
                }

                // Food logs, can be different date to wearable minutes sometimes so we will update to include them.
                dCalories = GetFoodLogs(dtDay);
                dWater = GetWater(dtDay);
                // A failed food or water request gives -1 and stops the sync, as a failed
                // activities request does, so no 0 is stored for the day.
                if (dCalories < 0 || dWater < 0)
                {
                    return false;
                }

                // A day with only food or water logged still counts as data, so it is stored.
                if (dCalories > 0 || dWater > 0)
                {
                    gotsomedata = true;
                }

                if (dMiles > 0)
                {
                    // convert kilometres to miles
                    dMiles = dMiles * 0.621371m;
                    // Rounded to two places after conversion, for example 5 km × 0.621371 =
                    // 3.106855, stored as 3.11. The comparison with 0 skips the multiplication for
                    // days without distance.
                    dMiles = Math.Round(dMiles, 2);
                }

                if (dMilesSW > 0)
                {
                    // convert kilometres to miles
                    dMilesSW = dMilesSW * 0.621371m;
                    dMilesSW = Math.Round(dMilesSW, 2);
                }

                if (dMilesBK > 0)
                {
                    // convert kilometres to miles
                    dMilesBK = dMilesBK * 0.621371m;
                    dMilesBK = Math.Round(dMilesBK, 2);
                }

                if (dMinsMD > 0)
                {
                    // convert ms to mins
                    dMinsMD = dMinsMD / 1000 / 60;
                    // Math.Round on a decimal rounds halves to even. So 1,830,000 ms gives 30.5
                    // minutes and is stored as 30, while 31.5 would become 32.
                    dMinsMD = Math.Round(dMinsMD);
                }

                if (dMinsYO > 0)
                {
                    // convert ms to mins
                    dMinsYO = dMinsYO / 1000 / 60;
                    dMinsYO = Math.Round(dMinsYO);
                }

                // The Type strings name each metric for the stored data. Every entry is marked as
                // device data, not a manual measurement.
                currentMetricCalories.MeasureDateTime = dtDay;
                currentMetricCalories.MeasureValue1 = dCalories;
                currentMetricCalories.Type = "CaloriesIn";               
                currentMetricCalories.ManualMeasurement = false;

                currentMetricCycle.MeasureDateTime = dtDay;
                currentMetricCycle.MeasureValue1 = dMilesBK;
                currentMetricCycle.Type = "Cycle";
                currentMetricCycle.ManualMeasurement = false;
                
                currentMetricExercise.MeasureDateTime = dtDay;
                currentMetricExercise.MeasureValue1 = dExerciseMins;
                currentMetricExercise.Type = "Exercise";                
                currentMetricExercise.ManualMeasurement = false;

                currentMetricMindfulness.MeasureDateTime = dtDay;
                currentMetricMindfulness.MeasureValue1 = dMinsMD;
                currentMetricMindfulness.Type = "Meditation";
                currentMetricMindfulness.ManualMeasurement = false;

                currentMetricRun.MeasureDateTime = dtDay;
                currentMetricRun.MeasureValue1 = dMiles;
                currentMetricRun.Type = "Run";                
                currentMetricRun.ManualMeasurement = false;

                currentMetricSteps.MeasureDateTime = dtDay;
                currentMetricSteps.MeasureValue1 = dSteps;
                currentMetricSteps.Type = "Steps";                
                currentMetricSteps.ManualMeasurement = false;

                currentMetricSwim.MeasureDateTime = dtDay;
                currentMetricSwim.MeasureValue1 = dMilesSW;
                currentMetricSwim.Type = "Swim";                
                currentMetricSwim.ManualMeasurement = false;

                currentMetricWater.MeasureDateTime = dtDay;
                currentMetricWater.MeasureValue1 = dWater;
                currentMetricWater.Type = "Hydration";                
                currentMetricWater.ManualMeasurement = false;

                currentMetricYoga.MeasureDateTime = dtDay;
                currentMetricYoga.MeasureValue1 = dMinsYO;
                currentMetricYoga.Type = "Yoga";                
                currentMetricYoga.ManualMeasurement = false;

                // All nine lists grow together, so index i in each list is the same day.
                lstCalories.Add(currentMetricCalories);
                lstCycle.Add(currentMetricCycle);
                lstExercise.Add(currentMetricExercise);
                lstMindfulness.Add(currentMetricMindfulness);
                lstRun.Add(currentMetricRun);
                lstSteps.Add(currentMetricSteps);
                lstSwim.Add(currentMetricSwim);
                lstWater.Add(currentMetricWater);
                lstYoga.Add(currentMetricYoga);
                // This runs once today is added. Since it reads the last entry of each list, today
                // sets today's totals, but only for values above zero; an earlier day never does.
                if (dtDay.Date == dtNow.Date)
                {
                    SetTodaysDataFromArrays();
                }

                if (gotsomedata)
                {
                    // The lists are never cleared between passes, so each call passes every day
                    // fetched so far in this run, along with the sync date the run started from.
                    List<List<WearablesMetricsForDay>> lstWearablesToProcess = new List<List<WearablesMetricsForDay>>();
                    lstWearablesToProcess.Add(lstSteps);
                    lstWearablesToProcess.Add(lstRun);
                    lstWearablesToProcess.Add(lstSwim);
                    lstWearablesToProcess.Add(lstCycle);
                    lstWearablesToProcess.Add(lstExercise);
                    lstWearablesToProcess.Add(lstWater);
                    lstWearablesToProcess.Add(lstCalories);
                    lstWearablesToProcess.Add(lstMindfulness);
                    lstWearablesToProcess.Add(lstYoga);

                    UserProfileService.StoreWearablesData(lstWearablesToProcess, dtLastSync, null, false);
                }
                
                dtNow = DateTime.SpecifyKind(dtNow, DateTimeKind.Local);
                // The sync date is written on every pass as the day just fetched (now, once today
                // is fetched), even when a pass recorded nothing. So an interrupted run starts
                // again from the last day it fetched.
                FileAccess.SetLastSyncedFitbitDate(dtDay.Date == dtNow.Date ? dtNow : dtDay);
                bReturn = true;
            }

            // Runs only after the loop finishes; the early returns inside the loop skip it.
            LaunchUpdateEvent();
            return bReturn;
        }

        /// <summary>
        /// Copies the newest entry of each metric list into the App's today totals. A zero or empty
        /// value leaves the earlier App value in place, so a later sync can raise but never reset a
        /// total through this method.
        /// </summary>
        private static void SetTodaysDataFromArrays()
        {
            int iCount = 0;
            decimal dMetric = 0;

            iCount = lstSteps.Count;
            if (iCount > 0)
            {
                // The last entry is the newest day because passes add days in ascending order.
                dMetric = lstSteps[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysSteps = dMetric;
                }
            }

            iCount = lstExercise.Count;
            if (iCount > 0)
            {
                dMetric = lstExercise[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysExerciseMins = dMetric;
                }
            }

            iCount = lstCalories.Count;
            if (iCount > 0)
            {
                dMetric = lstCalories[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysCaloriesKCal = dMetric;
                }
            }

            iCount = lstWater.Count;
            if (iCount > 0)
            {
                dMetric = lstWater[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysWaterMl = dMetric;
                }
            }

            iCount = lstMindfulness.Count;
            if (iCount > 0)
            {
                dMetric = lstMindfulness[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysMindfulnessMins = dMetric;
                }
            }

            iCount = lstRun.Count;
            if (iCount > 0)
            {
                dMetric = lstRun[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysRunMiles = dMetric;
                }
            }

            iCount = lstSwim.Count;
            if (iCount > 0)
            {
                dMetric = lstSwim[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysSwimMiles = dMetric;
                }
            }

            iCount = lstCycle.Count;
            if (iCount > 0)
            {
                dMetric = lstCycle[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysCycleMiles = dMetric;
                }
            }

            iCount = lstYoga.Count;
            if (iCount > 0)
            {
                dMetric = lstYoga[iCount - 1].MeasureValue1;
                if (dMetric > 0)
                {
                    App.TodaysYogaMins = dMetric;
                }
            }
        }

        /// <summary>
        /// Gives the day's logged calories from the food log summary, or −1 when the request fails
        /// without a successful refresh. A refresh followed by a retry gives the retried call's
        /// value.
        /// </summary>
        private static decimal GetFoodLogs(DateTime dtDay)
        {
            decimal dCalories = 0;

            // Food log for one day, with the same date format and Bearer token as the activities
            // request.
            HttpWebRequest fbRequest = (HttpWebRequest)WebRequest.Create(App.FitbitAPIBase + "/1/user/" + App.FitbitUserId + "/foods/log/date/" + dtDay.ToString("yyyy-MM-dd") + ".json");
            fbRequest.Method = "GET";
            fbRequest.Headers["Authorization"] = "Bearer " + App.FitbitToken;
            fbRequest.Accept = "application/json";

            HttpWebResponse fbResponse = null;
            string resContent = "";

            try
            {
                fbResponse = (HttpWebResponse)fbRequest.GetResponse();
            }
            catch (WebException e)
            {
                // An error response needs a JSON errors body. With no response (no network, a DNS
                // failure or a timeout) or any error but a refreshed token, the day gives -1, not
                // 0 calories, and the sync stops.
                if (e.Response == null)
                {
                    return -1;
                }
                using (var stream = new StreamReader(((HttpWebResponse)e.Response).GetResponseStream()))
                {
                    // refresh token
                    string strFitbitError = GetFitbitError(stream.ReadToEnd());

                    // Only a successful refresh is retried.
                    if (strFitbitError == "expired_token" && RefreshToken())
                    {
                        // The retried call gives the day's calories.
                        return GetFoodLogs(dtDay);
                    }
                }
                return -1;
            }

            if (fbResponse != null)
            {
                StreamReader reader = new StreamReader(fbResponse.GetResponseStream());
                resContent = reader.ReadToEnd();

                fbResponse.Close();
                reader.Close();

                // Reads only the summary calories, so the result is 0 when the log holds no food.
                FitbitFoodLogsDaily res = JsonConvert.DeserializeObject<FitbitFoodLogsDaily>(resContent);
                dCalories = res.summary.calories;
            }

            return dCalories;
        }

        /// <summary>
        /// Gives the day's water total from the water log summary, with the same −1 and retry rules
        /// as GetFoodLogs.
        /// </summary>
        private static decimal GetWater(DateTime dtDay)
        {
            decimal dWater = 0;

            HttpWebRequest fbRequest = (HttpWebRequest)WebRequest.Create(App.FitbitAPIBase + "/1/user/" + App.FitbitUserId + "/foods/log/water/date/" + dtDay.ToString("yyyy-MM-dd") + ".json");
            fbRequest.Method = "GET";
            fbRequest.Headers["Authorization"] = "Bearer " + App.FitbitToken;
            fbRequest.Accept = "application/json";

            HttpWebResponse fbResponse = null;
            string resContent = "";

            try
            {
                fbResponse = (HttpWebResponse)fbRequest.GetResponse();
            }
            catch (WebException e)
            {
                // As with the food logs, a failed request gives -1.
                if (e.Response == null)
                {
                    return -1;
                }
                using (var stream = new StreamReader(((HttpWebResponse)e.Response).GetResponseStream()))
                {
                    // refresh token
                    string strFitbitError = GetFitbitError(stream.ReadToEnd());

                    if (strFitbitError == "expired_token" && RefreshToken())
                    {
                        // As with the food logs, the retried call gives the day's water.
                        return GetWater(dtDay);
                    }
                }
                return -1;
            }

            if (fbResponse != null)
            {

                StreamReader reader = new StreamReader(fbResponse.GetResponseStream());
                resContent = reader.ReadToEnd();

                fbResponse.Close();
                reader.Close();

                // Only the summary total is used, not the individual water entries.
                FitbitWaterLogDaily res = JsonConvert.DeserializeObject<FitbitWaterLogDaily>(resContent);
                dWater = res.summary.water;
            }

            return dWater;
        }

        /// <summary>
        /// Exchanges an authorization code for tokens and, on success, stores them and runs a full
        /// sync at once. The result is true whenever tokens were stored, even if that sync fails.
        /// An error response is parsed and then ends as false, because no bytes were returned.
        /// </summary>
        public static bool RequestTokens(string FitbitCode, string strDevice)
        {
            bool bReturn = false;

            string strResponse = "";
            byte[] returnedBytes = null;

            using (var client = new WebClient())
            {
                NameValueCollection values = new NameValueCollection();
                if (iOSDevice)
                {
                    values["grant_type"] = "authorization_code";
                    values["client_id"] = CLIENT_ID_IOS;
                    values["redirect_uri"] = REDIRECT_IOS;
                    values["code"] = FitbitCode;
                    // Client credentials go in a Basic header as base64 of "id:secret", and the
                    // code and redirect go in the form body.
                    client.Headers["Authorization"] = "Basic " + Base64Encode(CLIENT_ID_IOS + ":" + SECRET_IOS);
                }
                else
                {
                    values["grant_type"] = "authorization_code";
                    values["client_id"] = CLIENT_ID_ANDROID;
                    values["redirect_uri"] = REDIRECT_ANDROID;
                    values["code"] = FitbitCode;
                    client.Headers["Authorization"] = "Basic " + Base64Encode(CLIENT_ID_ANDROID + ":" + SECRET_ANDROID);
                }

                try
                {
                    // UploadValues sends the values form-encoded in a POST and returns the raw
                    // response body.
                    returnedBytes = client.UploadValues(App.FitbitAPIBase + "/oauth2/token", "POST", values);
                }
                catch(WebException e)
                {
                    if (e.Response == null)
                    {
                        return false;
                    }
                    using (var stream = new StreamReader(((HttpWebResponse)e.Response).GetResponseStream()))
                    {
                        GetFitbitError(stream.ReadToEnd());                       
                        
                    }
                }
            }

            if (returnedBytes != null)
            {
                // The body is decoded as ASCII before being parsed into the token fields.
                strResponse = Encoding.ASCII.GetString(returnedBytes);
                if (strResponse.Length >= 1)
                {
                    FitbitResponse response = JsonConvert.DeserializeObject<FitbitResponse>(strResponse);
                    App.FitbitToken = response.access_token;
                    App.FitbitUserId = response.user_id;
                    App.FitbitRefreshToken = response.refresh_token;

                    FileAccess.WriteFitbitAuth();
                    bReturn = true;
                    // The sync uses the App token and user id set just above, and its result is
                    // not used.
                    GetFitbitData();
                }

            }

            return bReturn;
        }

        /// <summary>
        /// Trades the stored refresh token for a new token pair. It succeeds only when both new
        /// tokens are non-empty, and then App's token, refresh token and user id are replaced and
        /// written to file. GetFitbitData, GetFoodLogs, GetWater and UnlinkAccount call it on
        /// expired_token.
        /// </summary>
        public static bool RefreshToken()
        {
            bool bReturn = false;

            string strResponse = "";
            byte[] returnedBytes = null;

            using (var client = new WebClient())
            {
                NameValueCollection values = new NameValueCollection();
                // A refresh sends only the grant type and the current refresh token. Both tokens
                // are replaced on success, so only the newly written refresh token is sent on the
                // next refresh.
                values["grant_type"] = "refresh_token";
                values["refresh_token"] = App.FitbitRefreshToken;
                if (iOSDevice)
                {
                    client.Headers["Authorization"] = "Basic " + Base64Encode(CLIENT_ID_IOS + ":" + SECRET_IOS);
                }
                else
                {
                    client.Headers["Authorization"] = "Basic " + Base64Encode(CLIENT_ID_ANDROID + ":" + SECRET_ANDROID);
                }

                try
                {
                    returnedBytes = client.UploadValues(App.FitbitAPIBase + "/oauth2/token", "POST", values);
                }
                catch (WebException e)
                {
                    if (e.Response == null)
                    {
                        return false;
                    }
                    using (var stream = new StreamReader(((HttpWebResponse)e.Response).GetResponseStream()))
                    {
                        GetFitbitError(stream.ReadToEnd());
                    }
                }
            }

            // An error response leaves returnedBytes null, so the result stays false and the
            // stored tokens are kept.
            if (returnedBytes != null)
            {
                FitbitResponse response = new FitbitResponse();

                strResponse = Encoding.ASCII.GetString(returnedBytes);
                if (strResponse.Length >= 1)
                {
                    response = JsonConvert.DeserializeObject<FitbitResponse>(strResponse);

                    if (response.access_token.Length > 0 && response.refresh_token.Length > 0)
                    {
                        App.FitbitToken = response.access_token;
                        App.FitbitRefreshToken = response.refresh_token;
                        App.FitbitUserId = response.user_id;

                        bReturn = true;
                        FileAccess.WriteFitbitAuth();
                    }
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Revokes the current access token and, on success, clears the token, user id and refresh
        /// token in App and on file. Any exception not handled inside ends up traced and gives
        /// false.
        /// </summary>
        public static bool UnlinkAccount()
        {
            bool bReturn = false;

            try
            {

                byte[] returnedBytes = null;

                using (var client = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    // Only the access token is sent for revocation.
                    values["token"] = App.FitbitToken;
                    if (iOSDevice)
                    {
                        client.Headers["Authorization"] = "Basic " + Base64Encode(CLIENT_ID_IOS + ":" + SECRET_IOS);
                    }
                    else
                    {
                        client.Headers["Authorization"] = "Basic " + Base64Encode(CLIENT_ID_ANDROID + ":" + SECRET_ANDROID);
                    }

                    try
                    {
                        returnedBytes = client.UploadValues(App.FitbitAPIBase + "/oauth2/revoke", "POST", values);
                    }
                    catch (WebException e)
                    {
                        using (var stream = new StreamReader(((HttpWebResponse)e.Response).GetResponseStream()))
                        {
                            string strFitbitError = GetFitbitError(stream.ReadToEnd());

                            // refresh token
                            if (strFitbitError == "expired_token" && RefreshToken())
                            {
                                // After a refresh the unlink runs again, and its result is this
                                // call's result.
                                return UnlinkAccount();
                            }
                            else
                            {
                                return false;
                            }
   
                        }
                    }
                }

                // Any returned body counts as a successful revoke; its content is not read.
                if (returnedBytes != null)
                {
                    bReturn = true;
                    App.FitbitToken = "";
                    App.FitbitUserId = "";
                    App.FitbitRefreshToken = "";
                    FileAccess.WriteFitbitAuth();
                }
            }
            catch (Exception e)
            {
                Trace.TraceError("Error unlinking account {0}", e);
            }

            return bReturn;
           
        }

        /// <summary>
        /// Base64 of the UTF-8 bytes, for example "ab:cd" becomes "YWI6Y2Q=". The result is typed
        /// object, and the string concatenations that use it take its string form.
        /// </summary>
        private static object Base64Encode(string stringData)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(stringData));
        }

        /// <summary>
        /// Gives the first error's errorType from an error body. For
        /// {"errors":[{"errorType":"expired_token"}]} it returns "expired_token", the only value
        /// the callers act on.
        /// </summary>
        private static string GetFitbitError(string JsonResponse)
        {
            JObject obj = (JObject)JsonConvert.DeserializeObject(JsonResponse);
            return obj["errors"][0]["errorType"].Value<string>();
        }

        /// <summary>
        /// True only when a Fitbit user id is stored and the current platform's selected wearable
        /// setting is "fitbit".
        /// </summary>
        public static bool HasUserGotAccount()
        {
            if (App.FitbitUserId.Length > 0)
            {
                if (iOSDevice)
                {
                    if (FileAccess.GetAppleSelectedWearable() == "fitbit")
                        return true;
                }
                else
                {
                    if (FileAccess.GetAndroidSelectedWearable() == "fitbit")
                        return true;
                }                
            }

            return false;
        }

        /// <summary>
        /// True when any entry has a positive first measure; an empty list, or one with only zeros,
        /// gives false.
        /// </summary>
        private static bool HasData(List<WearablesMetricsForDay> coll)
        {
            bool bHasData = false;

            if (coll.Count > 0)
            {
                for (int i = 0; i < coll.Count; i++)
                {
                    if (coll[i].MeasureValue1 > 0)
                    {
                        bHasData = true;
                        break;
                    }  
                }
            }

            return bHasData;
        }

        /// <summary>
        /// Raises FitbitDataReady with a null sender when one of the lists it checks holds a
        /// positive value, and reports whether the event was raised. With no subscribers nothing is
        /// called, but it still returns true.
        /// </summary>
        public static bool LaunchUpdateEvent()
        {
            if (HasData(lstCalories) || HasData(lstCycle) || HasData(lstExercise) || HasData(lstMindfulness) || HasData(lstRun) || HasData(lstSteps) || HasData(lstSwim) || HasData(lstWater))
            {
                FitbitDataReady?.Invoke(null, new EventArgs());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raised by LaunchUpdateEvent after a sync that found positive values.
        /// </summary>
        public static event EventHandler FitbitDataReady;
    }
}
