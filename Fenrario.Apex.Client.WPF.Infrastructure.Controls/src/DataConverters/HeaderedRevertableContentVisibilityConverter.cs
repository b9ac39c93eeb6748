/*
 * Picks the visibility of one of two paired elements from two bound flags, an emptiness flag and
 * an overridable flag. The converter parameter says which element is asking. When the row is
 * overridable, the element marked "true" is laid out and the other is collapsed; otherwise the
 * reverse applies. The element that is laid out is Visible when empty and Hidden otherwise, so it
 * still keeps its space.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Used to convert appropriate Visibility of related controls marked as <see cref="Visibility.Collapsed"/>.
    /// </summary>
    internal class HeaderedRevertableContentVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // With no parameter, the caller counts as the control element. Any string other than
            // "true", including "True", marks the other element.
            var isControl = true;
            var conditionalParameter = parameter as string;
            if (parameter != null)
            {
                isControl = conditionalParameter.CompareTo("true") == 0;
            }

            // Values that are not booleans, such as a binding that is still unset, become null
            // here and collapse the element.
            var isEmpty = values[0] as bool?;
            var isOverridable = values[1] as bool?;
            if (!isEmpty.HasValue || !isOverridable.HasValue)
            {
                return Visibility.Collapsed;
            }
            
            if (isOverridable.Value)
            {
                if (isControl)
                {
                    // ReSharper disable once PossibleInvalidOperationException
                    if (isEmpty.Value)
                    {
                        return Visibility.Visible;
                    }

                    return Visibility.Hidden;
                }

                return Visibility.Collapsed;
            }

            if (isControl)
            {
                return Visibility.Collapsed;
            }

            // ReSharper disable once PossibleInvalidOperationException
            if (isEmpty.Value)
            {
                return Visibility.Visible;
            }

            return Visibility.Hidden;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
