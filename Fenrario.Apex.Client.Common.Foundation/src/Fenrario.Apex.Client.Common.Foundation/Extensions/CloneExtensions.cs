using System.IO;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Foundation.Extensions
{
    public static class CloneExtensions
    {
        /// <summary>
        /// Copies a data contract with all that it holds, through the data contract serializer.
        /// </summary>
        public static T DeepClone<T>(this T source)
        {
            // The serializer is built for the static type T, so a derived runtime type must be a
            // known type or the write throws.
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, source);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
