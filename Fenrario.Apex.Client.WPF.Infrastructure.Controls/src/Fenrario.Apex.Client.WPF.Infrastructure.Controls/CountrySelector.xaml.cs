using DevExpress.Xpf.Editors;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// A user control to allow country selection
    /// </summary>
    public partial class CountrySelector : ComboBoxEdit
    {
        public CountrySelector()
        {
            InitializeComponent();

            // In the designer the service lookup is skipped and ItemsSource stays unset.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                //Set the ItemsSource
                ItemsSource = ServiceLocator.Current.GetInstance<ICountryDataService>().AvailableCountries;
            }
        }

        /// <summary>
        /// Changes the null value button placement while keeping the buttons already shown on the right.
        /// </summary>
        public EditorPlacement? NullValueButtonPlacementOverride
        {
            get
            {
                return this.NullValueButtonPlacement;
            }

            set
            {
                // Snapshots the right buttons before the placement changes. They are then put back
                // first, followed by whatever RightButtons holds afterwards.
                var displayedButtons = this.RightButtons.ToList();
                this.NullValueButtonPlacement = value;
                displayedButtons.AddRange(this.RightButtons.ToList());
                this.RightButtons = displayedButtons;
            }
        }
    }
}
