/*
 * User control that, on each data context change, wraps the context in a RendererData carrying
 * Identifier and DisplayFormatString. It gives that data to a caller-supplied RendererContent
 * control and hosts that control in its renderedContent element. A DomainEntity context is first
 * wrapped in UnboundEntityColumnData; any other value is passed as it is. ShowBorder is a
 * dependency property that defaults to true.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for RendererWrapper.xaml
    /// </summary>
    public partial class RendererWrapper : UserControl
    {
        public RendererWrapper()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets identifier
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets format string
        /// </summary>
        public string DisplayFormatString { get; set; }
        /// <summary>
        /// Gets or sets renderer content
        /// </summary>
        public ContentControl RendererContent { get; set; }
        /// <summary>
        /// Gets or sets ShowBorder
        /// </summary>
        public bool ShowBorder
        {
            get
            {
                return (bool)this.GetValue(ShowBorderProperty);
            }

            set
            {
                this.SetValue(ShowBorderProperty,value);
            }
        }

        public static readonly DependencyProperty ShowBorderProperty =
            DependencyProperty.Register("ShowBorder",typeof(bool),typeof(RendererWrapper),new UIPropertyMetadata(true));

        /// <summary>
        /// Nothing happens if DataContext or RendererContent is null. RendererContent must
        /// therefore be set before a context arrives; setting it later shows nothing until the next
        /// context change.
        /// </summary>
        private void UserControl_DataContextChanged(object sender,DependencyPropertyChangedEventArgs e)
        {
            if(this.DataContext!=null && this.RendererContent!=null)
            {
                // A new RendererData is built on each change, so contexts never share one
                // instance.
                var data = new RendererData();

                if(this.DataContext is DomainEntity)
                {
                    data.Value = new UnboundEntityColumnData { Entity = this.DataContext as DomainEntity };
                }
                else
                {
                    data.Value = this.DataContext;
                }

                data.Identifier = this.Identifier;
                data.FormatString = this.DisplayFormatString; 
                this.RendererContent.DataContext = data;
                //needed to do this otherwise numbers appeared to be right aligned.
                this.renderedContent.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
                this.renderedContent.Content = this.RendererContent;
            }
        }
    }

}
