namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	using System.Windows.Controls;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Models;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
	using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

	/// <summary>
	/// A ViewModel representing a view of the <see cref="WorkerRestriction"/>.
	/// </summary>
	public class WorkerRestrictionViewModel : EditableViewModel
	{
		/// <summary>
		/// The WorkerRestriction.Rule property.
		/// </summary>
		private AllowDisallow _workerRestrictionsRule;

		/// <summary>
		/// The <see cref="IEntityCache{Worker}"/> instance.
		/// </summary>
		private IEntityCache<Worker> _workerCache;

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkerRestrictionViewModel"/> class.
		/// </summary>
		/// <param name="workerCache">The <see cref="IEntityCache{Worker}"/> instance.</param>
		/// <param name="entityChildrenViewModel">An entity children viewModel instance.</param>
		public WorkerRestrictionViewModel(
			IEntityCache<Worker> workerCache,
			IEntityChildrenViewModel<Worker> entityChildrenViewModel)
		{
			// Stored and also passed to AddChild. Populate, PrepareItem and validation work
			// through the property, while AddChild hands the same instance to the base class.
			_workerCache = workerCache;
			EntityChildrenViewModel = entityChildrenViewModel;
			AddChild(entityChildrenViewModel);
		}

		/// <summary>
		/// Gets or sets the EntityChildrenViewModel property.
		/// </summary>
		public IEntityChildrenViewModel<Worker> EntityChildrenViewModel { get; set; }

		/// <summary>
		/// Gets or sets the WorkerRestrictionsRule property.
		/// </summary>
		public AllowDisallow WorkerRestrictionsRule
		{
			get
			{
				return _workerRestrictionsRule;
			}

			set
			{
				// There is no equality check, so every assignment raises a change notification,
				// even with the same rule.
				_workerRestrictionsRule = value;
				OnPropertyChanged("WorkerRestrictionsRule");
			}
		}

		/// <summary>
		/// Populates the view model with the specified <see cref="WorkerRestriction"/>.
		/// </summary>
		/// <param name="item">The <see cref="WorkerRestriction"/> to be used.</param>
		public void Populate(WorkerRestriction item)
		{
			// The rule is set before the lists are rebuilt. HasUnsavedChanges is cleared last so
			// that loading does not count as an edit.
			this.WorkerRestrictionsRule = item.Rule;

			this.PopulateChildrenViewModel(item);

			// set property to false.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Gets a <see cref="WorkerRestriction"/> with the data from the view model to be persisted.
		/// </summary>
		/// <param name="item">The <see cref="WorkerRestriction"/> to populate.</param>
		public void PrepareItem(ref WorkerRestriction item)
		{
			item.Rule = this.WorkerRestrictionsRule;
			// Saved keys come only from the assigned list. Workers dropped during Populate because
			// they were missing or deleted are therefore removed from the restriction on save.
			item.WorkerEntityKeys = this.EntityChildrenViewModel.GetAssignedEntitiesKeys();

			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Validates the ViewModel
		/// </summary>
		/// <returns>ValidationResult object.</returns>
		public override ValidationResult Validate()
		{
			var result = this.ValidateRestrictions();

			return result;
		}

		/// <summary>
		/// Populates the EntityChildrenViewModel with the available workers from the IEntityCache.
		/// </summary>
		/// <param name="item">The <see cref="WorkerRestriction"/> to populate with.</param>
		private void PopulateChildrenViewModel(WorkerRestriction item)
		{
			// Both lists are rebuilt from scratch, so calling Populate twice does not duplicate
			// workers.
			EntityChildrenViewModel.UnassignedEntities.Clear();
			EntityChildrenViewModel.AssignedEntities.Clear();

			if (item.WorkerEntityKeys != null)
			{
				// Stored keys are resolved one by one. A key that no longer resolves, or that
				// resolves to a deleted worker, is skipped without any message.
				foreach (long workerEntityKey in item.WorkerEntityKeys)
				{
					var currentWorker = EntityLookupTool.LookupEntityByKey<Worker>(workerEntityKey, false);
					if (currentWorker != null && !currentWorker.IsDeleted)
					{
						EntityChildrenViewModel.AssignedEntities.Add(currentWorker);
					}
				}
			}

			// Every non-deleted cached worker that is not already assigned becomes unassigned.
			// Contains relies on Worker equality, so a looked-up instance and a cached instance
			// must compare equal, or the worker shows up in both lists.
			foreach (var worker in _workerCache.Cache)
			{
				if (!EntityChildrenViewModel.AssignedEntities.Contains(worker))
				{
					if (!worker.IsDeleted)
					{
						EntityChildrenViewModel.UnassignedEntities.Add(worker);
					}
				}
			}
		}

		/// <summary>
		/// Validates the worker restrictions rule against the assigned workers.
		/// </summary>
		/// <returns>ValidationResult for whether the values are valid or not.</returns>
		private ValidationResult ValidateRestrictions()
		{
			// With no workers at all there is nothing to restrict, so any rule passes.
			if (EntityChildrenViewModel.AssignedEntities.Count == 0 &&
				EntityChildrenViewModel.UnassignedEntities.Count == 0)
			{
				return new ValidationResult(true, null);
			}

			// Allow needs at least one assigned worker, and Disallow needs at least one worker
			// left unassigned. Example: three workers all assigned under Disallow fails, while the
			// same assignment under Allow passes.
			if ((this.WorkerRestrictionsRule == AllowDisallow.Allow &&
				 this.EntityChildrenViewModel.AssignedEntities.Count < 1) ||
				(this.WorkerRestrictionsRule == AllowDisallow.Disallow &&
				 this.EntityChildrenViewModel.UnassignedEntities.Count < 1))
			{
				return new ValidationResult(false, ProjectResources.WorkerRestrictionsRuleError);
			}

			return new ValidationResult(true, null);
		}
	}
}
