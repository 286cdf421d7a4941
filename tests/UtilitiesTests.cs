/*
 * Tests the ApplicationData and ConfigAppDomain helpers. InitAppDomain records the language,
 * product, sub-folder, help address and display name as app-domain-wide settings, and the path
 * helpers build locations under the user's roaming AppData folder from them. Further tests cover
 * file-exists handling, XML round trips, file operations, the write probe and Revit library path
 * names. Because the settings are shared across the app domain, the assembly attribute turns off
 * parallel test runs, and each test sets up its own product.
 */
using System;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using FennoVex.Utilities.AppDomainUtils;
using Xunit;
using static FennoVex.Utilities.AppDomainUtils.ApplicationData;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FennoVex.Tests
{
    public class UtilitiesTests
    {
        private static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        // Each test gives its own product folder name, so no two tests share files.
        private static string Init(string product)
        {
            // The product folder is deleted first, so files left by an earlier run cannot change
            // the results.
            string folder = Path.Combine(AppData, product);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            ConfigAppDomain.InitAppDomain("en", product, "Sub", "https://help.example/" + product, product + " tool");
            // The returned path, AppData, then product, then Sub, is what
            // GetApplicationDataAndToolFolder is expected to give.
            return Path.Combine(folder, "Sub");
        }

        [Fact]
        public void AppDataPathsFollowTheAppDomainProduct()
        {
            string folder = Init("FvPaths");
            string file = GetFileName(@"Logs\x.xml", false);
            // The write succeeds only if GetFileName has already created the Logs folder under the
            // tool folder.
            File.WriteAllText(file, "x");
            Assert.True(File.Exists(Path.Combine(folder, "Logs", "x.xml")));
            Assert.Equal(folder, GetApplicationDataAndToolFolder());
            Assert.Equal(Path.Combine(AppData, "FvPaths"), GetApplicationData());
            Assert.Equal("FvPaths", GetToolNameFolderName());
            Assert.True(Directory.Exists(GetFolderInApplicationDataAndToolFolder("Data")));
            Assert.True(Directory.Exists(GetApplicationDataAndToolFolder("Tool2", true)));
            // GetFileNameInToolsFolder puts the file at product level, one folder above Sub.
            File.WriteAllText(GetFileNameInToolsFolder("t.txt", false), "t");
            Assert.True(File.Exists(Path.Combine(AppData, "FvPaths", "t.txt")));
        }

        [Fact]
        public void GetFileNameHandlesAnExistingFileByItsAction()
        {
            Init("FvExists");
            string path = GetFileName("a.txt", FileExistsAction.None);
            File.WriteAllText(path, "old");

            // With None, an existing file is kept and its own path is returned.
            Assert.Equal(path, GetFileName("a.txt", FileExistsAction.None));
            Assert.True(File.Exists(path));

            string indexed = GetFileName("a.txt", FileExistsAction.AddIndex);
            Assert.EndsWith("a1.txt", indexed);
            File.WriteAllText(indexed, "1");
            // Once a1.txt exists, AddIndex moves on to a2.txt, so the index skips names that are
            // taken.
            Assert.EndsWith("a2.txt", GetFileName("a.txt", FileExistsAction.AddIndex));

            // With a.txt present, DeleteOrAddIndex deletes it and returns the plain name instead
            // of indexing.
            Assert.Equal(path, GetFileName("a.txt", FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "old");
            Assert.Equal(path, GetFileName("a.txt", FileExistsAction.Delete));
            Assert.False(File.Exists(path));
        }

        public class Sample
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void XmlIsWrittenToAndReadFromApplicationData()
        {
            string folder = Init("FvXml");
            // A missing file gives null rather than an exception.
            Assert.Null(DeserializeXml(typeof(Sample), "s.xml"));

            SerializeXml(new Sample { Name = "n", Count = 3 }, "s.xml");
            Assert.True(File.Exists(Path.Combine(folder, "s.xml")));
            var read = (Sample)DeserializeXml(typeof(Sample), "s.xml", true);
            Assert.Equal(("n", 3), (read.Name, read.Count));

            SerializeXml(new Sample { Name = "m" }, "o.xml", "FvXml", "Other");
            // Write and read must use the same product and sub-folder arguments for the read to
            // find o.xml.
            Assert.Equal("m", ((Sample)DeserializeXml(typeof(Sample), "o.xml", "FvXml", "Other")).Name);

            string full = Path.Combine(folder, "full.xml");
            SerializeXmlWithPath(new Sample { Count = 7 }, full);
            Assert.Equal(7, ((Sample)DeserializeXmlFromPath(typeof(Sample), full, true)).Count);
            // Reading the file as an unrelated type gives null instead of throwing.
            Assert.Null(DeserializeXmlFromPath(typeof(UtilitiesTests), full, true));
        }

        [Fact]
        public void FilesAreRenamedCopiedAndDeletedInApplicationData()
        {
            string folder = Init("FvFiles");
            File.WriteAllText(GetFileName("old.txt", false), "content");
            RenameFile("old.txt", "new.txt");
            Assert.False(File.Exists(Path.Combine(folder, "old.txt")));
            Assert.Equal("content", File.ReadAllText(Path.Combine(folder, "new.txt")));

            string copy = CopyFile2IsolatedStorage(Path.Combine(folder, "new.txt"), "copy.txt");
            Assert.Equal("content", File.ReadAllText(copy));
            // A missing source file gives an empty string instead of a path.
            Assert.Equal(string.Empty, CopyFile2IsolatedStorage(Path.Combine(folder, "missing.txt"), "copy2.txt"));

            DeleteFile("new.txt");
            DeleteFileByFullPath(copy);
            // DeleteFile takes a name relative to the tool folder, DeleteFileByFullPath a full
            // path; the folder must end up empty.
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void WritePermissionProbeLeavesNoFile()
        {
            string folder = Init("FvProbe");
            Directory.CreateDirectory(folder);
            // The probe writes and removes its own test file, so the folder is empty afterwards.
            Assert.True(CheckWritePermissionsInApplicationDataFolder(folder));
            Assert.Empty(Directory.GetFiles(folder));
            // A folder that does not exist still reports true.
            Assert.True(CheckWritePermissionsInApplicationDataFolder(Path.Combine(folder, "missing")));
            Assert.True(CheckWritePermissionsInApplicationDataFolder());
        }

        [Fact]
        public void LibraryPathsReplaceEarlierNamesAndAreRemoved()
        {
            var app = new UIControlledApplication();
            app.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string>
            {
                { "T4R Pipes", "/old" }, { "Other", "/other" }
            });

            // The name "Pipes" is stored as "T4B Pipes", and the older "T4R Pipes" entry is
            // dropped.
            SetLibraryPaths(app, "Pipes", "/new");
            var paths = app.ControlledApplication.GetLibraryPaths();
            Assert.Equal("/new", paths["T4B Pipes"]);
            Assert.False(paths.ContainsKey("T4R Pipes"));

            RemoveLibraryPath(app, "Pipes", "/new");
            // Removal takes the plain name and path and leaves unrelated entries alone.
            Assert.Equal(new[] { "Other" }, app.ControlledApplication.GetLibraryPaths().Keys);
        }

        [Fact]
        public void AppDomainSettingsAreSharedAndHaveDefaults()
        {
            Init("FvSettings");
            Assert.Equal("FvSettings tool", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("https://help.example/FvSettings", ConfigAppDomain.GetHelpUrl());
            // The product name is stored in app-domain data, where any code in the same domain can
            // read it.
            Assert.Equal("FvSettings", AppDomain.CurrentDomain.GetData("ApplicationData_ProductB66"));

            ConfigAppDomain.SetActiveFunction("Insert");
            // A second InitAppDomain call resets the active function to empty.
            ConfigAppDomain.InitAppDomain("en", "FvSettings", "Sub", "");
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());

            Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());
            ConfigAppDomain.SetComponentName("Pipes");
            Assert.Equal("Pipes", ConfigAppDomain.GetComponentName());
            ConfigAppDomain.SetDesiredLanguage(" ");
            // A blank desired language yields "en", not the "fi" passed in.
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("fi"));
        }

        [Fact]
        public void HelpAddressIsStoredUnderTheComponentsAppGuid()
        {
            var component = new Component();
            Assert.Equal(string.Empty, ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "G-1" });
            Assert.Equal(string.Empty, ConfigAppDomain.GetHelpAdress(component));
            // The help address is looked up under the component's AppGuid followed by "HelpUrl";
            // before that value is set, the result stays empty.
            ConfigAppDomain.SetValue("G-1HelpUrl", "https://help.example/g1");
            Assert.Equal("https://help.example/g1", ConfigAppDomain.GetHelpAdress(component));
        }
    }
}
