/*
 * Dialog that shows a layout XML string as text in a rich edit control. The string comes from the
 * LayoutXml dependency property. It is copied into the editor once, when the editor raises Loaded,
 * so LayoutXml has to be set before the control loads. Later changes to the property do not reach
 * the editor.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.Ribbon;
using DevExpress.XtraRichEdit.Export;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.LayoutControl;
using DevExpress.XtraRichEdit;
using DevExpress.Xpf.RichEdit.Internal;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for CannedLayoutXmlView.xaml
    /// </summary>
    public partial class CannedLayoutXmlView : BaseDialogView
    {
        public CannedLayoutXmlView(CannedLayoutXmlViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        public CannedLayoutXmlViewModel ViewModel
        {
            get { return DataContext as CannedLayoutXmlViewModel; }
            set { DataContext = value; }
        }

        public string LayoutXml
        {
            get { return GetValue(LayoutXmlProperty) as string; }
            set { SetValue(LayoutXmlProperty, value); }
        }

        #region Dependency Properties

        /// <summary>
        /// Registered with a null default, so an editor that loads before any value is set starts
        /// with empty document text.
        /// </summary>
        public static readonly DependencyProperty LayoutXmlProperty =
            DependencyProperty.Register("LayoutXml", typeof (string), typeof (CannedLayoutXmlView),
                                        new UIPropertyMetadata(null));

        #endregion

        private void RichEditControl_Loaded(object sender, RoutedEventArgs e)
        {
            var richEditControl = sender as RichEditControl;

            if (richEditControl != null)
            {
                // A new document is created first so that the text replaces whatever the control
                // held, instead of adding to it. The text is assigned as plain text, not parsed as
                // markup.
                richEditControl.CreateNewDocument(false);
                richEditControl.Document.Text = LayoutXml;
            }
        }
    }
}
