/*
 * Edits a service time type: Populate fills the identifier, description, color and child detail
 * list from the entity, and PrepareItem writes them back, stamping the business unit from the
 * region context. The color choices offered alongside are the colors of every cached entity, read
 * once at construction. Validate checks the identifier, the description and that every detail has
 * an order class before the base rules run. On save, each detail marked as added is turned into a
 * fresh-keyed copy marked Update, and the original is reset to None.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;


namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	public class ServiceTimeTypeViewModel : EntityViewModel<ServiceTimeType>
	{
		#region Fields
		private SingleRegionContext _regionContext;
		private IEntityCache<ServiceTimeType> _entityCache;
		private long _businessUnitEntityKey;
		private string _identifier;
		private string _description;
		private Color _color;
		#endregion

		#region Constructor
		public ServiceTimeTypeViewModel(
			SingleRegionContext regionContext, 
			IEntityCache<ServiceTimeType> entityCache,
			IEntityDetailListViewModel<ServiceTimeTypeServiceTimeDetail> entityDetailListControlViewModel)
		{
			_regionContext = regionContext;
			// .Value throws if the region context has no business unit key, so one must be set
			// before construction; the key is read once here and reused by every PrepareItem.
			_businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
			_entityCache = entityCache;

			AdditionalColors = new ObservableCollection<Color>();
			AddAdditionalColors();
			
			EntityDetailListViewModel = entityDetailListControlViewModel;
			// The detail list is told whether the current user may save service time types.
			EntityDetailListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof (ServiceTimeType));
			AddChild(EntityDetailListViewModel);
		}
		#endregion
		
		#region Properties
		public string Identifier
		{
			get { return _identifier; }
			set
			{
				if (_identifier != value)
				{
					_identifier = value; 
					OnPropertyChanged("Identifier");
				}
			}
		}

		public string Description
		{
			get { return _description; }
			set
			{
				if (_description != value)
				{
					_description = value;
					OnPropertyChanged("Description");
				}
			}
		}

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

		public ObservableCollection<Color> AdditionalColors { get; set; }

		public IEntityDetailListViewModel<ServiceTimeTypeServiceTimeDetail> EntityDetailListViewModel { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Adds one color per cached entity in cache index order, with duplicates kept.
		/// </summary>
		private void AddAdditionalColors()
		{
			AdditionalColors.Clear();
			for (var i = 0; i < _entityCache.Count; i++)
			{
				AdditionalColors.Add(_entityCache.GetEntityByIndex(i, true).Color);
			}
		}
		
		/// <summary>
		/// Changes and returns the same list, so [A(Add), B(Update)] becomes [A(None), B(Update),
		/// A'(Update)]. A' is a deep copy of A that carries the key a newly constructed detail
		/// gets.
		/// </summary>
		private System.Collections.Generic.List<ServiceTimeTypeServiceTimeDetail> GetServiceTimeDetails(
			System.Collections.Generic.List<ServiceTimeTypeServiceTimeDetail> details)
		{
			var addedDetails = details
				.Where(d => d.Action == ActionType.Add)
				.ToList();

			if (!addedDetails.Any()) return details;
			
			foreach (var addedDetail in addedDetails)
			{
				var copy = addedDetail.DeepCopy();
				copy.EntityKey = new ServiceTimeTypeServiceTimeDetail().EntityKey;
				copy.Action = ActionType.Update;
				details.Add(copy);
				addedDetail.Action = ActionType.None;
			}

			return details;
		}

		public override ValidationResult Validate()
		{
			var result = ServiceTimeType.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
			if (!result.IsValid) return result;

			result = ServiceTimeType.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
			if (!result.IsValid) return result;

			// A detail without an order class blocks saving before the base rules run.
			if (EntityDetailListViewModel.Items.Any(x => x.OrderClass == null))
			{
				return new ValidationResult(false, ProjectResources.ServiceTimeDetailWithNoOrderClassAssignedCaption);
			}

			return base.Validate();

		}

		public override void Populate(ServiceTimeType item, 
										EntityEditState editState, 
										Collection<ServiceTimeType> existingEntities )
		{
			base.Populate(item, editState, null);

			// The identifier is carried over only when editing an existing entity and starts blank
			// in any other edit state, while the description and color are always kept.
			Identifier = editState == EntityEditState.Existing ? item.Identifier ?? string.Empty : string.Empty;
			Description = item.Description ?? string.Empty;
			// A missing color is replaced by a random one.
			Color = item.Color ?? Color.ChooseRandomColor(null);
			// Uses the EditState just set by the base Populate.
			EntityDetailListViewModel.Populate(item.Details, EditState);

			HasUnsavedChanges = false;
		}

		public override void PrepareItem(ref ServiceTimeType item)
		{
			base.PrepareItem(ref item);
			
			item.BusinessUnitEntityKey = _businessUnitEntityKey;
			item.Identifier = Identifier;
			item.Description = Description;
			item.Color = Color;

			// ToList hands GetServiceTimeDetails a separate list to append copies to, so the
			// detail list view model's Items collection does not grow.
			var madeChanges = GetServiceTimeDetails(EntityDetailListViewModel.Items.ToList());
			item.Details = madeChanges.ToArray();
			HasUnsavedChanges = false;
		}

		#endregion
	}
}
