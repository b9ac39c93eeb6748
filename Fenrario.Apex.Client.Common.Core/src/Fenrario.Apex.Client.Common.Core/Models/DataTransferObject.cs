#pragma warning disable 1591
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class DataTransferObjectExtensions
    {
        /// <summary>
        /// Returns a copy of this Object performed using c# Serialization
        /// </summary>
        /// <typeparam name="T">A Type of DataTransferObject</typeparam>
        /// <param name="self">A Strongly typed DataTransferObject that is made as the return type</param>
        /// <returns>A copy of the Object based on the type DataTransferObject performed using c# Serialization</returns>
        public static T DeepCopy< T >( this T self ) where T : DataTransferObject
        {
            // The cast to object makes this a plain reference null check, so no user-defined
            // equality operator on T can affect it.
            if((object)self == null)
                throw new NullReferenceException();
            
            // This checks the static type T, not the runtime type of self, and only T's own
            // Serializable flag.
            if (!typeof(T).IsSerializable)
                throw new ArgumentException("The object is not serializable.");

            // Serialise and deserialise to create deep copies
            using( var ms = new MemoryStream() )
            {
                var formatter= new BinaryFormatter();
                formatter.Serialize( ms, self );
                // Rewind the stream so deserialization starts at the first written byte rather
                // than at the end.
                ms.Position = 0;
                return (T) formatter.Deserialize( ms );
            }
        }
    }
}
#pragma warning restore 1591
