/*
 * Adds forgiving, lifetime-aware helpers to a Unity container. The TryResolve overloads turn any
 * resolution failure into null. GetLifetimeManager scans the registrations for one with the given
 * type, name and exact lifetime manager type, with transient as the default. The register helpers
 * build on that lookup: when a matching registration exists they re-register or refill it so its
 * held object survives, otherwise they register with the caller's manager. RemoveSingletons
 * empties held values but leaves the registrations in place.
 */
using Microsoft.Practices.Unity;
using System;
using System.Linq;

namespace Fenrario.Apex.Client.Common.Foundation.Extensions
{
    public static class UnityContainerExtensions
    {
        /// <summary>
        /// Every exception from Resolve gives null, including one thrown while constructing the
        /// type, so a caller cannot tell an unregistered type from one that failed to build.
        /// </summary>
        public static object TryResolve(this IUnityContainer container, Type type)
        {
            try
            {
                return container.Resolve(type);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static T TryResolve<T>(this IUnityContainer container)
        {
            return (T)container.TryResolve(typeof(T));
        }

        public static object TryResolve(this IUnityContainer container, Type type, string name)
        {
            try
            {
                return container.Resolve(type, name);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static T TryResolve<T>(this IUnityContainer container, string name)
        {
            return (T)container.TryResolve(typeof(T), name);
        }

        public static LifetimeManager GetLifetimeManager<T>(this IUnityContainer container, string name = null,
            Type lifetimeManagerType = null)
        {
            // With no manager type given, only TransientLifetimeManager registrations are searched
            // for, so a ContainerControlledLifetimeManager registration of T returns null here.
            return container.GetLifetimeManager(typeof(T), lifetimeManagerType ?? typeof(TransientLifetimeManager), name);
        }

        public static LifetimeManager GetLifetimeManager(this IUnityContainer container, Type type, string name = null,
            Type lifetimeManagerType = null)
        {
            return container.GetLifetimeManager(type, lifetimeManagerType ?? typeof(TransientLifetimeManager), name);
        }

        /// <summary>
        /// Returns the first registration that matches on all three keys. The manager type must be
        /// equal, not a subclass. A registration with no manager never matches, and a null name
        /// matches only the unnamed registration.
        /// </summary>
        private static LifetimeManager GetLifetimeManager(this IUnityContainer container, Type type,
            Type lifetimeManagerType, string name = null)
        {
            foreach (var registration in container.Registrations)
            {
                if (registration.RegisteredType == type
                    && registration.LifetimeManager?.GetType() == lifetimeManagerType
                    && registration.Name == name)
                {
                    return registration.LifetimeManager;
                }
            }

            return null;
        }

        public static void RegisterTypeAsSingleton<TFrom, TTo>(this IUnityContainer container, LifetimeManager lifetimeManager,
            params InjectionMember[] injectionMembers) where TTo : TFrom
        {
            // Only the unnamed registration whose manager has exactly the passed manager's type
            // counts; when one is found, the passed manager instance goes unused.
            var registered = container.GetLifetimeManager<TFrom>(null, lifetimeManager.GetType());
            if (registered != null)
            {
                container.RegisterType<TFrom, TTo>(registered.Renewed(), injectionMembers);
            }
            else
            {
                // The cast throws InvalidCastException if the passed manager does not implement
                // ITypeLifetimeManager.
                container.RegisterType<TFrom, TTo>((ITypeLifetimeManager)lifetimeManager, injectionMembers);
            }
        }

        public static void RegisterTypeAsSingleton<TFrom, TTo>(this IUnityContainer container, string name, LifetimeManager lifetimeManager,
            params InjectionMember[] injectionMembers) where TTo : TFrom
        {
            // Same as the unnamed overload, but the lookup and the new registration both use the
            // name.
            var registered = container.GetLifetimeManager<TFrom>(name, lifetimeManager.GetType());
            if (registered != null)
            {
                container.RegisterType<TFrom, TTo>(name, registered.Renewed(), injectionMembers);
            }
            else
            {
                container.RegisterType<TFrom, TTo>(name, (ITypeLifetimeManager)lifetimeManager, injectionMembers);
            }
        }

        // Registered again without a lifetime manager, Unity 5 would make the type transient; as under Unity 2, the
        // type keeps the lifetime it had, and what that lifetime holds: a manager of the same kind takes it over.
        private static ITypeLifetimeManager Renewed(this LifetimeManager registered)
        {
            // The existing manager produces the new one, which the new registration then takes.
            var renewed = registered.CreateLifetimePolicy();
            var value = registered.GetValue();
            // NoValue marks an empty manager, so only an object actually held is moved across; an
            // empty manager yields an empty renewed one.
            if (value != LifetimeManager.NoValue)
            {
                renewed.SetValue(value);
            }

            return (ITypeLifetimeManager)renewed;
        }

        public static void RegisterInstanceAsSingleton<T>(this IUnityContainer container, T instance, LifetimeManager lifetimeManager)
        {
            // If the unnamed registration of T already uses this kind of manager, only the object
            // it holds is replaced, and the registration itself is kept.
            var lm = container.GetLifetimeManager<T>(null, lifetimeManager.GetType());

            if (lm == null)
            {
                // The cast throws InvalidCastException if the manager does not implement
                // IInstanceLifetimeManager.
                container.RegisterInstance(instance, (IInstanceLifetimeManager)lifetimeManager);
                return;
            }

            lm.SetValue(instance);
        }

        public static void RemoveSingletons<TLifetimeManager>(this IUnityContainer container)
            where TLifetimeManager : LifetimeManager
        {
            // The list is copied before values are removed. Matching uses "is", so subclasses of
            // the manager type are cleared too, unlike the exact match in GetLifetimeManager.
            foreach (var registration in container.Registrations.Where(r => r.LifetimeManager is TLifetimeManager).ToList())
            {
                registration.LifetimeManager.RemoveValue();
            }
        }

        /// <summary>
        /// The Guid's default string form, 32 hex digits with hyphens, becomes the registration
        /// name, so one Guid always maps to the same named registration.
        /// </summary>
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, Guid guid)
            where TTo : TFrom
        {
            return container.RegisterType<TFrom, TTo>(guid.ToString());
        }
    }
}
