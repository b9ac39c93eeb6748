/*
 * Converts between WPF GridLength and the serializable LayoutSize by copying the numeric value and
 * the grid unit type.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives
{
    using System.Windows;

    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

    public static class GridLengthExtensions
    {
        public static LayoutSize ConvertToLayoutSize(this GridLength self)
        {
            return new LayoutSize
            {
                Value = self.Value,
                GridUnit = self.GridUnitType
            };
        }

        /// <summary>
        /// The GridLength it extends is ignored; the result comes only from layoutSize.
        /// </summary>
        public static GridLength ConvertFromLayoutSize(this GridLength self, LayoutSize layoutSize)
        {
            return new GridLength(layoutSize.Value, layoutSize.GridUnit);
        }
    }
}
