namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    #endregion

    /// <summary>
    /// Shows the entity whose key a query expression holds in an entity lookup (the parameter is the entity type,
    /// whose cache holds the entity), and reads back the key of the entity chosen.
    /// </summary>
    public class AggregateRootEntityToEntityKeyConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var entityType = parameter as Type;
            if (!(value is long) || entityType == null)
            {
                // Without a key or an entity type, the value passes through only if it is already
                // an entity; anything else becomes null.
                return value as AggregateRootEntity;
            }

            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            var cacheType = typeof(IEntityCache<>).MakeGenericType(entityType);
            // The check returns null for types without a registered cache, since Unity cannot
            // resolve an unregistered interface.
            if (!container.IsRegistered(cacheType))
            {
                return null;
            }

            dynamic cache = container.Resolve(cacheType);
            // The call is bound at run time to the cache closed over the entity type.
            return cache.GetEntityByKey((long)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var entity = value as AggregateRootEntity;
            // Non-entities read back as null.
            return entity == null ? null : (object)entity.EntityKey;
        }
        #endregion
    }
}
