using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using Android.Host;
using Android.Widget;
using BelveDex.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelveDex.Tests
{
    /// <summary>
    /// Runs once before any test: en-GB culture, a fresh HOME (the app's data folder), and the
    /// stand-in server on a free loopback port with BELVEDEX_SERVER pointing at it, all set before
    /// anything touches BelveDex.App (its settings are read when the type is first used).
    /// </summary>
    public static class TestSetup
    {
        public static StandInServer Server { get; private set; }
        public static string Home { get; private set; }

        [ModuleInitializer]
        public static void Init()
        {
            var culture = new CultureInfo("en-GB");
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = culture;

            Home = Path.Combine(Path.GetTempPath(), "belvedex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);

            Environment.SetEnvironmentVariable("BELVEDEX_STORAGE", "UseDevelopmentStorage=true");
            Server = StandInServer.Start(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            Environment.SetEnvironmentVariable("BELVEDEX_SERVER", Server.BaseUrl);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Server.Dispose();
            m_AppAtLaunch = typeof(App).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        }

        static Dictionary<FieldInfo, object> m_AppAtLaunch;

        /// <summary>
        /// Starts the app from its launcher on the phone's host, signed in through the stand-in
        /// server's sign-in page as the member.
        /// </summary>
        public static PhoneHost SignIn(string strEmail = "ann@example.com")
        {
            Server.SignIn(strEmail);
            var phone = PhoneHost.Start(typeof(BelveDex.Droid.MainActivity).Assembly);
            Assert.True(phone.WaitIdle(), phone.Screen());
            return phone;
        }

        public static string TextOf(PhoneHost phone, string strId) => ((TextView)phone.Find(strId)).Text;

        /// <summary>The goal and challenge screens' alert: its message, answered with OK.</summary>
        public static void AssertAlert(PhoneHost phone, string strMessage)
        {
            Assert.Equal("Create goal", phone.Dialog?.Title);
            Assert.Equal(strMessage, phone.Dialog.Message);
            Assert.True(phone.AnswerDialog("OK"));
        }

        /// <summary>
        /// A fresh start for a test: the server's seeded state, no app data file, and App's static
        /// state as at launch.
        /// </summary>
        public static void FreshStart()
        {
            Server.Reset();
            string strData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), ".belvedex");
            if (Directory.Exists(strData))
            {
                Directory.Delete(strData, true);
            }
            foreach (var field in m_AppAtLaunch)
            {
                field.Key.SetValue(null, field.Value);
            }
        }
    }
}
