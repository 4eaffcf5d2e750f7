using System;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;
using ZensaZa.App;
using ZensaZa.App.Properties;
using ZensaZa.Stubs;

namespace ZensaZa.Tests
{
    /// <summary>
    /// The automatic update check against the version stand-in, on the port tests/App.config gives
    /// the program's client. Tests that set the program's settings (one Settings.Default for the
    /// process) share a collection, so they do not run at once.
    /// </summary>
    [Collection("Program settings")]
    public class UpdateCheckTests
    {
        private const string Port = "18731";

        /// <summary>
        /// Runs MainForm.AutoUpdateCheck with the check due today and returns the next check date.
        /// The check uses no part of the form, so the form is not built.
        /// </summary>
        private static DateTime RunDueCheck()
        {
            Settings.Default.NextUpdateDate = DateTime.Today;
            var form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);
            typeof(MainForm).GetMethod("AutoUpdateCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            return Settings.Default.NextUpdateDate;
        }

        [Fact]
        public void CurrentVersionIsCheckedAgainInAWeek()
        {
            var version = typeof(MainForm).Assembly.GetName().Version.ToString();
            VersionService.Start(new[] { "--version", version, "--version-port", Port });
            try
            {
                Assert.Equal(DateTime.Today.AddDays(7), RunDueCheck());
            }
            finally
            {
                VersionService.Stop();
            }
        }

        [Fact]
        public void UnreachableServiceIsAskedAgainTomorrow()
        {
            Assert.Equal(DateTime.Today.AddDays(1), RunDueCheck());
        }
    }
}
