using System;
using System.Collections.Generic;
using System.IO;
using Ac.Products;
using Ac.Gui.Controls;
using FennoVex.Utilities.SerializationUtils;
using FennoVex.Converters;
using FennoVex.Utilities.Properties;


namespace FennoVex.Utilities.AppDomainUtils
{
    /// <summary>
    /// Class for managing storage of user specified files in ApplicationData folder.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what the path-building methods do when the target file already exists; they
        /// consult it only when File.Exists is true for the first candidate path.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// Leaves the existing file in place and returns its path unchanged.
            /// </summary>
            None,
            /// <summary>
            /// Deletes the existing file and returns the same path, so the caller writes a fresh
            /// file there.
            /// </summary>
            Delete,
            /// <summary>
            /// Tries to delete the existing file; if File.Delete throws, for example because the
            /// file is in use, it falls back to a free indexed name as AddIndex does.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Keeps the existing file and returns the first free name with a number appended
            /// before the extension: with report.xml taken, report1.xml is tried, then report2.xml,
            /// and so on.
            /// </summary>
            AddIndex
        }
        /// <summary>
        /// Gets file name and throws exception if file name folder is not valid
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // true maps to Delete and false to None; the indexed actions are reachable only
            // through the enum overload.
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }
        /// <summary>
        /// Gets file name and throws exception if file name folder is not valid
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Same mapping as GetFileName: true deletes an existing file in the product folder,
            // false leaves it.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Returns &lt;roaming AppData&gt;\&lt;product&gt;\&lt;sub-product&gt; without creating it;
        /// each name is looked up in the AppDomain first and falls back to the resource string.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ProductB66 = Resources.ApplicationData_ProductB66;
            string SubProductB66 = Resources.ApplicationData_SubProductB66;

            string valueProductB66 = ConfigAppDomain.GetValue("ApplicationData_ProductB66", ProductB66);
            string valueSubProductB66 = ConfigAppDomain.GetValue("ApplicationData_SubProductB66", SubProductB66);
            // A value under the _HACK key, when set, takes precedence over both the sub-product
            // AppDomain value and the resource default.
            valueSubProductB66 = ConfigAppDomain.GetValue("ApplicationData_SubProductB66_HACK", valueSubProductB66);

            // Example: product P and sub-product S give P\S, which the next step places under the
            // AppData folder.
            string dirApplicationData = Path.Combine(valueProductB66, valueSubProductB66);

            dirApplicationData = Path.Combine(dirAppData, dirApplicationData);

            return dirApplicationData;
        }

        /// <summary>
        /// Appends folderName to the product/sub-product folder and, by default, creates it when it
        /// is missing.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist=true)
        {
            string f = GetApplicationDataAndToolFolder();
            f = Path.Combine(f, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(f))
            { InputOutputUtilities.CreateDirectory(f); }
            return f;
        }
        /// <summary>
        /// Uses toolName in place of the sub-product level, giving
        /// &lt;AppData&gt;\&lt;product&gt;\&lt;toolName&gt;; folder creation is opt-in here and off
        /// by default.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist= false)
        {
            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ProductB66 = Resources.ApplicationData_ProductB66;
            string valueProductB66 = ConfigAppDomain.GetValue("ApplicationData_ProductB66", ProductB66);

            string dirApplicationData = Path.Combine(valueProductB66, toolName);

            dirApplicationData = Path.Combine(dirAppData, dirApplicationData);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(dirApplicationData))
            { InputOutputUtilities.CreateDirectory(dirApplicationData); }

            return dirApplicationData;
        }
        /// <summary>
        /// Takes both folder levels from the caller and reads no AppDomain or resource value;
        /// nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns only the product level, &lt;AppData&gt;\&lt;product&gt;, with no sub-product
        /// folder and no folder creation.
        /// </summary>
        public static string GetApplicationData()
        {
            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ProductB66 = Resources.ApplicationData_ProductB66;
            string valueProductB66 = ConfigAppDomain.GetValue("ApplicationData_ProductB66", ProductB66);
            return Path.Combine(dirAppData, valueProductB66);
        }

        /// <summary>
        /// Gets file name and throws exception if file name folder is not valid
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The name is passed through StringUtils.PrepareFileName before use; it may carry its
            // own subfolders, which end up beneath the sub-product folder.
            FileName = StringUtils.PrepareFileName(FileName);

            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ProductB66 = Resources.ApplicationData_ProductB66;
            string SubProductB66 = Resources.ApplicationData_SubProductB66;

            string valueProductB66 = ConfigAppDomain.GetValue("ApplicationData_ProductB66", ProductB66);
            string valueSubProductB66 = ConfigAppDomain.GetValue("ApplicationData_SubProductB66", SubProductB66);
            valueSubProductB66 = ConfigAppDomain.GetValue("ApplicationData_SubProductB66_HACK", valueSubProductB66);

            string dirApplicationData = Path.Combine(valueProductB66, valueSubProductB66);
            dirApplicationData = Path.Combine(dirApplicationData, FileName);
            // Splitting after combining lets FileName carry subfolders: for product P, sub-product
            // S and name a\b.xml, ExportPath is b.xml and relativeFolder is P\S\a, so the folder
            // becomes <AppData>\P\S\a.
            string ExportPath = Path.GetFileName(dirApplicationData);
            string relativeFolder = Path.GetDirectoryName(dirApplicationData);
            dirApplicationData = Path.Combine(dirAppData, relativeFolder);

            // Missing folders are created one level at a time from the AppData root down along
            // relativeFolder's backslash-separated segments; segments that already exist are
            // skipped.
            if (!Directory.Exists(dirApplicationData))
            {
                string[] s = relativeFolder.Split('\\');
                string dir = dirAppData;
                for (int i = 0; i <= s.Length - 1; i++)
                {
                    dir = Path.Combine(dir, s[i]);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }

            // The file name is joined with a literal backslash, matching the backslash splitting
            // above.
            string path = dirApplicationData + @"\" + ExportPath;
            // The existing-file action applies only when a file is present at the first candidate;
            // otherwise the path is returned as built, whatever the action.
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        // A successful delete keeps the original path; only a failed delete
                        // reaches the indexing loop.
                        try { File.Delete(path); }
                        catch (Exception )
                        {
                            // The do-while starts at 1 because the unindexed name is already known
                            // to exist, and it runs until a free name is found, with no upper
                            // limit.
                            int i = 1;
                            do
                            {
                                // The indexed name is built from the caller's FileName without its
                                // folders, but placed in dirApplicationData, which already
                                // includes any subfolder FileName carried.
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(dirApplicationData, s);
                                i++;
                            } while (System.IO.File.Exists(path)) ;
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            // Same numbering as the fallback above, used without first trying a
                            // delete: with report.xml and report1.xml both present, the result is
                            // report2.xml.
                            int i = 1;
                            do
                            {
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(dirApplicationData, s);
                                i++;
                            } while (System.IO.File.Exists(path)) ;
                        }
                        break;
                }
            }

            return path;
        }
        /// <summary>
        /// Gets file name and throws exception if file name folder is not valid
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Uses the local, non-roaming application-data folder and a caller-given relative
            // Folder; no AppDomain or resource names are involved.
            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // Get folder
            string dirApplicationData = Path.Combine(dirAppData, Folder);
            if (!Directory.Exists(dirApplicationData))
            {
                // Creates each backslash-separated segment of Folder in turn beneath the local
                // AppData root.
                string[] s = Folder.Split('\\');
                string dir = dirAppData;
                for (int i = 0; i <= s.Length - 1; i++)
                {
                    dir = dir + "\\" + s[i];
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }
            string path = Path.Combine(dirApplicationData, FileName);
            if (System.IO.File.Exists(path))
            {
                // Only Delete is handled here; every other action, including the indexed ones,
                // returns the existing file's path unchanged.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                }
            }

            return path;
        }
        /// <summary>
        /// Gets file name and throws exception if file name folder is not valid
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {

            // Folder is used as given, absolute or relative to the working directory; creation is
            // skipped for a null or empty Folder.
            if (!Directory.Exists(Folder) && !string.IsNullOrEmpty(Folder))
            {
                Directory.CreateDirectory(Folder);
            }

            string path = Folder + @"\" + FileName;
            // Same three outcomes as GetFileName, but indexed names are placed directly in Folder.
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try { File.Delete(path); }
                        catch (Exception )
                        {
                            int i = 1;
                            do
                            {
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(Folder, s);
                                i++;
                            } while (System.IO.File.Exists(path));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(Folder, s);
                                i++;
                            } while (System.IO.File.Exists(path)) ;
                        }
                        break;
                }
            }

            return path;
        }

        /// <summary>
        /// Returns only the product folder name, the AppDomain value or the resource default, not a
        /// full path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string ProductB66 = Resources.ApplicationData_ProductB66;
            return ConfigAppDomain.GetValue("ApplicationData_ProductB66", ProductB66);
        }

        /// <summary>
        /// Returns Folder\FolderName, first creating each missing backslash-separated segment of
        /// FolderName beneath Folder.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // Get folder
            string dirApplicationData = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(dirApplicationData))
            {
                string[] s = FolderName.Split('\\');
                string dir = Folder;
                for (int i = 0; i <= s.Length - 1; i++)
                {
                    dir = dir + "\\" + s[i];
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }

            return dirApplicationData;
        }

        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ProductB66 = Resources.ApplicationData_ProductB66;
            string valueProductB66 = ConfigAppDomain.GetValue("ApplicationData_ProductB66", ProductB66);

            string dirApplicationData = Path.Combine(dirAppData, valueProductB66);

            // Get folder
            if (!Directory.Exists(dirApplicationData))
            {
                // The product value is split on backslashes so that a product setting naming
                // nested folders gets each level created.
                string[] s = valueProductB66.Split('\\');
                string dir = dirAppData;
                for (int i = 0; i <= s.Length - 1; i++)
                {
                    dir = dir + "\\" + s[i];
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }

            // Unlike GetFileName, FileName is not passed through PrepareFileName here and its own
            // subfolders are not created.
            string path = dirApplicationData + @"\" + FileName;
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try { File.Delete(path); }
                        catch (Exception )
                        {
                            int i = 1;
                            do
                            {
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(dirApplicationData, s);
                                i++;
                            } while (System.IO.File.Exists(path));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(dirApplicationData, s);
                                i++;
                            } while (System.IO.File.Exists(path));
                        }
                        break;
                }
            }

            return path;
        }


        /// <summary>
        /// Serializes specified object in XML file in ApplicationData folder.
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="sFileName"></param>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // GetFileName with true deletes any existing file and creates the folder chain before
            // the serializer writes.
            string PathApplicationData = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, PathApplicationData);
        }
        /// <summary>
        /// Writes under &lt;AppData&gt;\productFolder\subProductFolder, with both names supplied by
        /// the caller instead of taken from the AppDomain.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string subfolder = Path.Combine(productFolder, subProductFolder);

            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string dirApplicationData = Path.Combine(dirAppData, subfolder);

            if (!Directory.Exists(dirApplicationData))
            {
                // Same level-by-level creation as in GetFileName, over the caller's product and
                // sub-product segments.
                string[] s = subfolder.Split('\\');
                string dir = dirAppData;

                for (int i = 0; i <= s.Length - 1; i++)
                {
                    dir = dir + "\\" + s[i];
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }

            // Delete clears any existing file at the target before the serializer writes to it.
            string path = GetFullPath(dirApplicationData, sFileName, FileExistsAction.Delete);
            
                Serializer.SerializeXml(oSerializationObject, path);
        }

        /// <summary>
        /// Deletes XML file in ApplicationData folder.
        /// </summary>
        /// <param name="sFileName"></param>
        public static void DeleteFile(string sFileName)
        {
            // The lookup creates the folder chain if needed and, with true, already deletes an
            // existing file itself.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Deserializes specified object from XML in ApplicationData folder.
        /// </summary>
        /// <param name="oSerializationClass">Any class (for example KKB or KKF) that represent XML structure</param>
        /// <param name="sFileName">XML file (string) in ApplicationData folder from which object is deserialized</param>
        /// <returns></returns>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Looking up with false leaves the file in place but still creates the folder chain; a
            // missing file returns null rather than an exception.
            string PathApplicationData = GetFileName(sFileName, false);
            if (File.Exists(PathApplicationData))
            {
                return Serializer.DeserializeXml(oSerializationClass, PathApplicationData, false, false);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Resolves the path with GetFullPath and None, so no folders are created and a missing
        /// file yields null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string subfolder = Path.Combine(productFolder, subProductFolder);
            string PathApplicationData = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), subfolder), sFileName, FileExistsAction.None);

            if (File.Exists(PathApplicationData))
            {
                return Serializer.DeserializeXml(oSerializationClass, PathApplicationData, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the path without creating folders or touching an existing file.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string subfolder = Path.Combine(productFolder, subProductFolder);

            return GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), subfolder), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Applies a FileExistsAction to folder\FileName without creating folder; the Delete,
        /// DeleteOrAddIndex and AddIndex outcomes match GetFileName.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {

            string path = folder + @"\" + FileName;
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try { File.Delete(path); }
                        catch (Exception )
                        {
                            int i = 1;
                            do
                            {
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(folder, s);
                                i++;
                            } while (System.IO.File.Exists(path)) ;
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string s = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                path = Path.Combine(folder, s);
                                i++;
                            } while (System.IO.File.Exists(path)) ;
                        }
                        break;
                }
            }

            return path;
        }

        /// <summary>
        /// Probes write access by creating, writing and deleting test_Permissions.txt.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {

            string dirAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Uses the resource product and sub-product names directly, not the AppDomain values
            // the path methods prefer, so it tests a different folder when InitAppDomain stored
            // other names.
            string dir = Path.Combine(Resources.ApplicationData_ProductB66, Resources.ApplicationData_SubProductB66);

            string dirApplicationData = Path.Combine(dirAppData, dir);
            string fileForTesting = dirApplicationData + @"\test_Permissions.txt";
            if (Directory.Exists(dirApplicationData))
            {
                try
                {
                    using (FileStream fs = new FileStream(fileForTesting, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(fileForTesting);
                }
                catch (UnauthorizedAccessException )
                {
                    // Both catch blocks return false, so any failure to create, write or delete
                    // the test file counts as missing permission.
                    return false;
                }
                catch (Exception )
                {
                    return false;
                }
            }
            else
            {
                // When the product folder does not exist yet, the AppData root itself is probed
                // instead.
                fileForTesting = dirAppData + @"\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(fileForTesting, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    File.Delete(fileForTesting);
                }
                catch (UnauthorizedAccessException )
                {
                    return false;
                }
                catch (Exception )
                {
                    return false;
                }
            }    
            return true;

        }
        /// <summary>
        /// Tests the given folder the same way; a folder that does not exist is not probed and
        /// reports true.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string fileForTesting = folder + @"\test_Permissions.txt";
            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(fileForTesting, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(fileForTesting);
                }
                catch (UnauthorizedAccessException )
                {
                    return false;
                }
                catch (Exception )
                {
                    return false;
                }
            }
            return true;

        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // With catchExceptions any error while building the path or deserializing returns
                // null, the same as a missing file; without it the error reaches the caller.
                string PathApplicationData = GetFileName(sFileName, false);
                if (File.Exists(PathApplicationData))
                {
                    return Serializer.DeserializeXml(oSerializationClass, PathApplicationData, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ) when (catchExceptions)
            { return null; }
        }

        /// <summary>
        /// Reads from a caller-given full path with no folder resolution or creation; the flag is
        /// passed on as the serializer's fourth argument, which the other overloads fix at false.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
               return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Resolving the path creates the folder chain as a side effect; an existing file is left
        /// in place.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Moves a file within the sub-product folder by copying and then deleting it; both names
        /// go through GetFileName.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string PathApplicationData = GetFileName(pathOld, false);
                // With true the target is deleted first, since File.Copy without an overwrite flag
                // throws when the destination exists.
                string PathNew = GetFileName(pathNew, true);
                System.IO.File.Copy(PathApplicationData, PathNew);

                // The source is deleted only after the copy succeeds; any exception is swallowed
                // and the method returns normally.
                System.IO.File.Delete(PathApplicationData);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Writes to the exact path given; this method creates no folders.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {

            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Returns &lt;AppData&gt;\productFolder\subProductFolder without checking or creating it.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string subfolder = Path.Combine(productFolder, subProductFolder);

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), subfolder);
        }

        /// <summary>
        /// Deletes by exact path; any exception is swallowed.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                System.IO.File.Delete(fullPath);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Copy file in ApplicationData data folder.
        /// Return path of the folder for user in store together with copied file name
        /// </summary>
        /// <returns></returns>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {

            // Get file.
            string pathAppData = GetFileName(destinationFileName, true);

            // The destination was resolved with true, so an existing file there was deleted and
            // File.Copy can create it; errors from that lookup still reach the caller, since it
            // sits outside the try.
            try
            {
                // Copy file from project to file in Application Data
                System.IO.File.Copy(sourceFullFileName, pathAppData);
                return pathAppData;
            }
            catch
            {
            }
            // An empty string signals that the copy failed.
            return string.Empty;
        }

        #region Register family folder in Revit

        /// <summary>
        /// Registers libraryPath in the Revit application's library paths under "T4B " plus
        /// displayName. Entries under the plain, "T4B " and "T4R " forms are removed first, and the
        /// dictionary is then read again so the update starts from the stored state.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
           RemoveFromLibraryPath(application, displayName);
            IDictionary<string, string> libPaths = application.ControlledApplication.GetLibraryPaths();
            // Example: displayName Doors is stored under the key T4B Doors.
            displayName = "T4B " + displayName;
            foreach (KeyValuePair<string, string> pair in libPaths)
            {
                if (pair.Key.Equals(displayName))
                {
                    if (!pair.Value.Equals(libraryPath))
                    {
                        // Removing the pair changes the dictionary being enumerated; the method
                        // returns right after, so the loop does not advance over it again.
                        libPaths.Remove(pair);  // remove existing and add new path
                        libPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libPaths);
                    }
                    // Path exist
                    return;
                }
            }

            // havn't found
            libPaths.Add(displayName, libraryPath);
            // No matching key was found, so the entry is added and the whole dictionary written
            // back.
            application.ControlledApplication.SetLibraryPaths(libPaths);
        }

        /// <summary>
        /// Removes every entry stored under displayName or its "T4B " and "T4R " prefixed forms.
        /// </summary>
        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
        }

        /// <summary>
        /// Checks three keys, displayName, "T4B " plus displayName and "T4R " plus displayName, and
        /// writes the dictionary back only when at least one was removed; any exception is
        /// swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> libPaths = application.ControlledApplication.GetLibraryPaths();
                bool isChange = false;
                if (libPaths.ContainsKey(displayName))
                {
                    libPaths.Remove(displayName);
                    isChange = true;
                }
                string name = "T4B " + displayName;
                if (libPaths.ContainsKey(name))
                {
                    libPaths.Remove(name);
                    isChange = true;
                }
                name = "T4R " + displayName;
                if (libPaths.ContainsKey(name))
                {
                    libPaths.Remove(name);
                    isChange = true;
                }

                if (isChange)
                {
                    application.ControlledApplication.SetLibraryPaths(libPaths);
                }
            }
            catch
            { }
        }

        #endregion Register family folder in Revit
    }
}
