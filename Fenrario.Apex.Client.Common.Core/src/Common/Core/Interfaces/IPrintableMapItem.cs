/*
 * A printable map item with a type name, description, display color and type image. Models.Color
 * is qualified because System.Drawing also defines Color.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Drawing;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IPrintableMapItem
    {
        string PrintType { get; }

        string PrintDescription { get; }

        Models.Color DisplayColor { get; }

        Bitmap PrintTypeImage { get; }
    }
}
