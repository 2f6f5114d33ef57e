/*
 * Persists cached directory lists and their version numbers as XML files in a DirectoryCache
 * folder under the application base directory, using `DataContractSerializer`. Each directory type
 * has its own file named after the type's simple `Name`, and a shared version.xml maps those names
 * to versions. Every public method takes the same static `locker`. The nested locks in
 * `SaveDirectory` and `SaveDirectoryVersion` are re-entered on the same thread, so saving the
 * version and then the list happens as one unit with no other access in between. Failures are
 * rethrown as `Exception` with the original error kept as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    public class FileSystemMapper
    {
        private static FileSystemMapper _instance;
        public static FileSystemMapper Instance
        {
            get
            {
                // `locker` is a static field initialized before any static member is used, so it
                // is already set here even though it is declared at the end of the class.
                lock (locker)
                {
                    if (_instance == null)
                    {
                        _instance = new FileSystemMapper();
                    }
                }
                return _instance;
            }
        }

        private const string VersionFileName = "version.xml";
        private const string DirectoryName = "DirectoryCache";
        private string _directoryPath = "";

        private FileSystemMapper()
        {
            // The cache folder is created only once, when the singleton is built, and every later
            // path is built from `_directoryPath`.
            _directoryPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + DirectoryName;
            if (!System.IO.Directory.Exists(_directoryPath))
            {
                System.IO.Directory.CreateDirectory(_directoryPath);
            }
        }

        /// <summary>
        /// Versions are keyed by the type's simple `Name`, so two types with the same name in
        /// different namespaces share one entry.
        /// </summary>
        public int GetDirectoryVersion<TDirectoryType>() where TDirectoryType : Directory
        {
            try
            {
                lock (locker)
                {
                    return LoadVersionSchema().GetDirectoryVersion(typeof(TDirectoryType).Name);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка при получении версии сущности " + typeof(TDirectoryType).Name, ex);
            }
        }

        public int GetDirectoryVersion(Type directoryType)
        {
            try
            {
                lock (locker)
                {
                    return LoadVersionSchema().GetDirectoryVersion(directoryType.Name);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка при получении версии сущности " + directoryType.Name, ex);
            }
        }

        /// <summary>
        /// A missing version file gives a new, empty schema. If reading the file fails, the file is
        /// deleted before the exception is rethrown, so the next call finds no file and starts from
        /// an empty schema. Callers hold `locker` while this runs.
        /// </summary>
        private VersionSchema LoadVersionSchema()
        {
            VersionSchema schema = new VersionSchema();
            DataContractSerializer serializer = new DataContractSerializer(typeof(VersionSchema));
            string VersionSchemaPath = _directoryPath + "\\" + VersionFileName;
            if (File.Exists(VersionSchemaPath))
            {
                FileStream fs = null;
                try
                {
                    fs = File.Open(VersionSchemaPath, FileMode.Open);
                    schema = (VersionSchema)serializer.ReadObject(fs);
                    fs.Close();
                }
                catch (Exception ex)
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    // Removes the unreadable file so it cannot fail every later read.
                    File.Delete(VersionSchemaPath);
                    throw new Exception("Ошибка при получении версий схемы", ex);
                }
            }
            return schema;
        }

        /// <summary>
        /// A read-modify-write of the whole schema: load it, set one type's entry, then overwrite
        /// the file (`FileMode.Create` truncates it). If loading fails, nothing is written and the
        /// error is wrapped here.
        /// </summary>
        private void SaveDirectoryVersion(Type directoryType, int version)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(VersionSchema));
            FileStream fs = null;
            try
            {
                VersionSchema schema;
                string VersionSchemaPath;
                lock (locker)
                {
                    schema = LoadVersionSchema();                    
                    schema.SetDirectoryVersion(directoryType.Name, version);
                    VersionSchemaPath = _directoryPath + "\\" + VersionFileName;
                    fs = File.Open(VersionSchemaPath, FileMode.Create);
                    serializer.WriteObject(fs, schema);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                throw new Exception("Ошибка при сохранение версий схемы", ex);
            }
        }

        /// <summary>
        /// Returns an empty list when no file exists for the type, so callers can merge into it
        /// without a null check.
        /// </summary>
        public List<Directory> LoadDirectory(Type directoryType)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<Directory>));
            FileStream fs = null;
            try
            {
                lock (locker)
                {
                    string path = _directoryPath + "\\" + directoryType.Name + ".xml";
                    if (File.Exists(path))
                    {
                        fs = File.Open(path, FileMode.Open);
                        List<Directory> directory = (List<Directory>)serializer.ReadObject(fs);
                        fs.Close();
                        return directory;
                    }
                    else
                    {
                        return new List<Directory>();
                    }
                }
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                throw new Exception("Невозможно получить сущность " + directoryType.Name, ex);
            }
        }

        public void SaveDirectory(Type directoryType, int directoryVersion, List<Directory> directory)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<Directory>));
            FileStream fs = null;
            try
            {
                lock (locker)
                {
                    // The version is written before the list file. If saving the version fails,
                    // the list file is left untouched. If writing the list fails afterwards, the
                    // new version has already been stored.
                    SaveDirectoryVersion(directoryType, directoryVersion);
                    string path = _directoryPath + "\\" + directoryType.Name + ".xml";
                    // `FileMode.Create` replaces the previous list entirely rather than appending
                    // to it.
                    fs = File.Open(path,FileMode.Create);
                    serializer.WriteObject(fs,directory);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                throw new Exception("Ошибка при сохранении новой версии справочника.", ex);
            }
        }

        /// <summary>
        /// One lock shared by the singleton getter and all file operations of the class.
        /// </summary>
        private static object locker = new object();    
    }
}
