using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Persistence
{
    /// <summary>
    /// Defines a class that is used to persist data locally in binary format.
    /// </summary>
    [DataContract]
    [Serializable]
    public abstract class LocalBinaryPersistableObject
    {
        #region Fields
        /// <summary>
        /// Suffix for the in-progress file. Save writes "&lt;path&gt;.saving" first and renames it
        /// over path, and Retrieve and Delete look for the same name. For example,
        /// "C:\App\Prefs.xml" is staged as "C:\App\Prefs.xml.saving".
        /// </summary>
        private const string _tempFileExtension = "saving";
        #endregion

        #region Properties
        /// <summary>
        /// Full path to the serialized file
        /// </summary>
        public string FilePath { get; set; }
        #endregion

        #region Save & Retrieve Object

        /// <summary>
        /// Retrieves this instance with the specified source path.
        /// </summary>
        /// <typeparam name="T">The Type of the BinaryPersistableObject to Retrieve.</typeparam>
        /// <param name="path">The path to save this file to.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="createIfNotFound">if set to <c>true</c> [create if not found].</param>
        /// <param name="createIfCorrupted">if set to <c>true</c> [create if corrupted].</param>
        /// <returns>The deserialized object</returns>
        public static T Retrieve<T>(string path, ICustomLogger logger, bool createIfNotFound = true, bool createIfCorrupted = true)
            where T : LocalBinaryPersistableObject, new()
        {
            // If the client didn't supply a path, use the default.
            if (path == null)
            {
                // The default path is named from T and the executing assembly's folder, so two
                // persisted types with the same name share one file.
                path = GetPath<T>();
            }

            // Every branch below either assigns this or rethrows.
            T persistedClass;
            if (File.Exists(path))
            {
                // Deserialize my class from the file and return it
                try
                {
                    // Only SerializationException counts as a corrupted file. Other exceptions go
                    // to the next handler, which logs them and returns null.
                    persistedClass = SerializeHelper.FromBinaryFile<T>(path);
                    // Set after reading so the instance saves back to the file it came from,
                    // whatever path was stored inside it.
                    persistedClass.FilePath = path;
                }
                catch (SerializationException)
                {
                    // When true, a fresh default is saved over the unreadable file. When false,
                    // the original exception is rethrown.
                    if (createIfCorrupted)
                    {
                        logger.LogInfo("File with path " + path +
                                       " could not be deserialized. Creating a new instance of the persisted class.");
                        persistedClass = CreatePersistedClass<T>(path, logger);
                    }
                    else
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // Since system is already bootstrapped, log and eat the exception.  This will only happen on a write-up or design issue
                    logger.LogError(ex.Message, ex, false);
                    // Callers must handle a null result even when the file exists.
                    persistedClass = null;
                }
            }
            else
            {
                string tempPath = string.Format("{0}.{1}", path, _tempFileExtension);
                // check to see if a saved copy exists
                if (File.Exists(tempPath))
                {
                    // Only the temp file exists, as happens when a save stops between deleting the
                    // old file and the rename. The file is promoted to the real path before
                    // reading. This move is outside the try, so an IO failure here reaches the
                    // caller.
                    File.Move(tempPath, path);
                    try
                    {
                        // Deserialize my class from the file and return it
                        persistedClass = SerializeHelper.FromBinaryFile<T>(path);
                        persistedClass.FilePath = path;
                    }
                    catch (SerializationException)
                    {
                        if (createIfCorrupted)
                        {
                            logger.LogInfo("File with path " + path +
                                           " could not be deserialized. Creating a new instance of the persisted class.");
                            persistedClass = CreatePersistedClass<T>(path, logger);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Since system is already bootstrapped, log and eat the exception.  This will only happen on a write-up or design issue
                        logger.LogError(ex.Message, ex, false);
                        persistedClass = null;
                    }
                }
                else
                {
                    // With createIfNotFound false, a missing file yields null and nothing is
                    // written to disk.
                    if (createIfNotFound)
                    {
                        // The file doesn't exist... return a new instance
                        persistedClass = CreatePersistedClass<T>(path, logger);
                    }
                    else
                    {
                        persistedClass = null;
                    }
                }
            }

            // Null after a non-serialization read error, or when the file is missing and creation
            // is off. Otherwise FilePath equals path.
            return persistedClass;
        }

        /// <summary>
        /// Wrapper for Save since the inheritor cannot execute a base static method.
        /// </summary>
        /// <param name="logger">ICustomLogger to log any errors if an exception is encountered.</param>
        public void Save(ICustomLogger logger)
        {
            // Save this object
            LocalBinaryPersistableObject.Save(this, logger);
        }

        /// <summary>
        /// Save the specified instance.
        /// </summary>
        /// <typeparam name="T">The Type of the BinaryPersistableObject to Save.</typeparam>
        /// <param name="persistedClass">The class to save.</param>
        /// <param name="logger">ICustomLogger to log any errors if an exception is encountered.</param>
        public static void Save<T>(T persistedClass, ICustomLogger logger)
            where T : LocalBinaryPersistableObject
        {
            // Every failure is logged and swallowed, so the caller gets no signal that the save
            // did not happen.
            try
            {
                // If there is a path defined, use it; otherwise, create a default one.
                string path = persistedClass.FilePath;
                if (path == null)
                {
                    // The default file is named from T, the compile-time type at the call, not
                    // from the runtime type of the instance.
                    path = GetPath<T>();
                }

                // Save the file with a temp extension so it will not become corrupted if something goes wrong
                string tempPath = string.Format("{0}.{1}", path, _tempFileExtension);
                // The new data is fully written to the temp file before the old file is removed,
                // so a failed write leaves the previous file intact.
                SerializeHelper.ToBinaryFile(tempPath, persistedClass);

                // If the original existed, destroy it
                if (File.Exists(path))
                {
                    // Between this delete and the rename only the temp file exists. Retrieve
                    // recovers from that state by promoting it.
                    File.Delete(path);
                }

                // Rename the file
                File.Move(tempPath, path);
                // *****IF YOU ADD MORE CODE HERE, MAKE SURE IT DOESN"T NULL*******
            }
            catch (Exception ex)
            {
                logger.LogError(ex.Message, ex, false);
            }
        }

        /// <summary>
        /// Save the specified instance to the specified path.
        /// </summary>
        /// <typeparam name="T">The Type of the BinaryPersistableObject to Save.</typeparam>
        /// <param name="persistedClass">The class to save.</param>
        /// <param name="path">The path to save this file to.</param>
        /// <param name="logger">ICustomLogger to log any errors if an exception is encountered.</param>
        public static void Save<T>(T persistedClass, string path, ICustomLogger logger)
            where T : LocalBinaryPersistableObject
        {
            try
            {
                // Save the file with a temp extension so it will not become corrupted if something goes wrong
                string tempPath = string.Format("{0}.{1}", path, _tempFileExtension);
                // Same temp-then-rename order as the other Save, but path is used as given and a
                // null path is not replaced with a default.
                SerializeHelper.ToBinaryFile(tempPath, persistedClass);

                // If the original existed, destroy it
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                // Rename the file
                File.Move(tempPath, path);
                // *****IF YOU ADD MORE CODE HERE, MAKE SURE IT DOESN"T NULL*******
            }
            catch (Exception ex)
            {
                logger.LogError(ex.Message, ex, false);
            }
        }

        /// <summary>
        /// Wrapper method for Delete since inheritor cannot execute a base static method.
        /// </summary>
        /// <param name="logger">ICustomLogger to log any errors if an exception is encountered.</param>
        /// <param name="filePath">path of the serialized file</param>
        public void Delete(ICustomLogger logger, string filePath)
        {
            // Delete this object
            LocalBinaryPersistableObject.Delete<LocalBinaryPersistableObject>(logger, filePath);
        }

        /// <summary>
        /// Deletes the object from disk, if it exists.  If the object is also found in the temp save file, it is removed
        /// also.
        /// </summary>
        /// <typeparam name="T">The Type of the BinaryPersistableObject to Delete.</typeparam>
        /// <param name="logger">ICustomLogger to log any errors if an exception is encountered.</param>
        /// <param name="filePath">path to the file to delete</param>
        public static void Delete<T>(ICustomLogger logger, string filePath)
            where T : LocalBinaryPersistableObject
        {
            try
            {
                // A missing main file is reported through the catch below, so in that case a
                // leftover temp file is not removed.
                if (!File.Exists(filePath))
                {
                    throw new FileNotFoundException(string.Format("{0} was not found", filePath));
                }

                File.Delete(filePath);

                // The temp copy is removed too, so a later Retrieve cannot promote it back into
                // the main file.
                string tempPath = string.Format("{0}.{1}", filePath, _tempFileExtension);
                // check to see if a saved copy exists
                if (File.Exists(tempPath))
                {
                    File.Delete(tempPath);
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex.Message, ex, false);
            }
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the path for serialization file.
        /// Should only be called internally since the Type of T should not be left to the caller.
        /// </summary>
        /// <typeparam name="T">The Type of the BinaryPersistableObject.</typeparam>
        /// <returns>The path</returns>
        private static string GetPath<T>()
            where T : LocalBinaryPersistableObject
        {
            // GetExecutingAssembly is the assembly holding this class, so the file sits beside
            // that DLL. For a type named Prefs the result is "<that folder>\Prefs.xml".
            var assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Write the file to the same location as the executable
            return string.Format("{0}\\{1}.xml", assemblyPath, typeof(T).Name);
        }

        /// <summary>
        /// Creates a persisted class.
        /// </summary>
        /// <typeparam name="T">The Type of the BinaryPersistableObject.</typeparam>
        /// <param name="path">The path to use as the serialized file location</param>
        /// <param name="logger">ICustomLogger to log any errors if an exception is encountered.</param>
        /// <returns>A new instance of this Type</returns>
        private static T CreatePersistedClass<T>(string path, ICustomLogger logger)
            where T : LocalBinaryPersistableObject, new()
        {
            // Create the default object and return it
            T persistedClass = new T();
            // The default is written to disk at once, so a later Retrieve finds a file. A failed
            // save is only logged, and the instance is still returned.
            persistedClass.FilePath = path;
            Save(persistedClass, logger);

            return persistedClass;
        }
        #endregion
    }
}
