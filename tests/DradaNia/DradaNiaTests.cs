using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Resources;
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

            AssertRefused("<Connection ServerName='s' SystemAuthentication='true'/>", "DatabaseName");
            // the reader understands only the text "true": "1" is refused by the schema, not read as false
            AssertRefused("<Connection ServerName='s' DatabaseName='d' SystemAuthentication='1'/>", "SystemAuthentication");
        }

        private static void AssertRefused(string connection, string expected)
        {
            string broken = Path.Combine(Path.GetTempPath(), "pa-dradania-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(broken, "<DradaNia xmlns='urn:dradania:configuration'>" + connection + "</DradaNia>");
            try
            {
                var e = Assert.Throws<XXmlConfigurationException>(() => new AppConfiguration().Load(broken));
                Assert.Contains(expected, e.Message);
            }
            finally
            {
                File.Delete(broken);
            }
        }
    }

    public class ResourceTests
    {
        // App.MergeDictionaries loads MainCode/... .xaml and CorrectionCause the /Images/ icon by relative URIs:
        // WPF looks them up in DradaNia.g.resources under the lower-case path (.baml for a page).
        // The paths are read from the built program's string literals, the names from its resources.
        [Fact]
        public void EveryResourcePathOfTheProgramIsInItsBuiltResources()
        {
            Assembly program = typeof(AppConfiguration).Assembly;
            var names = new HashSet<string>();
            using (var reader = new ResourceReader(program.GetManifestResourceStream("DradaNia.g.resources")))
            {
                IDictionaryEnumerator entry = reader.GetEnumerator();
                while (entry.MoveNext())
                    names.Add((string)entry.Key);
            }

            var paths = new List<string>();
            using (var pe = new PEReader(File.OpenRead(program.Location)))
            {
                MetadataReader metadata = pe.GetMetadataReader();
                for (var literal = metadata.GetNextHandle(default(UserStringHandle)); !literal.IsNil; literal = metadata.GetNextHandle(literal))
                {
                    string value = metadata.GetUserString(literal);
                    if (value.StartsWith("MainCode/") || value.StartsWith("/Images/"))
                        paths.Add(value);
                }
            }

            Assert.Equal(9, paths.Count); // seven dictionaries, the inactive fluctuation style, the counter icon
            foreach (string path in paths)
                Assert.Contains(path.TrimStart('/').ToLowerInvariant().Replace(".xaml", ".baml"), names);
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
