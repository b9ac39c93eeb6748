using System;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    /// <summary>
    /// Implements a lifetime manager for instances to last the entire length of the user session.
    /// </summary>
    /// <remarks>
    /// Unity 5's ContainerControlledLifetimeManager holds its instance once and for all; this one lets it go when the
    /// session ends (RemoveValue disposes it, as Unity 2's did) and builds a new one in the next session.
    /// </remarks>
    public class UserSessionLifetimeManager : LifetimeManager, ITypeLifetimeManager, IInstanceLifetimeManager, IFactoryLifetimeManager
    {
        /// <summary>
        /// NoValue is Unity's marker for an empty slot; while it is held, the container builds a
        /// new instance on the next resolve.
        /// </summary>
        private object _value = NoValue;

        public override object GetValue(ILifetimeContainer container = null) => _value;

        public override void SetValue(object newValue, ILifetimeContainer container = null) => _value = newValue;

        /// <summary>
        /// The instance is disposed before the reset, so the next session resolves a fresh object
        /// rather than the disposed one.
        /// </summary>
        public override void RemoveValue(ILifetimeContainer container = null)
        {
            (_value as IDisposable)?.Dispose();
            _value = NoValue;
        }

        /// <summary>
        /// GetType lets a derived manager be cloned as its own type. That type needs a public
        /// parameterless constructor.
        /// </summary>
        protected override LifetimeManager OnCreateLifetimeManager() => (LifetimeManager)Activator.CreateInstance(GetType());
    }
}
