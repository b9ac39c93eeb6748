/*
 * Base view model for one rule function. The text set through Descriptor is kept as a format
 * string, and reading Descriptor runs the virtual GenerateDescriptor, which subclasses override to
 * fill that string's placeholders with their own values. Every property change notification also
 * copies the regenerated descriptor into the linked DescriptorViewModel, so the descriptor shown
 * there tracks edits made here.
 */
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExFunctionViewModel : EditableViewModel
    {
        private ResourceExceptionRuleExFunctionType _functionType;
        private string _title;
        private string _descriptor;

        #region Properties

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public ResourceExceptionRuleExFunctionType FunctionType
        {
            get
            {
                return _functionType;
            }
            set
            {
                if (_functionType != value)
                {
                    _functionType = value;
                    OnPropertyChanged("FunctionType");
                }
            }
        }

        /// <summary>
        /// The getter and setter are not symmetric: set stores a raw template such as Within {0},
        /// and get returns that template filled by the subclass.
        /// </summary>
        public string Descriptor
        {
            get
            {
                return GenerateDescriptor();
            }
            set
            {
                if (_descriptor != value)
                {
                    _descriptor = value;
                    OnPropertyChanged("Descriptor");
                }
            }
        }

        public ResourceExceptionRuleExDescriptorViewModel DescriptorViewModel { get; set; }

        protected string FormatString
        {
            get
            {
                return _descriptor;
            }
        }
        #endregion

        #region Protected Methods

        // default implementation that simply returns the _descriptor field
        protected virtual string GenerateDescriptor()
        {
            return _descriptor;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs for every property name, including Descriptor itself; with no DescriptorViewModel
        /// attached, only the normal notification is raised.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (this.DescriptorViewModel != null)
            {
                this.DescriptorViewModel.Descriptor = this.Descriptor;
            }
        }
        #endregion
    }
}
