using System;
using System.IO;

using Xunit;

namespace BelveDex.Tests
{
    public class FileAccessTests
    {
        [Fact]
        public void DashboardCountIsKeptInTheDataFile()
        {
            int iBefore = Services.FileAccess.GetDashboardViewCount();
            Services.FileAccess.SetDashboardViewCount();
            Assert.Equal(iBefore + 1, Services.FileAccess.GetDashboardViewCount());
            Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".belvedex", "settings.json")));
        }
    }
}
