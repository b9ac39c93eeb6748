/*
 * A cache of TransferableEntityInfo items, listed through Items and looked up by name.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface ITransferableEntityInfoCache
    {
        TransferableEntityInfo GetTransferableEntityInfo(string name);

        List<TransferableEntityInfo> Items { get; }
    }
}
