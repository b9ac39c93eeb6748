/*
 * Edit view for a CreateTerritoriesPass whose view model is exposed through DataContext, opening
 * at a default size of 900 by 720.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class CreateTerritoriesPassEditView : BaseEntityView, IEntityView<CreateTerritoriesPass> 
    {
        public CreateTerritoriesPassEditView()
        {
            InitializeComponent();

            DefaultSize = new System.Windows.Size(900, 720);
        }

        #region View Model
        
        /// <summary>
        /// The getter casts DataContext, so it yields null until a matching view model is assigned.
        /// </summary>
        public IEntityViewModel<CreateTerritoriesPass> ViewModel
        {
            get => DataContext as IEntityViewModel<CreateTerritoriesPass>;
            set => DataContext = value;
        }
        #endregion
    }
}
