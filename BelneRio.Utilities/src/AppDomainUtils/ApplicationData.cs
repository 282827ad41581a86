/*
 * Resolves and prepares file and folder paths under the user's roaming application-data folder,
 * and under the local one for one method. The product and subproduct folder names come from values
 * stored in the AppDomain through ConfigAppDomain, with resource strings as fallbacks. The path
 * helpers create any missing folder levels and then apply a FileExistsAction to an existing file:
 * leave it, delete it, or pick a free indexed name. Helpers that take only a file name (XML save
 * and load, delete, rename, copy) route it through GetFileName, so they share its folder layout
 * and its side effect of creating directories, even when only reading. Further helpers probe write
 * access and register or remove Revit library paths under prefixed display names.
 */
using Ac.Products;
using BelneRio.Utilities.FileUtils;
using BelneRio.Utilities.Properties;
using BelneRio.Utilities.SerializationUtils;
using Autodesk.Revit.UI;
using System;
using System.IO;

namespace BelneRio.Utilities.AppDomainUtils
{
	public class ApplicationData
	{
		/// <summary>
		/// Controls how a path helper treats a file that already exists at the resolved path. None
		/// returns the existing path as is and Delete removes the file. DeleteOrAddIndex tries to
		/// delete the file and switches to the first free indexed name only if deletion throws.
		/// AddIndex keeps the file and always switches to an indexed name, such as report1.xml, or
		/// report2.xml if that is taken.
		/// </summary>
		public enum FileExistsAction
		{
			None,
			Delete,
			DeleteOrAddIndex,
			AddIndex
		}

