/*
 * A generic lookup that lets the user find and pick one domain entity by typing text, built around
 * an entity list view model and an expressions view model. LookupEntity turns the typed text or
 * the remembered filter into a single OR expression, writes it into a copy of the list's active
 * view configuration, and then initializes or reloads the list. When the list resets, the
 * EntitiesChanged handler selects the entity if exactly one remains and otherwise restores the
 * previous selection. Commands select, clear, refresh or create items and report the result
 * through LookupComplete. _mruExpression is shared state: ApplyFilter and UpdateFilter fill it
 * from the first composite expression, and editing LookupText clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
	/// <summary>
	/// Implementation of a view model for entity lookup.
	/// </summary>
	/// <typeparam name="T">Type derived from Entity.</typeparam>
	public class EntityLookupViewModel<T> : BaseViewModel, IEntityLookupViewModel<T>
		where T : DomainEntity
	{
		private T _selectedItem;
		private string _entityText = string.Empty;
		private bool _allowsNoneSelection;
		protected bool _allowsCheckBoxVisibility;
		private bool _allowsPurchasableFeatureVisibility;
		private bool _allowNewItems;
		private bool _hideExpressionEditor;
		private ICustomLogger _logger;
		private IEventAggregator _eventAggregator;
		private IUnityContainer _container;
		/// <summary>
		/// Sub-expressions of the last applied filter. BuildFilterExpression reuses them when there
		/// is no text and no selection, or when an item is selected and the list holds more than
		/// one entity.
		/// </summary>
		private List<SimpleExpressionBase> _mruExpression = new List<SimpleExpressionBase>();
		private bool _showEditor;
		/// <summary>
		/// The first LookupEntity call runs ListViewModel.Initialize; later calls reload
		/// ItemsSource instead. SetInitialized lets a caller skip that first Initialize.
		/// </summary>
		private bool _modelIsInitialized;
		/// <summary>
		/// Set by ApplyFilterExecute so that a reset leaving one entity does not auto-select. It is
		/// cleared only in that single-entity reset branch.
		/// </summary>
		private bool _applyingFilter;
		private SingleRegionContext _regionContextOverride;
		private string _validationInfoString;

		/// <summary>
		/// Constructs a new EntityLookupViewModel
		/// </summary>
		/// <param name="viewModel"></param>
		/// <param name="eventAggregator"></param>
		/// <param name="logger"></param>
		/// <param name="expressionsViewModel"></param>
		/// <param name="container"></param>
		public EntityLookupViewModel(IEntityListViewModel<T> viewModel, IEventAggregator eventAggregator, ICustomLogger logger, IExpressionsViewModel<T> expressionsViewModel,
			IUnityContainer container)
		{
			// Basic and advanced filtering are turned off, and auto-selection stays off until a
			// caller enables it.
			this.ExpressionsViewModel = expressionsViewModel;
			this.ExpressionsViewModel.AllowBasicFilter = false;
			this.ExpressionsViewModel.IsAdvancedFilter = false;
			this.AutoSelectionEnabled = false;

			_container = container;
			this.ListViewModel = viewModel;
			ListViewModel.AutomaticallySaveViewConfigurations = false;
			this.ListViewModel.ParentViewModel = this;
			ListViewModel.AllowEditOfRelatedItems = false;
			// These two handlers drive selection and focus whenever the list reloads or its items
			// source is replaced.
			this.ListViewModel.EntitiesChanged += this.ListViewModel_EntitiesChanged;
			this.ListViewModel.ItemsSourceModified += ListViewModel_ItemsSourceModified;
			_eventAggregator = eventAggregator;
			_logger = logger;
			_logger.SetLoggerName(GetType());
			this.SelectItemCommand = new DelegateCommandEx(this.SelectItemExecute, this.CanSelectItemExecute, _logger, true);
			this.RefreshItemsCommand = new DelegateCommandEx(this.RefreshItemsExecute, this.CanRefreshItemsExecute, _logger, true);
			this.NewItemCommand = new DelegateCommandEx(this.NewItemExecute, this.CanNewItemExecute, _logger, false);
			this.SelectNoneCommand = new DelegateCommandEx(this.SelectNoneItemExecute, this.CanSelectNoneItemExecute, _logger, true);
			this.ApplyFilterCommand = new DelegateCommandEx(this.ApplyFilterExecute, this.CanApplyFilterExecute, _logger, true);
		}

		/// <summary>
		/// Lookup entities
		/// </summary>
		public void LookupEntity()
		{
			// Expressions is replaced by a one-element array holding an OrExpression. ApplyFilter
			// and UpdateFilter cast element 0 to CompositeExpressionBase, so they depend on this
			// shape.
			this.ExpressionsViewModel.ExpressionViewModels.Clear();
			this.ExpressionsViewModel.Expressions = new SimpleExpressionBase[] { new OrExpression { Expressions = BuildFilterExpression().ToArray() } };

			// The filter goes into the active view configuration before the list is initialized or
			// reloaded below.
			ApplyFilter();

			if (!_modelIsInitialized)
			{
				ListViewModel.Initialize();
				_modelIsInitialized = true;
			}
			else
			{
				ListViewModel.ItemsSource = ListViewModel.GetEntities();
			}

			// ApplyFilter has just set _mruExpression to the built expressions. For example, typed
			// text with no selection keeps the editor collapsed, while a selected item with a
			// non-empty filter expands it.
			ExpressionEditorIsExpanded = ShowExpressionEditor();
		}

		/// <summary>
		/// Sets whether the model is initialized
		/// </summary>
		public void SetInitialized()
		{
			_modelIsInitialized = true;
		}

		/// <summary>
		/// ExpressionsViewModel
		/// </summary>
		public IExpressionsViewModel<T> ExpressionsViewModel { get; set; }

		/// <summary>
		/// ExpressionEditorIsExpanded
		/// </summary>
		public bool ExpressionEditorIsExpanded
		{
			get
			{
				return _showEditor;
			}
			set
			{
				_showEditor = value;
				OnPropertyChanged("ExpressionEditorIsExpanded");
			}
		}

		/// <summary>
		/// SelectedItem
		/// </summary>
		public T SelectedItem
		{
			get
			{
				return _selectedItem;
			}
			set
			{
				_selectedItem = value;
				// A null value leaves the list's selection untouched. A non-null value replaces it
				// with that one item.
				if (_selectedItem != null)
				{
					ListViewModel.SelectedItems.Clear();
					ListViewModel.SelectedItems.Add(_selectedItem);
				}
				OnPropertyChanged("SelectedItem");
			}
		}

		/// <summary>
		/// Allows none selection
		/// </summary>
		public bool AllowsNoneSelection
		{
			get
			{
				return _allowsNoneSelection;
			}
			set
			{
				_allowsNoneSelection = value;
				OnPropertyChanged("AllowsNoneSelection");
			}
		}

		/// <summary>
		/// Allows show preferred vehicle visibility
		/// </summary>
		public bool AllowsCheckBoxVisibility
		{
			get
			{
				return _allowsCheckBoxVisibility;
			}
			set
			{
				_allowsCheckBoxVisibility = value;
				OnPropertyChanged("AllowsCheckBoxVisibility");
			}
		}

		/// <summary>
		/// Allows Purchasable Feature Visibility
		/// </summary>
		public bool AllowsPurchasableFeatureVisibility
		{
			get
			{
				return _allowsPurchasableFeatureVisibility;
			}
			set
			{
				_allowsPurchasableFeatureVisibility = value;
				OnPropertyChanged("AllowsPurchasableFeatureVisibility");
			}
		}

		/// <summary>
		/// Allow New Items
		/// </summary>
		public bool AllowNewItems
		{
			get
			{
				return _allowNewItems;
			}
			set
			{
				_allowNewItems = value;
				OnPropertyChanged("AllowNewItems");
			}
		}

		/// <summary>
		/// Entity Text
		/// </summary>
		public string LookupText
		{
			get
			{
				return _entityText;
			}
			set
			{
				_entityText = value;
				// The selection survives only when the new text equals SelectedItem.ToString().
				// For example, with a selected item shown as "X1", setting "X1" keeps it, while
				// "X" drops the selection, the list selection and the remembered filter.
				if ((SelectedItem == null) || ((SelectedItem != null) && (SelectedItem.ToString() != value)))
				{
					_mruExpression.Clear();
					SelectedItem = null;
					ListViewModel.SelectedItems.Clear();
				}
				OnPropertyChanged("LookupText");
			}
		}

		/// <summary>
		/// Hide Advanced Editor
		/// </summary>
		public bool HideExpressionEditor
		{
			get
			{
				return _hideExpressionEditor;
			}
			set
			{
				_hideExpressionEditor = value;
				OnPropertyChanged("HideExpressionEditor");
			}
		}

		/// <summary>
		/// AutoSelectionEnabled
		/// </summary>
		public bool AutoSelectionEnabled { get; set; }

		/// <summary>
		/// ListViewModel
		/// </summary>
		public IEntityListViewModel<T> ListViewModel { get; set; }

		/// <summary>
		/// If set, is used instead of the global default region context.
		/// </summary>
		public SingleRegionContext RegionContextOverride
		{
			get
			{
				return _regionContextOverride;
			}
			set
			{
				// The value is forwarded to the list only when it changes, so repeated assignments
				// of the same context do nothing.
				if (_regionContextOverride != value)
				{
					_regionContextOverride = value;
					ListViewModel.RegionContextOverride = _regionContextOverride;
				}
			}
		}

		/// <summary>
		/// SelectItemCommand
		/// </summary>
		public ICommand SelectItemCommand { get; private set; }

		/// <summary>
		/// RefreshItemsCommand
		/// </summary>
		public ICommand RefreshItemsCommand { get; private set; }

		/// <summary>
		/// NewItemCommand
		/// </summary>
		public ICommand NewItemCommand { get; private set; }

		/// <summary>
		/// SelectNoneCommand
		/// </summary>
		public ICommand SelectNoneCommand { get; private set; }

		/// <summary>
		/// ApplyFilterCommand
		/// </summary>
		public ICommand ApplyFilterCommand { get; private set; }

		/// <summary>
		/// Event that is called when lookup operation is complete
		/// </summary>
		public event EventHandler<LookupCompleteEventArgs> LookupComplete;

		/// <summary>
		/// Event of a refresh of the lookup's items.
		/// </summary>
		public event EventHandler Refreshed;

		/// <summary>
		/// Validation Info String
		/// </summary>
		public string ValidationInfoString
		{
			get
			{
				return _validationInfoString;
			}
			private set
			{
				// PropertyChanged is raised only for an actual change.
				if (_validationInfoString != value)
				{
					_validationInfoString = value;
					OnPropertyChanged("ValidationInfoString");
				}
			}
		}

		/// <summary>
		/// Used to clean up the view model.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();

			// The list view model is owned here and is disposed along with this view model.
			if (ListViewModel != null)
			{
				ListViewModel.Dispose();
			}
		}

		/// <summary>
		/// Create a simple expression based on an Id and Description.
		/// </summary>
		protected List<SimpleExpressionBase> CreateSimpleExpression(string id, string description)
		{
			List<SimpleExpressionBase> newSimpleExpression = new List<SimpleExpressionBase>();

			// Types that are not IDescribableEntity get an empty list, so the OrExpression built
			// by LookupEntity wraps nothing.
			if (typeof(IDescribableEntity).IsAssignableFrom(typeof(T)))
			{
				// The two arguments differ when BuildFilterExpression split the text into several
				// tokens and passed the first token as id. That case uses an exact Identifier
				// match; a single token uses a contains match instead.
				if (id != description)
				{
					/* There's both an identifier and description */
					newSimpleExpression.Add(
						new EqualToExpression
						{
							PropertyName = "Identifier",
							Value = id
						});
				}
				else
				{
					/* There's only a description */
					newSimpleExpression.Add(
						new ContainsExpression
						{
							PropertyName = "Identifier",
							Value = id
						});
				}

				/* AND with a description (fuzzy) search as well */
				if (typeof(IStandardDescribableEntity).IsAssignableFrom(typeof(T)))
				{
					// The full text is matched against Description too. LookupEntity wraps this
					// list in an OrExpression, so either condition can match.
					newSimpleExpression.Add(new ContainsExpression
					{
						PropertyName = "Description",
						Value = description
					});
				}
			}

			return newSimpleExpression;
		}

		/// <summary>
		/// The editor is expanded only when a remembered filter exists and either an item is
		/// selected or the lookup text is empty.
		/// </summary>
		private bool ShowExpressionEditor()
		{
			bool showExpressionEditor = false;

			if (SelectedItem == null)
			{
				if (_mruExpression.Count > 0 &&
					LookupText == string.Empty)
				{
					showExpressionEditor = true;
				}
			}
			else
			{
				if (_mruExpression.Count > 0)
				{
					showExpressionEditor = true;
				}

			}

			return showExpressionEditor;
		}

		private List<SimpleExpressionBase> BuildFilterExpression()
		{
			List<SimpleExpressionBase> simpleExpression = new List<SimpleExpressionBase>();

			if (SelectedItem == null)
			{
				if (String.IsNullOrEmpty(LookupText))
				{
					// With no text and no selection, the remembered filter is reused as is, or an
					// empty list is returned if there is none.
					if (_mruExpression.Count > 0)
					{
						simpleExpression.AddRange(_mruExpression);
					}

					return simpleExpression;
				}

				List<String> tokens = EntityDescriber.ParseLookupString(LookupText);
				// Several tokens give an id/description pair, for example an exact match on the
				// first token plus a contains match on the whole text. One token searches the
				// whole text as the identifier.
				if (tokens.Count > 1)
				{
					simpleExpression = CreateSimpleExpression(tokens[0], LookupText);
				}
				else
				{
					simpleExpression = CreateSimpleExpression(LookupText, LookupText);
				}
			}
			else
			{
				// With an item selected, the remembered filter is reused only while the list holds
				// more than one entity; otherwise the result is empty.
				if (_mruExpression.Count > 0 && ListViewModel.EntityCount > 1)
				{
					simpleExpression.AddRange(_mruExpression);
				}
			}

			return simpleExpression;
		}

		private void UpdateFilter()
		{
			_mruExpression.Clear();
			// This throws InvalidCastException if element 0 is not a composite expression.
			_mruExpression.AddRange(((CompositeExpressionBase)ExpressionsViewModel.Expressions[0]).Expressions);
		}

		private void SelectItemExecute()
		{
			// An empty list selection is handled as an explicit "none" choice, which still fires
			// LookupComplete.
			if (ListViewModel.SelectedItems.Count > 0)
			{
				SelectedItem = ListViewModel.SelectedItems[0];

				UpdateFilter();

				FireLookupComplete(new LookupCompleteEventArgs { SelectionChanged = true });
			}
			else
			{
				SelectNoneItemExecute();
			}
		}

		/// <summary>
		/// Fires the LookupComplete event
		/// </summary>
		protected void FireLookupComplete(LookupCompleteEventArgs e)
		{
			// Without subscribers the call does nothing.
			if (LookupComplete != null)
			{
				LookupComplete.Invoke(this, e);
			}
		}

		private bool CanSelectItemExecute()
		{
			// Selection is enabled only for exactly one selected row.
			return ListViewModel.SelectedItems.Count == 1;
		}

		private void RefreshItemsExecute()
		{
			ListViewModel.RefreshItemsCommand.Execute(null);
		}

		private bool CanRefreshItemsExecute()
		{
			return true;
		}

		/// <summary>
		/// NewItemExecute
		/// </summary>
		protected virtual void NewItemExecute()
		{
			// The subscription exists only while the list's NewItemCommand runs, so
			// HandleNewItemCreation handles creations raised during that call.
			FireLookupComplete(new LookupCompleteEventArgs { NewItem = true });
			SubscriptionToken subscriptionToken = _eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Subscribe(HandleNewItemCreation);
			ListViewModel.NewItemCommand.Execute(false);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Unsubscribe(subscriptionToken);
		}

		private bool CanNewItemExecute()
		{
			// Creating items needs save permission on T for the current user.
			return UserPermissions.Current.CanSave(typeof(T));
		}

		private void HandleNewItemCreation(List<T> newItems)
		{
			// Only a single created entity becomes the selection; zero or several are ignored.
			if (newItems.Count == 1)
			{
				SelectedItem = newItems[0];
				FireLookupComplete(new LookupCompleteEventArgs { SelectionChanged = true });
			}
		}

		private void SelectNoneItemExecute()
		{
			// The list is cleared here because the SelectedItem setter leaves the list alone when
			// given null.
			ListViewModel.SelectedItems.Clear();
			SelectedItem = null;

			LookupCompleteEventArgs e = new LookupCompleteEventArgs
			{
				IsNoneSelected = true,
				SelectionChanged = true
			};

			FireLookupComplete(e);
		}

		private bool CanSelectNoneItemExecute()
		{
			return true;
		}

		private bool CanApplyFilterExecute()
		{
			return true;
		}

		private void ApplyFilter()
		{
			// A deep copy is edited and then assigned, so the list receives a new configuration
			// instance instead of a mutated one.
			var config = ListViewModel.ActiveViewConfiguration.DeepCopy();
			config.Expressions.Clear();

			foreach (var item in ExpressionsViewModel.Expressions)
			{
				config.Expressions.Add(item);
			}
			_mruExpression.Clear();
			// The applied sub-expressions are remembered so the next lookup can restore them.
			_mruExpression.AddRange(((CompositeExpressionBase)ExpressionsViewModel.Expressions[0]).Expressions);

			ListViewModel.ActiveViewConfiguration = config;
		}

		private void ApplyFilterExecute()
		{
			_applyingFilter = true;
			ApplyFilter();
		}

		void ListViewModel_EntitiesChanged(object source, CollectionChangedEventArgs<T> e)
		{
			// The prior selection is kept so it can be restored after a reset that leaves zero or
			// several entities.
			T s = SelectedItem;

			if (e.ChangeType == CollectionChangedType.Reset)
			{
				SelectedItem = null;

				// With exactly one entity, the auto-select path runs SelectItemExecute, which
				// updates the filter and fires LookupComplete with SelectionChanged. The other
				// path only focuses and selects. Both return early, so the validation string and
				// the plain LookupComplete below are skipped.
				if (ListViewModel.EntityCount == 1)
				{
					if (AutoSelectionEnabled && _applyingFilter == false)
					{
						SelectedItem = e.Items[0];
						ListViewModel.FocusedItem = e.Items[0];
						SelectItemExecute();
					}
					else
					{
						ListViewModel.FocusedItem = e.Items[0];
						SelectedItem = e.Items[0];
					}

					if (_applyingFilter)
					{
						_applyingFilter = false;
					}

					return;
				}
				else
				{
					// The setter puts a non-null previous item back into the list's SelectedItems.
					SelectedItem = s;
					ListViewModel.FocusedItem = s;
				}
			}

			// Non-reset changes come straight here. An empty list shows the "no items found"
			// message, and any other count clears it.
			if (ListViewModel.EntityCount == 0)
			{
				ValidationInfoString = ProjectResources.NoItemsFound;
			}
			else
			{
				ValidationInfoString = string.Empty;
			}

			FireLookupComplete(new LookupCompleteEventArgs());
		}

		private void ListViewModel_ItemsSourceModified(object sender, EventArgs e)
		{
			// Focus is put back on the current selection after the items source is replaced, for
			// example by the reload in LookupEntity.
			if (_selectedItem != null)
			{
				ListViewModel.FocusedItem = _selectedItem;
			}
		}
	}
}
