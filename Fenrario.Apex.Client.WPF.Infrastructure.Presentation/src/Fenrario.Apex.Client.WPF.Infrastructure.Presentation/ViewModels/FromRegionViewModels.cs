/*
 * Checkbox tree item that can be marked as the current region, which locks it against being
 * enabled.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class CheckboxTreeItemViewModelForCurrentRegionHierarchy : CheckboxTreeItemViewModel
    {
        private bool _isCurrentRegion;

        public CheckboxTreeItemViewModelForCurrentRegionHierarchy()
        {
            // The field already defaults to false, so this assignment returns at the equality
            // check and raises nothing.
            IsCurrentRegion = false;
        }

        public bool IsCurrentRegion
        {
            get { return _isCurrentRegion; }
            set
            {
                if (_isCurrentRegion == value)
                {
                    return;
                }

                // Setting this to true does not disable the item by itself; it only blocks later
                // attempts to enable it.
                _isCurrentRegion = value;

                // Going from true to false, allow the field to be enabled and overriden if desired
                if (!_isCurrentRegion)
                {
                    IsEnabled = true;
                }

                OnPropertyChanged(nameof(IsCurrentRegion));
            }
        }

        public override bool IsEnabled
        {
            get { return base.IsEnabled; }
            set
            {
                // Example: with IsCurrentRegion true and IsEnabled false, setting IsEnabled to
                // true returns unchanged. Setting IsCurrentRegion to false afterwards enables the
                // item.
                if (IsEnabled == value)
                {
                    return;
                }

                // Block enabling this when this is the current region
                if (IsCurrentRegion && value)
                {
                    return;
                }

                base.IsEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }
    }
}