        /// <summary>
        /// Boolean shorthand: true maps to Delete and false to None, so an existing file is either
        /// removed or left in place.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist
                ? FileExistsAction.Delete
                : FileExistsAction.None);
        }

        /// <summary>
        /// Same true-to-Delete, false-to-None mapping, for the product folder without a subproduct
        /// level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist
                ? FileExistsAction.Delete
                : FileExistsAction.None);
        }

        /// <summary>
        /// Builds AppData\product\subproduct without creating it. Each part is read from AppDomain
        /// data and falls back to the resource string; a value stored under the _HACK key then
        /// replaces the subproduct. Example: product "P", subproduct "S" and no _HACK value give
        /// AppData\P\S.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = ConfigAppDomain.GetValue("ApplicationData_ProductH59", Resources.ApplicationData_ProductH59);
            string _SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH59", Resources.ApplicationData_SubProductH59);
            //Hack
            _SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH59_HACK", _SubProduct);

            string H59Folder = Path.Combine(_Product, _SubProduct);
            var folderPath = Path.Combine(AppDataFolder, H59Folder);

            return folderPath;
        }

        /// <summary>
        /// Appends folderName to the product\subproduct folder and creates it unless told not to;
        /// unlike the toolName overload, creation is on by default here.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            var appFolder = GetApplicationDataAndToolFolder();
            appFolder = Path.Combine(appFolder, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(appFolder))
            {
                InputOutputUtilities.CreateDirectory(appFolder);
            }

            return appFolder;
        }

        /// <summary>
        /// Uses toolName in place of the subproduct, so the _HACK override plays no part; the
        /// folder is created only when createIfNotExist is true.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string AppDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string _Product = ConfigAppDomain.GetValue("ApplicationData_ProductH59", Resources.ApplicationData_ProductH59);
            string H59Folder = Path.Combine(_Product, toolName);
            var folderPath = Path.Combine(AppDataFolder, H59Folder);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folderPath))
            {
                InputOutputUtilities.CreateDirectory(folderPath);
            }
            return folderPath;
        }

        /// <summary>
        /// Plain join of AppData, t4rName and toolWithVersionName, with no AppDomain lookup and no
        /// folder creation.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Product folder only, AppData\product, and it is not created.
        /// </summary>
        public static string GetApplicationData()
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = ConfigAppDomain.GetValue("ApplicationData_ProductH59", Resources.ApplicationData_ProductH59);
            var folderPath = Path.Combine(AppDataFolder, _Product);
            return folderPath;
        }


		/// <summary>
		/// Main resolver used by the name-only helpers. FileName is first normalised by
		/// StringUtils.PrepareFileName and may carry subfolders, which end up inside
		/// product\subproduct. Every missing folder level is created before the FileExistsAction is
		/// applied, so even a lookup with None leaves the folders behind.
		/// </summary>
		public static string GetFileName(string FileName,FileExistsAction fileExistsAction)
		{
			FileName = StringUtils.PrepareFileName(FileName);
			var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = Resources.ApplicationData_ProductH59;
			string _SubProduct = Resources.ApplicationData_SubProductH59;
			string product = ConfigAppDomain.GetValue("ApplicationData_ProductH59", _Product);
			string subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH59", _SubProduct);

			// For CLT, OAK or DOCUMENTATION setups the StaticFolder key replaces the subproduct.
			// Its fallback is the resource default rather than the subproduct read just above, so
			// with that key unset the resource subproduct is used even if another subproduct is
			// configured.
			if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
			{
				subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH59StaticFolder", _SubProduct);
			}

			//Hack
			subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH59_HACK", subProduct);

			var path = Path.Combine(product, subProduct);
			var folder = Path.Combine(path, FileName);

			// Splitting the combined path again moves any subfolder part of FileName into path.
			// For FileName "Sub\a.xml", path becomes product\subproduct\Sub and fileName becomes
			// a.xml.
			var fileName = Path.GetFileName(folder);
			path = Path.GetDirectoryName(folder);
			var FullPath = Path.Combine(AppDataFolder, path);
			if (!Directory.Exists(FullPath))
			{
				// Creates the folders one level at a time below AppData, splitting on backslash
				// only; a level that already exists is skipped.
				string[] subfolders = path.Split('\\');
				var SubfolderName = AppDataFolder;
				foreach (var subfolder in subfolders)
				{
					SubfolderName = Path.Combine(SubfolderName, subfolder);
					if (!Directory.Exists(SubfolderName))
						Directory.CreateDirectory(SubfolderName);
				}
			}

			// Joined with a literal backslash, so the result uses Windows separators.
			var fullFileName = FullPath + "\\" + fileName;
			if (File.Exists(fullFileName))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fullFileName);
						break;
					// Deletion is tried first. If it throws, for example because the file is open
					// elsewhere, the existing file stays and a free indexed name is searched
					// instead.
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fullFileName);
						}
						catch (Exception)
						{
							int i = 1;
							do
							{
								// The index goes between the name and the extension, and only the
								// file part of FileName is used, so "Sub\a.xml" yields a1.xml,
								// a2.xml and so on inside FullPath. The loop stops at the first
								// name that does not exist.
								var name =
									Path.GetFileNameWithoutExtension(FileName) +
									i +
									Path.GetExtension(FileName);

								fullFileName = Path.Combine(FullPath, name);

								i++;
							} while (File.Exists(fullFileName));
						}
						break;
					// AddIndex never touches the existing file: with a.xml present it returns
					// a1.xml, or a2.xml if a1.xml also exists.
					case FileExistsAction.AddIndex:
						int  i1 = 1;
						do
						{
							var name =
								Path.GetFileNameWithoutExtension(FileName) +
								i1 +
								Path.GetExtension(FileName);

							fullFileName = Path.Combine(FullPath, name);

							i1++;
						} while (File.Exists(fullFileName));
						break;
				}
			}
			return fullFileName;
		}

		/// <summary>
		/// Variant for local, non-roaming application data. Folder is created level by level. Of
		/// the FileExistsAction values only Delete has an effect; any other value returns the
		/// existing path unchanged.
		/// </summary>
		public static string GetFileNameInUserLocal(string Folder, string FileName,FileExistsAction fileExistsAction)
		{
			var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			var fullFilePath = Path.Combine(AppDataFolder, Folder);
			if (!Directory.Exists(fullFilePath))
			{
				string[] subfolders = Folder.Split('\\');
				var SubfolderName = AppDataFolder;
				for (int i = 0; i <= subfolders.Length - 1; i++)
				{
					SubfolderName = SubfolderName + "\\" + subfolders[i];
					if (!Directory.Exists(SubfolderName))
						Directory.CreateDirectory(SubfolderName);
				}
			}
			var fullFileName = Path.Combine(fullFilePath, FileName);
			if (File.Exists(fullFileName))
			{
				if (fileExistsAction==FileExistsAction.Delete)
					InputOutputUtilities.DeleteFile(fullFileName);
			}
			return fullFileName;
		}

		/// <summary>
		/// Resolves FileName relative to an arbitrary Folder. When Folder is missing or FileName
		/// contains a backslash, Folder is created first and then each directory part of FileName,
		/// skipping the last segment because it is the file name. Example: Folder Out and FileName
		/// "x\y\f.txt" create Out, Out\x and Out\x\y.
		/// </summary>
		public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
		{
			var path = Folder;

			if (!Directory.Exists(path) || FileName.Contains("\\"))
			{
				string[] subfolders = FileName.Split('\\');
				var SubfolderName = Folder;
				Directory.CreateDirectory(SubfolderName);
				for (int i = 0; i < subfolders.Length - 1; i++)
				{
					SubfolderName = SubfolderName + "\\" + subfolders[i];
					if (!Directory.Exists(SubfolderName))
						Directory.CreateDirectory(SubfolderName);
				}
			}

			var fullFileName = path + "\\" + FileName;
			if (File.Exists(fullFileName))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fullFileName);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fullFileName);
						}
						catch (Exception)
						{
							int i = 1;
							do
							{
								var name =
									Path.GetFileNameWithoutExtension(FileName) +
									i +
									Path.GetExtension(FileName);

								fullFileName = Path.Combine(path, name);

								i++;
							} while (File.Exists(fullFileName));
						}
						break;
					case FileExistsAction.AddIndex:
						int i1 = 1;
						do
						{
							var name =
								Path.GetFileNameWithoutExtension(FileName) +
								i1 +
								Path.GetExtension(FileName);

							fullFileName = Path.Combine(path, name);

							i1++;
						} while (File.Exists(fullFileName));
						break;
				}
			}

			return fullFileName;

		}

        /// <summary>
        /// Returns only the product folder name, taken from AppDomain data or the resource default.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string _Product = Resources.ApplicationData_ProductH59;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductH59", _Product);
            return product;
        }

        /// <summary>
        /// Creates Folder\FolderName one level at a time, starting from Folder, and returns the
        /// combined path; FolderName may hold several backslash-separated levels.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(folder))
            {
                string[] subfolders = FolderName.Split('\\');
                var SubfolderName = Folder;
                for (int i = 0; i <= subfolders.Length - 1; i++)
                {
                    SubfolderName = SubfolderName + "\\" + subfolders[i];
                    if (!Directory.Exists(SubfolderName))
                        Directory.CreateDirectory(SubfolderName);
                }
            }
            return folder;
        }

        /// <summary>
        /// Files sit directly in AppData\product, without the subproduct or the _HACK override. The
        /// product value may itself contain backslash-separated levels, and each one is created in
        /// turn. Existing files are handled as in GetFileName, with indexed names placed in the
        /// product folder.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
		{
			var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = Resources.ApplicationData_ProductH59;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductH59", _Product);
			var folder = Path.Combine(AppDataFolder, product);

			if (!Directory.Exists(folder))
			{
				string[] subfolders = product.Split('\\');
				var SubfolderName = AppDataFolder;
				for (int i = 0; i <= subfolders.Length - 1; i++)
				{
					SubfolderName = SubfolderName + "\\" + subfolders[i];
					if (!Directory.Exists(SubfolderName))
						Directory.CreateDirectory(SubfolderName);
				}

			}
			
			var fullFileName = folder  + "\\" + FileName;
			if (File.Exists(fullFileName))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fullFileName);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fullFileName);
						}
						catch (Exception)
						{

							int i = 1;
							do
							{
								var name =
									Path.GetFileNameWithoutExtension(FileName) +
									i +
									Path.GetExtension(FileName);

								fullFileName = Path.Combine(folder, name);

								i++;
							} while (File.Exists(fullFileName));
						}
						break;
					case FileExistsAction.AddIndex:
						int  i1=1;
						do
						{
							var name =
								Path.GetFileNameWithoutExtension(FileName) +
								i1 +
								Path.GetExtension(FileName);

							fullFileName = Path.Combine(folder, name);

							i1++;
						} while (File.Exists(fullFileName));
						break;
				}
			}
			return fullFileName;
		}

		/// <summary>
		/// Saves to the GetFileName location and deletes any previous file there first.
		/// </summary>
		public static void SerializeXml(object oSerializationObject, string sFileName)
		{
			var fullPath = GetFileName(sFileName, true);
			Serializer.SerializeXml(oSerializationObject, fullPath);
		}

        /// <summary>
        /// Saves under AppData\productFolder\subProductFolder instead of the configured product.
        /// Missing folders are created level by level, and GetFullPath deletes an existing file
        /// before the write.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            var folderPath = Path.Combine(productFolder, subProductFolder);

            var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var folder = Path.Combine(AppDataFolder, folderPath);

            if (!Directory.Exists(folder))
            {
                string[] subfolders = folderPath.Split('\\');
                var SubfolderName = AppDataFolder;
                for (int i = 0; i <= subfolders.Length - 1; i++)
                {
                    SubfolderName = SubfolderName + "\\" + subfolders[i];
                    if (!Directory.Exists(SubfolderName))
                        Directory.CreateDirectory(SubfolderName);
                }
            }
            var fullPath = GetFullPath(folder, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Returns null when the file does not exist. Resolving with None still creates the folders
        /// but leaves an existing file untouched, and exceptions from Serializer propagate.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
		{
			var fullPath = GetFileName(sFileName, false);
			if (File.Exists(fullPath))
				return Serializer.DeserializeXml(oSerializationClass, fullPath);
			return null;
		}

        /// <summary>
        /// Reads from AppData\productFolder\subProductFolder and returns null when the file is
        /// missing; unlike the name-only overload, this creates no folders.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            var folderPath = Path.Combine(productFolder, subProductFolder);

            var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var folder = Path.Combine(AppDataFolder, folderPath);

            var fullPath = GetFullPath(folder, sFileName, FileExistsAction.None);
            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath);
            return null;
        }

        /// <summary>
        /// Same location as the matching DeserializeXml overload; the path is returned whether or
        /// not the file exists.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            var folderPath = Path.Combine(productFolder, subProductFolder);

            var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var folder = Path.Combine(AppDataFolder, folderPath);

            var fullPath = GetFullPath(folder, sFileName, FileExistsAction.None);
            
            return fullPath;
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies fileExistsAction. No folders are
        /// created, and if nothing exists at the joined path, that path is returned as is.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
		{
			var fullFileName = folder + "\\" + FileName;
			if (File.Exists(fullFileName))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(fullFileName);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(fullFileName);
						}
						catch (Exception)
						{
							int i = 1;
							do
							{
								var name =
									Path.GetFileNameWithoutExtension(FileName) +
									i +
									Path.GetExtension(FileName);

								fullFileName = Path.Combine(folder, name);

								i++;
							} while (File.Exists(fullFileName));
						}
						break;
					case FileExistsAction.AddIndex:
						int i1 = 1;
						do
						{
							var name =
								Path.GetFileNameWithoutExtension(FileName) +
								i1 +
								Path.GetExtension(FileName);

							fullFileName = Path.Combine(folder, name);

							i1++;
						} while (File.Exists(fullFileName));
						break;
				}
			}
			return fullFileName;
		}

        /// <summary>
        /// Probes write access by creating, writing and deleting test_Permissions.txt. It tests
        /// product\subproduct when that folder exists and otherwise the AppData root itself. Only
        /// the resource strings are used here, not AppDomain overrides. FileMode.Create overwrites
        /// a test file left from an earlier run, and any exception gives false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string product = Resources.ApplicationData_ProductH59;
            string subProduct = Resources.ApplicationData_SubProductH59;

            var path = Path.Combine(product, subProduct);
            var FullPath = Path.Combine(AppDataFolder, path);

            var tempFile = FullPath + "\\test_Permissions.txt";

            if (Directory.Exists(FullPath))
            {
                try
                {
                    using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                tempFile = AppDataFolder + "\\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {

                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
            
        }

        /// <summary>
        /// Same probe in a given folder; when the folder does not exist, nothing is tested and the
        /// result is true.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
           
            var tempFile = folder + "\\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// With catchExceptions any failure, including malformed XML, gives null, the same result as a
        /// missing file; without it the failure is thrown.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // The try also covers GetFileName, so when catchExceptions is set, a failure to create
            // the folders is turned into null as well.
            try
            {
                var fullPath = GetFileName(sFileName, false);
                if (File.Exists(fullPath))
                    return Serializer.DeserializeXml(oSerializationClass, fullPath);

                return null;
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }


        /// <summary>
        /// Reads from a caller-given full path, with no folder lookup or creation, and returns null
        /// when the file is missing; the two extra arguments go straight to
        /// Serializer.DeserializeXml.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            
            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);

            return null;
        }

        /// <summary>
        /// Resolves with None, so the folders are created but an existing file is kept.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Both names are resolved through GetFileName. The new name is resolved with Delete so
        /// that File.Copy, which does not overwrite, can succeed. The old file is deleted only
        /// after the copy. Any exception is swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                var fileOld = ApplicationData.GetFileName(pathOld, false);
                var fileNew = ApplicationData.GetFileName(pathNew, true);
                File.Copy(fileOld, fileNew);
                File.Delete(fileOld);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes to the exact path given, with no folder creation and no handling of an existing
        /// file.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// When the target exists, the object is first written to a temporary name and that file is
        /// given the original's creation and last-write times. It is then copied over the original
        /// and removed. If any of these steps throws, the object is written straight to fullPath
        /// without setting the dates, and a new file is always written directly.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    var temp = FileNameUtils.GetFileTempName(fullPath);
                    var modifyDate = FileInfoUtils.GetLastWriteTime(fullPath);
                    var creationTime = FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, temp);
                    FileInfoUtils.SetCreationTime(temp, creationTime);
                    FileInfoUtils.SetLastWriteTime(temp, modifyDate);
                    InputOutputUtilities.CopyFile(temp, fullPath);
                    InputOutputUtilities.DeleteFile(temp);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Path join only; nothing is created.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            var folderPath = Path.Combine(productFolder, subProductFolder);

            var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var folder = Path.Combine(AppDataFolder, folderPath);

            return folder;
        }

        /// <summary>
        /// Deletes by full path and ignores any exception, such as a missing folder or a locked
        /// file.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                System.IO.File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Copy existing file into the application data folder.
        /// </summary>
        /// <param name="sourceFullFileName">Fully qualified name of the file to be copied.</param>
        /// <param name="destinationFileName">File name of the copy in the application data folder.</param>
        ///<returns>Full name of the copy, or an empty string if copying failed.</returns>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // Resolving with Delete clears an earlier copy first, so File.Copy, which does not
            // overwrite, does not fail on it.
            string destinationFullFileName = GetFileName(destinationFileName, true);

            try
            {
                System.IO.File.Copy(sourceFullFileName, destinationFullFileName);
                return destinationFullFileName;
            }
            catch
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Registers libraryPath in Revit under "T4B " plus displayName. Entries under the bare
        /// name and under its "T4B " and "T4R " forms are removed first, and then the library paths
        /// are read again. An entry already under the prefixed key is replaced if its path differs
        /// and kept if it is equal; otherwise a new entry is added. Each change is written back
        /// with SetLibraryPaths.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);


            var libraryPaths = application.ControlledApplication.GetLibraryPaths();

            displayName = "T4B " + displayName;

            foreach (var item in libraryPaths)
            {
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        // The method returns right after changing the dictionary, which ends the
                        // foreach; enumerating a standard Dictionary after such a change would
                        // throw.
                        libraryPaths.Remove(item);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }
                    return;
                }
            }
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }

        /// <summary>
        /// Delegates to RemoveFromLibraryPath using displayName only.
        /// </summary>
        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
        }

        /// <summary>
        /// Removes displayName in up to three forms: as given, with the "T4B " prefix and with the
        /// "T4R " prefix. The dictionary is written back only if at least one key was removed, and
        /// any exception from the Revit API is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                var libraryPaths = application.ControlledApplication.GetLibraryPaths();

                string tempKey = "T4B " + displayName;
                bool flag = false;
                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName);
                    flag = true;
                }

                if (libraryPaths.ContainsKey(tempKey))
                {
                    libraryPaths.Remove(tempKey);
                    flag = true;
                }

                tempKey = "T4R " + displayName;
                if (libraryPaths.ContainsKey(tempKey))
                {
                    libraryPaths.Remove(tempKey);
                    flag = true;
                }

                if (flag)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
            }
            catch
            {

            }
        }
    }
}
