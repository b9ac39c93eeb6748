using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using log4net;

namespace Fenrario.Base.Persistence
{
    /// <summary>
    /// Base class for all objects that will be saved locally and shared across multiple services
    /// Currently all local persistable objects are XML-serializable and are saved with relevant folders or files based on the execution environment
    /// Adding a new property to the model?  Be sure you can reconcile against the default value.
    /// Removing or renaming a property from the model?  Then you should start a fresh file by incrementing the SchemaVersion when saving:
    /// </summary>
    /// <example>
    /// Example:
    /// 
    /// [DataContract]
    /// public class MyShareableObject : LocalPersistableObject
    /// {
    ///     public static MyShareableObject Create()
    ///     {
    ///         MyShareableObject myShareableObject =  new MyShareableObject();
    ///         myShareableObject.SchemaVersion = 1;
    ///         return myShareableObject;
    ///     }
    ///     
    ///     public override void SetDefaults()
    ///     {
    ///        SchemaVersion = 1;
    ///     }
    ///  
    ///     protected override int CurrentSchemaVersion
    ///     {
    ///         get { return 1; }
    ///     }
    ///    
    /// }
    /// </example> 
    [DataContract]
    public abstract class LocalPersistableObject : SerializableObject
    {
        /// <summary>
        /// Suffix of the side file that Save writes before moving it into place. Retrieve and
        /// Delete rebuild the same name, so all three must agree. For example, "C:\app\Foo.xml"
        /// gives "C:\app\Foo.xml.saving".
        /// </summary>
        private const string _tempFileExtension = "saving";
        /// <summary>
        /// Static, so one lock serializes Save across every derived type in this process. Retrieve
        /// and Delete do not take it.
        /// </summary>
        private static readonly object _saveFileLock = new object();

        private static readonly ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void Save()
        {
            Save(this);
        }

        public void Delete()
        {
            Delete(this);
        }

        public string FilePath { get; set; }

        /// <summary>
        /// Obtains the file corresponding to the type and returns the deserialized instance.
        /// If the file is not found, a new persisted object is created and the file returned.
        /// </summary>
        /// <param name="path">Full path of file to load</param>
        /// <param name="createIfNotFound">When true, create a new settings object and save it when there is no existing xml settings file.  False will throw FileNotFoundException.</param>
        /// <param name="createIfCorrupted">Only checks against a valid schema for the xml being deserialized</param>
        /// <returns>Deserialized xml from the instance type's associated file.</returns>
        public static T Retrieve<T>(string path = null, bool createIfNotFound = true, bool createIfCorrupted = true) where T : LocalPersistableObject, new()
        {
            if (path == null)
            {
                path = GetPath<T>();
            }

            T persistedClass;
            if (File.Exists(path))
            {
                try
                {
                    // Only SerializationException leads to recreation; any other exception reaches
                    // the caller.
                    persistedClass = SerializeHelper.FromDataContractXmlFile<T>(path);
                    persistedClass.FilePath = path;
                }
                catch (SerializationException)
                {
                    if (createIfCorrupted)
                    {
                        Log.InfoFormat("File with path {0} could not be deserialized. Creating a new instance of the persisted class.", path);
                        // Recreating saves defaults over the unreadable file, so its previous
                        // content is lost.
                        persistedClass = CreatePersistedClass<T>(path);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            else // If we can't find the file, then look for anaother with a temporary name in case something went wrong while saving
            {
                string tempFilePath = string.Format("{0}.{1}", path, _tempFileExtension);
                if (File.Exists(tempFilePath))
                {
                    // A leftover side file means a save stopped before its final move. It is
                    // promoted to the real name first; if its content is unreadable it is handled
                    // like a corrupt file below.
                    File.Move(tempFilePath, path);

                    try
                    {
                        persistedClass = SerializeHelper.FromDataContractXmlFile<T>(path);
                        persistedClass.FilePath = path;
                    }
                    catch (SerializationException)
                    {
                        if (createIfCorrupted)
                        {
                            Log.InfoFormat("File with path {0} could not be deserialized. Creating a new instance of the persisted class.", path);
                            persistedClass = CreatePersistedClass<T>(path);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                else
                {
                    if (createIfNotFound)
                    {
                        persistedClass = CreatePersistedClass<T>(path);
                    }
                    else
                    {
                        throw new FileNotFoundException(string.Format("{0} was not found", path));
                    }
                }
            }

            return persistedClass;
        }

        /// <summary>
        /// Stores the persisted class as XML into a file.
        /// </summary>
        /// <param name="persistedClass">The class that will be serialized as an XML file.</param>
        public static void Save<T>(T persistedClass) where T : LocalPersistableObject
        {
            lock (_saveFileLock)
            {
                // A FilePath set by Retrieve wins; objects never retrieved go to the per-type
                // default path.
                string finalfilePath = persistedClass.FilePath ?? GetPath(persistedClass.GetType());

                string directoryPath = Path.GetDirectoryName(finalfilePath);
                // GetDirectoryName gives null or empty for a bare file name or a root, and then no
                // folder is created.
                if (!string.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                // Writing to the side file first leaves the existing file untouched if
                // serialization throws.
                string tempFilePath = string.Format("{0}.{1}", finalfilePath, _tempFileExtension);
                SerializeHelper.ToDataContractXmlFile(tempFilePath, persistedClass);

                // File.Move does not overwrite, so the old file is removed first. Between the
                // delete and the move only the side file exists, and Retrieve recovers it.
                if (File.Exists(finalfilePath))
                {
                    File.Delete(finalfilePath);
                }

                File.Move(tempFilePath, finalfilePath);
            }
        }

        public static void Delete<T>(T persistedClass) where T : LocalPersistableObject
        {
            // Delete takes no lock, so it can interleave with a Save on another thread.
            string path = persistedClass.FilePath ?? GetPath(persistedClass.GetType());

            if (!File.Exists(path))
            {
                // Throws when only the side file exists, even though Retrieve would recover that
                // file.
                throw new FileNotFoundException(string.Format("{0} was not found", path));
            }

            File.Delete(path);

            // Removing the side file keeps a later Retrieve from restoring the deleted object.
            string tempFilePath = string.Format("{0}.{1}", path, _tempFileExtension);
            if (File.Exists(tempFilePath))
            {
                File.Delete(tempFilePath);
            }
        }

        private static string GetPath<T>() where T : LocalPersistableObject
        {
            return GetPath(typeof (T));
        }

        private static string GetPath(System.Type type)
        {
            // The folder of the assembly holding this code, plus the type's short Name. Same-named
            // types in different namespaces therefore share one file. For example, type Foo gives
            // "<folder>\Foo.xml".
            string localApplicationData = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return string.Format(@"{0}\{1}.xml", localApplicationData, type.Name);
        }

        private static T CreatePersistedClass<T>(string path) where T : LocalPersistableObject, new()
        {
            // The file is written at once, so a returned instance always has a backing file
            // holding its defaults.
            T persistedClass = new T();
            persistedClass.SetDefaults();
            persistedClass.FilePath = path;
            Save(persistedClass);
            return persistedClass;
        }
    }
}
