/*
 * User options view whose constructor, after building the XAML content, turns the warning_sign
 * bitmap resource into a WPF image for WarningSignImage. Its view model lives in DataContext, and
 * a mouse button handler passes the event on to ShowHelpExecute.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for UserGeneralOptionsEditView.xaml
    /// </summary>
    public partial class UserGeneralOptionsEditView : BaseEntityView, IEntityView<User>
    {
        public UserGeneralOptionsEditView()
        {
            InitializeComponent();
            var bitmap = Views.Resources.UserEditView.warning_sign;
            BitmapImage bitmapSource = Convert(bitmap);
            // WarningSignImage is created by InitializeComponent, so this assignment must come
            // after that call.
            WarningSignImage.Source = bitmapSource;
        }

        public IEntityViewModel<User> ViewModel
        {
            get { return this.DataContext as IEntityViewModel<User>; }
            set
            {
                this.DataContext = value;
            }
        }

        private void Gp2Notice_LaunchHelp(object sender, MouseButtonEventArgs e)
        {
            ShowHelpExecute();
        }

        private BitmapImage Convert(Bitmap bitmap)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                // The GDI+ bitmap is encoded as PNG into memory so WPF can decode it, and the
                // position is rewound so decoding starts at the first byte.
                bitmap.Save(memory, ImageFormat.Png);
                memory.Position = 0;
                var bitmapim = new System.Windows.Media.Imaging.BitmapImage();
                bitmapim.BeginInit();
                bitmapim.StreamSource = memory;
                // OnLoad decodes the whole image during EndInit, so the result stays usable after
                // the using block disposes the stream.
                bitmapim.CacheOption = BitmapCacheOption.OnLoad;
                bitmapim.EndInit();
                return bitmapim;
            }
        }
    }
}
