/*
 * Holds an alert option's colour and enabled flag while it is being edited. Populate copies both
 * values in from an AlertOption, bound controls change them through the properties, and
 * PrepareItem writes them back. Each setter raises a change notification only when the new value
 * differs from the stored one.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public abstract class AlertOptionViewModel : EditableViewModel
    {
        #region Fields
        private Color _color;
        private bool _enabled;
        #endregion

        #region Methods
        public void Populate(AlertOption item)
        {
            Color = item.Color;
            Enabled = item.Enabled;
        }

        /// <summary>
        /// Overwrites both values on the caller's item. If neither Populate nor a setter ran first,
        /// the item gets false and the default Color.
        /// </summary>
        public void PrepareItem(ref AlertOption item)
        {
            item.Color = Color;
            item.Enabled = Enabled;
        }
        #endregion

        #region Properties
        public Color Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged("Color");
                }
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }
        #endregion
    }
}
