using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces
{
  /// <copydoc cref="Fenrario.Apex.Server.TransferExport.Repository.IDtoTypeInfoProvider" />
  public interface IDtoTypeInfoProvider
  {
    /// <summary>
    /// Gets the list of entity types used in transfers and import/export.
    /// </summary>
    List<Type> TransferableEntities { get; }

    /// <summary>
    /// Gets the names of the entities that are transferable.
    /// </summary>
    List<string> TransferableEntityNames { get; }

    /// <copydoc cref="Fenrario.Apex.Server.TransferExport.Repository.IDtoTypeInfoProvider.BelbemexOneManagedEntities" />
    List<Type> BelbemexOneManagedEntities { get; }

    /// <copydoc cref="Fenrario.Apex.Server.TransferExport.Repository.IDtoTypeInfoProvider.TypesInheritedFrom(Type)" />
    List<Type> TypesInheritedFrom(Type t);

    /// <copydoc cref="Fenrario.Apex.Server.TransferExport.Repository.IDtoTypeInfoProvider.Enumerations" />
    List<Type> Enumerations { get; }

    /// <copydoc cref="Fenrario.Apex.Server.TransferExport.Repository.IDtoTypeInfoProvider.DataTransferObjects" />
    List<Type> DataTransferObjects { get; }
  }
}
