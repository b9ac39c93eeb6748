/*
 * Code-behind that only loads its XAML markup in the constructor and exposes the result through
 * ITextWrappingColumnHeaderRenderer.
 */
using System.Windows;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class TextWrappingColumnHeaderRenderer : ITextWrappingColumnHeaderRenderer
    {
        #region Public Methods

        public TextWrappingColumnHeaderRenderer()
        {
            InitializeComponent();
            
        }

        #endregion
    }
}
