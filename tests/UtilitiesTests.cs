/*
 * Tests the ConfigAppDomain settings store, the ApplicationData file and library path helpers, and
 * the HSL conversion in ColorRGB. ConfigAppDomain values are static and shared with the framing
 * tests, so the assembly attribute below disables parallel test execution across the whole
 * assembly, and tests reset the values they change. ApplicationDataTests points the product
 * setting at a folder with a unique name for each instance and deletes that folder in Dispose, so
 * file tests never see each other's files.
 */
using System;
using System.Drawing;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using BelneRio.Utilities.AppDomainUtils;
using BelneRio.Utilities.ColorUtilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelneRio.Tests
{
    public class ConfigAppDomainTests
    {
        [Fact]
        public void InitAppDomainStoresTheSettingsThatTheSubProductRulesRead()
        {
            // The arguments are the language, product, sub-product and help address. The language
            // is stored under the key read back here, the product becomes the tool folder name,
            // and the sub-product "CLT" makes IsWoodFramingClt true.
            ConfigAppDomain.InitAppDomain("de", "Product", "CLT", "http://help.invalid/");
            Assert.Equal("de", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH59.LocalizationLanguage", ""));
            Assert.Equal("Product", ApplicationData.GetToolNameFolderName());
            Assert.Equal("http://help.invalid/", ConfigAppDomain.GetHelpUrl());
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());

            // With "DOCUMENTATION" IsWoodFramingClt is false, but the combined check is true.
            ConfigAppDomain.InitAppDomain("de", "Product", "DOCUMENTATION", "");
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            // Puts the sub-product back to "Tools" so later tests do not read "DOCUMENTATION".
            ConfigAppDomain.SetValue("ApplicationData_SubProductH59", "Tools");
        }

        [Fact]
        public void BlankLanguageIsStoredAsEnglish()
        {
            // A whitespace language is stored as "en", so the fallback "xx" is not returned.
            ConfigAppDomain.SetDesiredLanguage("  ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        }

        [Fact]
        public void HelpAddressIsFoundUnderTheAppGuid()
        {
            // The help address is stored under the app guid followed by "HelpUrl"; a component
            // without an AppGuid parameter gets an empty string.
            ConfigAppDomain.SetValue("guid-1HelpUrl", "http://help.invalid/guid-1");
            var component = new Component();
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new ComponentParameter { Key = "AppGuid", Value = "guid-1" });
            Assert.Equal("http://help.invalid/guid-1", ConfigAppDomain.GetHelpAdress(component));
        }
    }

    public class ApplicationDataTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own product folder
        /// under the roaming application data folder.
        /// </summary>
        private readonly string _product = "BelneRioTest-" + Guid.NewGuid().ToString("N");

        public ApplicationDataTests()
        {
            // These two settings decide the folder, so every path in these tests resolves to
            // product and then "Tools".
            ConfigAppDomain.SetValue("ApplicationData_ProductH59", _product);
            ConfigAppDomain.SetValue("ApplicationData_SubProductH59", "Tools");
        }

        public void Dispose()
        {
            // The delete is recursive, so nested folders such as "sub" are removed as well.
            if (Directory.Exists(ApplicationData.GetApplicationData()))
                Directory.Delete(ApplicationData.GetApplicationData(), true);
        }

        /// <summary>
        /// Public settable properties and a parameterless constructor let XmlSerializer round-trip
        /// this class.
        /// </summary>
        public class Settings
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void FileNameLiesInTheProductAndSubProductFolder()
        {
            // With false the call only builds the path, creating the folder on the way; separators
            // are normalised before comparing.
            var path = ApplicationData.GetFileName("a.xml", false);
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _product, "Tools", "a.xml"), path.Replace('\\', '/'));
            Assert.True(Directory.Exists(Path.GetDirectoryName(path)));

            // A subfolder in the name is created under the given folder.
            var inFolder = ApplicationData.GetFileNameInFolder("sub\\b.xml", Path.GetDirectoryName(path), ApplicationData.FileExistsAction.None);
            Assert.True(Directory.Exists(Path.GetDirectoryName(inFolder.Replace('\\', '/'))));
        }

        [Fact]
        public void ExistingFileIsDeletedOrGivenAnIndex()
        {
            // With the file present, None returns the same path, and AddIndex counts up: "a1.xml"
            // first, then "a2.xml" once "a1.xml" exists. DeleteOrAddIndex deletes the file and
            // returns the original path, and passing true also deletes it.
            var path = ApplicationData.GetFileName("a.xml", false);
            File.WriteAllText(path, "x");
            Assert.Equal(path, ApplicationData.GetFileName("a.xml", ApplicationData.FileExistsAction.None));
            var indexed = ApplicationData.GetFileName("a.xml", ApplicationData.FileExistsAction.AddIndex);
            Assert.Equal("a1.xml", Path.GetFileName(indexed));
            File.WriteAllText(indexed, "x");
            Assert.Equal("a2.xml", Path.GetFileName(ApplicationData.GetFileName("a.xml", ApplicationData.FileExistsAction.AddIndex)));
            Assert.Equal(path, ApplicationData.GetFileName("a.xml", ApplicationData.FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));
            File.WriteAllText(path, "x");
            ApplicationData.GetFileName("a.xml", true);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void SerializedObjectReadsBackAndAMissingFileGivesNull()
        {
            // Reading back gives the same values, and a file that does not exist gives null rather
            // than an exception.
            ApplicationData.SerializeXml(new Settings { Name = "walls", Count = 3 }, "settings.xml");
            var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");
            Assert.Equal("walls", read.Name);
            Assert.Equal(3, read.Count);
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
        }

        [Fact]
        public void UnreadableFileGivesNullOnlyWhenAsked()
        {
            // "<Other/>" does not match the Settings root element; with the last argument true
            // both readers return null, and without it the read throws.
            File.WriteAllText(ApplicationData.GetFilePath("bad.xml"), "<Other/>");
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "bad.xml", true));
            Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(Settings), ApplicationData.GetFilePath("bad.xml"), true));
            Assert.ThrowsAny<Exception>(() => ApplicationData.DeserializeXml(typeof(Settings), "bad.xml"));
        }

        [Fact]
        public void SavingWithPreservedDatesKeepsTheFileDates()
        {
            // SerializeXmlWithPreservedDates rewrites the contents but restores the last write
            // time that was set before.
            var path = ApplicationData.GetFilePath("dated.xml");
            ApplicationData.SerializeXmlWithPath(new Settings { Count = 1 }, path);
            var written = new DateTime(2020, 1, 2, 3, 4, 5);
            File.SetLastWriteTime(path, written);

            ApplicationData.SerializeXmlWithPreservedDates(new Settings { Count = 2 }, path);

            Assert.Equal(written, File.GetLastWriteTime(path));
            Assert.Equal(2, ((Settings)ApplicationData.DeserializeXmlFromPath(typeof(Settings), path)).Count);
        }

        [Fact]
        public void FilesAreRenamedCopiedAndTheFolderIsWritable()
        {
            // Renaming moves the content to the new name; copying returns the path of the copy, or
            // an empty string when the source is missing.
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
            File.WriteAllText(ApplicationData.GetFilePath("old.txt"), "content");
            ApplicationData.RenameFile("old.txt", "new.txt");
            Assert.False(File.Exists(ApplicationData.GetFilePath("old.txt")));
            Assert.Equal("content", File.ReadAllText(ApplicationData.GetFilePath("new.txt")));

            var copy = ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("new.txt"), "copy.txt");
            Assert.Equal("content", File.ReadAllText(copy));
            Assert.Equal("", ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("none.txt"), "copy2.txt"));
        }

        [Fact]
        public void LibraryPathReplacesOldEntriesUnderTheT4BName()
        {
            var application = new UIControlledApplication();
            // Two of the existing keys are the plain name and the "T4R" form of it, and "Other" is
            // unrelated.
            application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string>
            {
                ["Lib"] = "old", ["T4B Lib"] = "old", ["T4R Lib"] = "old", ["Other"] = "kept"
            });

            // All three forms of "Lib" are replaced by a single "T4B Lib" entry holding the new
            // path, so two entries remain; RemoveLibraryPath then removes that entry.
            ApplicationData.SetLibraryPaths(application, "Lib", "/new");

            var paths = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal(2, paths.Count);
            Assert.Equal("/new", paths["T4B Lib"]);
            Assert.Equal("kept", paths["Other"]);
            ApplicationData.RemoveLibraryPath(application, "Lib", "/new");
            Assert.False(application.ControlledApplication.GetLibraryPaths().ContainsKey("T4B Lib"));
        }
    }

    public class ColorRGBTests
    {
        [Fact]
        public void HslConvertsToRgbAndBack()
        {
            // Hue 0 with full saturation and half lightness is pure red with full alpha.
            Color red = ColorRGB.FromHSL(0, 1, 0.5);
            Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), red.ToArgb());

            // Alpha 0.5 of 255 is 127.5, which comes out as 128; H, S and L read back within two
            // decimal places.
            var color = ColorRGB.FromHSLA(2.0 / 3, 0.5, 0.25, 0.5);
            Assert.Equal(2.0 / 3, color.H, 2);
            Assert.Equal(0.5, color.S, 2);
            Assert.Equal(0.25, color.L, 2);
            Assert.Equal(128, color.A);

            // The explicit cast from System.Drawing.Color keeps all four bytes as A, R, G, B.
            var back = (ColorRGB)Color.FromArgb(10, 20, 30, 40);
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, new[] { back.A, back.R, back.G, back.B });
        }
    }
}
