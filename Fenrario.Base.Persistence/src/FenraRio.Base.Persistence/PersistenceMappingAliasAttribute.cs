/*
 * Defines an attribute that stores one name string, given at construction and changeable
 * afterward.
 */
using System;

namespace Fenrario.Base.Persistence
{
    public class PersistenceMappingAliasAttribute : Attribute
    {
        public PersistenceMappingAliasAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
