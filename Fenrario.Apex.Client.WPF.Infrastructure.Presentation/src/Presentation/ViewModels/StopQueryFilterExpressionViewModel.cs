/*
 * Sets up a query filter over stops, taking its column choices from the stop property descriptor
 * list registered in the Unity container under a fixed name.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using Core.EntityDescriptors;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;
    using Microsoft.Practices.Unity;
    using Services;

    public class StopQueryFilterExpressionViewModel<T> : QueryExpressionViewModel<T> where T : Stop
    {
        public StopQueryFilterExpressionViewModel(IUnityContainer container, ICustomLogger logger)
            : base(container, logger)
        {
            var propertyDescriptors = container.Resolve<EntityPropertyDescriptorList<Stop>>("StopQueryPropertyDescriptorList");
            Columns = new ObservableCollection<EntityPropertyDescriptor>();
            foreach (var descriptor in propertyDescriptors)
            {
                if (!descriptor.IsQueryable) 
                    continue;

                Columns.Add(descriptor);
                // An identifier that is already registered keeps its first type, so a duplicate
                // identifier adds a column but no second type entry.
                if (PropertyTypes.ContainsKey(descriptor.Identifier) == false)
                {
                    PropertyTypes.Add(descriptor.Identifier, descriptor.PropertyType);
                }
            }

            // The columns are sorted by Title into a new collection. First throws if no descriptor
            // is queryable.
            Columns = new ObservableCollection<EntityPropertyDescriptor>(Columns.OrderBy(c => c.Title));
            Expression = new EqualToExpression();
            SelectedColumn = Columns.First();
        }
    }
}
