/*
 * Master-detail view model whose only behaviour is to give its base a title built from the plural
 * title in the entity type attributes of T.
 */
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityMasterDetailViewModel<T, U> : BaseViewModel
    {
        public EntityMasterDetailViewModel(Foundation.Interfaces.ITitleViewModel titleInfo)
            : base(new TitleViewModel { Title = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural })
        {     
        }
    }
}
