using System;
using System.IO;
using DradaNia;
using XHelpers;
using Xunit;

namespace ProofsAndAlgorithms.Tests.DradaNia
{
    public class ConfigurationTests
    {
        [Fact]
        public void SampleConfigurationLoadsAndABrokenOneIsRefused()
        {
            var configuration = new AppConfiguration();
            configuration.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DradaNia.xml"));
            Assert.Equal("(local)", configuration.ServerName);
            Assert.Equal("DradaNia", configuration.DatabaseName);
            Assert.True(configuration.SystemAuthentication);
            Assert.False(configuration.AlwaysShowDialog);

            string broken = Path.Combine(Path.GetTempPath(), "pa-dradania-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(broken, "<DradaNia xmlns='urn:dradania:configuration'><Connection ServerName='s' SystemAuthentication='true'/></DradaNia>");
            try
            {
                var e = Assert.Throws<XXmlConfigurationException>(() => new AppConfiguration().Load(broken));
                Assert.Contains("DatabaseName", e.Message);
            }
            finally
            {
                File.Delete(broken);
            }
        }
    }

    [Collection("user.config")]
    public class SettingsTests
    {
        [Fact]
        public void SettingsGiveDefaultsSaveAndReload()
        {
            var defaults = new AppSettings(true);
            Assert.False(defaults.StartMaximized);
            Assert.True(defaults.UseBeeperAccompaniment);
            Assert.False(defaults.UseFluctuationEffect);
            Assert.True(new AppSettings(true).Equals(AppSettings.Default));

            var settings = new AppSettings();
            try
            {
                settings.StartMaximized = true;
                settings.UseBeeperAccompaniment = false;
                settings.Save();

                var reloaded = new AppSettings();
                Assert.Null(reloaded.InitializationException);
                Assert.True(reloaded.StartMaximized);
                Assert.False(reloaded.UseBeeperAccompaniment);
                Assert.False(reloaded.IsDefault);
            }
            finally
            {
                settings.Reset();
            }
            Assert.True(new AppSettings().IsDefault);
        }
    }
}
