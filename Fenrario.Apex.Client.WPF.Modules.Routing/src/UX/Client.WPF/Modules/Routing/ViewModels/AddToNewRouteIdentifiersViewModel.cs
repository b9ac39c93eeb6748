/*
 * Backs a dialog where the user reviews and adjusts proposed identifiers for newly built routes
 * before accepting them. The constructor loads the prefix mode, constant prefix, separator,
 * minimum digits and start-from choice from ManifestViewSettings, and OkExecute writes them back.
 * Populate supplies the entries and the identifiers already in use. After that, changes to these
 * settings, or to an entry's template or depot, run RegenerateIdentifiers. It gives each entry a
 * ProposedIdentifier that clashes with no reserved one. Several changes also run
 * RefreshStartFromOptions, which rebuilds the start-from captions with a preview of the first
 * suffix.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels {
	/// <summary>
	/// Pairs a prefix mode with the caption shown for it in the selector.
	/// </summary>
	public class PrefixModeOption {
	    public PrefixModeOption(NewRouteIdentifierPrefixMode mode, string displayName) {
			Mode = mode;
			DisplayName = displayName;
		}

		public NewRouteIdentifierPrefixMode Mode { get; }
		public string DisplayName { get; }
	}

	/// <summary>
	/// Pairs a start-from strategy with its caption; RefreshStartFromOptions rebuilds these with a
	/// suffix preview appended.
	/// </summary>
	public class StartFromOption {
	    public StartFromOption(NewRouteIdentifierStartFrom startFrom, string displayName) {
			StartFrom = startFrom;
			DisplayName = displayName;
		}

		public NewRouteIdentifierStartFrom StartFrom { get; }
		public string DisplayName { get; }
	}

	public class AddToNewRouteIdentifiersViewModel : BaseDialogViewModel {
		private bool _reviewRoutes;
		private int _minDigits;
		private PrefixModeOption _selectedPrefixModeOption;
		private string _prefixText;
		private string _constantPrefix;
		private bool _useSeparator;
		private StartFromOption _selectedStartFromOption;
		/// <summary>
		/// Stays null until Populate runs; while null, RegenerateIdentifiers does nothing and both
		/// start-from previews show suffix 1.
		/// </summary>
		private HashSet<string> _existingSessionIdentifiers;
		/// <summary>
		/// True only while RefreshStartFromOptions raises its change notifications, so values that
		/// bindings push back into the start-from setters are ignored.
		/// </summary>
		private bool _refreshingStartFromOptions;

		public AddToNewRouteIdentifiersViewModel(ManifestPersistableSettings manifestPersistableSettings) {
			Entries = new ObservableCollection<NewRouteIdentifierEntry>();
			OkCommand = new DelegateCommandEx(OkExecute, CanOkExecute, true);

			// Only OkExecute clears this, so closing the dialog any other way reports
			// cancellation.
			IsCancelled = true;
			TitleInfo.Title = ProjectResources.ReviewNewRouteIdentifiersTitle;
			HasUnsavedChanges = false;

			_manifestViewSettings = manifestPersistableSettings.ManifestViewSettings;
			_reviewRoutes = _manifestViewSettings.ReviewNewRoutesInScrollMode;
			_minDigits = _manifestViewSettings.NewRouteIdentifierMinDigits;

			PrefixModeOptions = new List<PrefixModeOption> {
				new PrefixModeOption(NewRouteIdentifierPrefixMode.Template, ProjectResources.TemplatePrefixModeCaption),
				new PrefixModeOption(NewRouteIdentifierPrefixMode.Depot, ProjectResources.DepotPrefixModeCaption),
				new PrefixModeOption(NewRouteIdentifierPrefixMode.Constant, ProjectResources.ConstantPrefixModeCaption),
				new PrefixModeOption(NewRouteIdentifierPrefixMode.None, ProjectResources.NoneTemplateCaption)
			};
			NewRouteIdentifierPrefixMode persistedPrefixMode = _manifestViewSettings.NewRouteIdentifierPrefixMode;
			// A persisted mode that matches none of the four options falls back to the first one,
			// Template.
			_selectedPrefixModeOption =
				PrefixModeOptions.FirstOrDefault(o => o.Mode == persistedPrefixMode) ??
				PrefixModeOptions[0];
			_constantPrefix = _manifestViewSettings.NewRouteIdentifierConstantPrefix ?? string.Empty;
			// Other modes get their display text from the first entry later, in
			// UpdatePrefixTextForCurrentMode when Populate runs.
			_prefixText = persistedPrefixMode == NewRouteIdentifierPrefixMode.Constant
				? _constantPrefix
				: string.Empty;
			_useSeparator = _manifestViewSettings.NewRouteIdentifierUseSeparator;

			NewRouteIdentifierStartFrom persistedStartFrom = _manifestViewSettings.NewRouteIdentifierStartFrom;
			StartFromOptions = new List<StartFromOption> {
				new StartFromOption(NewRouteIdentifierStartFrom.FirstAvailable, ProjectResources.FirstAvailableStartFromCaption),
				new StartFromOption(NewRouteIdentifierStartFrom.NextSequential, ProjectResources.NextSequentialStartFromCaption)
			};
			// The fallback here is index 1, NextSequential, while RefreshStartFromOptions falls
			// back to index 0, FirstAvailable.
			_selectedStartFromOption =
				StartFromOptions.FirstOrDefault(o => o.StartFrom == persistedStartFrom) ??
				StartFromOptions[1];

			// There are no entries or existing identifiers yet, so this only replaces the option
			// list with captioned copies and re-matches the selection by its StartFrom value.
			RefreshStartFromOptions();
		}

		public ObservableCollection<NewRouteIdentifierEntry> Entries { get; private set; }
		public ICommand OkCommand { get; private set; }
		public bool IsCancelled { get; private set; }

		public bool ReviewRoutes {
			get { return _reviewRoutes; }
			set {
				if (_reviewRoutes != value) {
					_reviewRoutes = value;
					OnPropertyChanged("ReviewRoutes");
				}
			}
		}

		public int MinDigits {
			get { return _minDigits; }
			set {
				// Negative input becomes 0, and PadLeft(0) leaves numbers unpadded; for example,
				// -3 stores 0 and suffix 7 renders as "7".
				var clamped = Math.Max(0, value);
				if (_minDigits != clamped) {
					_minDigits = clamped;
					OnPropertyChanged("MinDigits");
					RegenerateIdentifiers();
					RefreshStartFromOptions();
				}
			}
		}

		public List<PrefixModeOption> PrefixModeOptions { get; private set; }

		public PrefixModeOption SelectedPrefixModeOption {
			get { return _selectedPrefixModeOption; }
			set {
				// Options are compared by instance, so a different object carrying the same mode
				// still counts as a change.
				if (!ReferenceEquals(_selectedPrefixModeOption, value)) {
					_selectedPrefixModeOption = value;
					OnPropertyChanged("SelectedPrefixModeOption");
					OnPropertyChanged("IsPrefixTextEnabled");
					OnPropertyChanged("IsUseSeparatorEnabled");
					// RegenerateIdentifiers reads _constantPrefix and each entry's template or
					// depot, not PrefixText, so this call only refreshes the displayed text.
					UpdatePrefixTextForCurrentMode();
					RegenerateIdentifiers();
					RefreshStartFromOptions();
				}
			}
		}

		public NewRouteIdentifierPrefixMode PrefixMode {
			// A null selection is treated as Template.
			get { return _selectedPrefixModeOption?.Mode ?? NewRouteIdentifierPrefixMode.Template; }
		}

		public NewRouteIdentifierMethod IdentifierMethod {
			get { return PrefixMode == NewRouteIdentifierPrefixMode.None ? NewRouteIdentifierMethod.Numeric : NewRouteIdentifierMethod.TemplateSuffix; }
		}

		public string PrefixText {
			get { return _prefixText; }
			set {
				if (_prefixText != value) {
					_prefixText = value;
					OnPropertyChanged("PrefixText");
					// Outside Constant mode, edits change only the displayed text; identifiers are
					// not regenerated.
					if (PrefixMode == NewRouteIdentifierPrefixMode.Constant) {
						_constantPrefix = value;
						RegenerateIdentifiers();
					}
				}
			}
		}

		public bool IsPrefixTextEnabled {
			get { return PrefixMode == NewRouteIdentifierPrefixMode.Constant; }
		}

		public bool UseSeparator {
			get { return _useSeparator; }
			set {
				if (_useSeparator != value) {
					_useSeparator = value;
					OnPropertyChanged("UseSeparator");
					RegenerateIdentifiers();
					RefreshStartFromOptions();
				}
			}
		}

		public bool IsUseSeparatorEnabled {
			get { return PrefixMode != NewRouteIdentifierPrefixMode.None; }
		}

		public List<StartFromOption> StartFromOptions { get; private set; }

		public StartFromOption SelectedStartFromOption {
			get { return _selectedStartFromOption; }
			set {
				if (_refreshingStartFromOptions) {
					return;
				}

				if (!ReferenceEquals(_selectedStartFromOption, value)) {
					_selectedStartFromOption = value;
					OnPropertyChanged("SelectedStartFromOption");
					RegenerateIdentifiers();
				}
			}
		}

		public NewRouteIdentifierStartFrom IdentifierStartFrom {
			// A null selection means FirstAvailable here but NextSequential in SelectedStartFrom.
			get { return _selectedStartFromOption?.StartFrom ?? NewRouteIdentifierStartFrom.FirstAvailable; }
		}

		public NewRouteIdentifierStartFrom SelectedStartFrom {
			get { return _selectedStartFromOption?.StartFrom ?? NewRouteIdentifierStartFrom.NextSequential; }
			set {
				if (_refreshingStartFromOptions) {
					return;
				}

				// Selects by enum value; a value with no matching option is ignored, and only
				// "SelectedStartFrom" is raised.
				var match = StartFromOptions?.FirstOrDefault(o => o.StartFrom == value);
				if (match != null && !ReferenceEquals(_selectedStartFromOption, match)) {
					_selectedStartFromOption = match;
					OnPropertyChanged("SelectedStartFrom");
					RegenerateIdentifiers();
				}
			}
		}

		public bool IsStartFromOptionEnabled {
			get { return true; }
		}

		private ManifestViewSettings _manifestViewSettings { get; set; }

		public void Populate(List<NewRouteIdentifierEntry> entries) {
			// An empty, non-null set still enables regeneration, with no identifiers treated as
			// taken.
			Populate(entries, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
		}

		public void Populate(List<NewRouteIdentifierEntry> entries, HashSet<string> existingSessionIdentifiers) {
			// Copied with a case-insensitive comparer, so "R01" and "r01" count as the same
			// identifier.
			_existingSessionIdentifiers = new HashSet<string>(existingSessionIdentifiers, StringComparer.OrdinalIgnoreCase);
			// Populate itself does not regenerate, so entries keep their incoming
			// ProposedIdentifier until a setting or an entry's template or depot changes.
			RefreshStartFromOptions();

			// Handlers are detached from the old entries so they stop driving regeneration after
			// being replaced.
			foreach (NewRouteIdentifierEntry entry in Entries) {
				entry.PropertyChanged -= Entry_PropertyChanged;
			}
			Entries.Clear();

			foreach (NewRouteIdentifierEntry entry in entries) {
				entry.PropertyChanged += Entry_PropertyChanged;
				Entries.Add(entry);
			}

			UpdatePrefixTextForCurrentMode();
		}

		private void Entry_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "ProposedIdentifier" ||
				e.PropertyName == "SelectedTemplate" ||
				e.PropertyName == "SelectedDepot") {
				// Makes WPF re-query command states, so the OK button's enabled state follows the
				// edit.
				CommandManager.InvalidateRequerySuggested();
			}

			if (e.PropertyName == "SelectedTemplate" && PrefixMode == NewRouteIdentifierPrefixMode.Template) {
				// Only the first entry drives the displayed prefix text, but a change on any entry
				// regenerates every identifier.
				if (sender == Entries.FirstOrDefault()) {
					UpdatePrefixTextForCurrentMode();
				}

				RegenerateIdentifiers();
			}

			if (e.PropertyName == "SelectedDepot" && PrefixMode == NewRouteIdentifierPrefixMode.Depot) {
				if (sender == Entries.FirstOrDefault()) {
					UpdatePrefixTextForCurrentMode();
				}

				RegenerateIdentifiers();
			}
		}

		public Dictionary<long, string> GetIdentifierMap() {
			// ToDictionary throws ArgumentException if two entries share a BuiltRouteEntityKey.
			return Entries.ToDictionary(e => e.BuiltRouteEntityKey, e => e.ProposedIdentifier);
		}

		public Dictionary<long, RouteTemplate> GetTemplateMap() {
			return Entries
				.Where(e => e.SelectedTemplate != null && e.SelectedTemplate.EntityKey > 0)
				.ToDictionary(e => e.BuiltRouteEntityKey, e => e.SelectedTemplate);
		}

		public Dictionary<long, Depot> GetDepotMap() {
			// A template with key 0 counts as no template; an entry goes here only when it lacks a
			// real template and has a depot.
			return Entries
				.Where(e => (e.SelectedTemplate == null || e.SelectedTemplate.EntityKey == 0) && e.SelectedDepot != null)
				.ToDictionary(e => e.BuiltRouteEntityKey, e => e.SelectedDepot);
		}

		private bool CanOkExecute(object o) {
			if (!Entries.Any()) {
				return false;
			}

            // Every entry needs a non-empty identifier, no validation error, and either a template
            // with a positive key or a depot.
            return Entries.All(e =>
                !string.IsNullOrEmpty(e.ProposedIdentifier) &&
                !e.HasValidationError &&
                ((e.SelectedTemplate != null && e.SelectedTemplate.EntityKey > 0) || e.SelectedDepot != null));
		}

        private void OkExecute(object o) {
            IsCancelled = false;

			_manifestViewSettings.ReviewNewRoutesInScrollMode = _reviewRoutes;
			_manifestViewSettings.NewRouteIdentifierMethod = IdentifierMethod;
			_manifestViewSettings.NewRouteIdentifierMinDigits = _minDigits;
			_manifestViewSettings.NewRouteIdentifierStartFrom = IdentifierStartFrom;
			_manifestViewSettings.NewRouteIdentifierPrefixMode = PrefixMode;
			// The constant prefix is saved whatever the current mode, so it survives switching to
			// another mode and back.
			_manifestViewSettings.NewRouteIdentifierConstantPrefix = _constantPrefix;
			_manifestViewSettings.NewRouteIdentifierUseSeparator = _useSeparator;

			FireRequestClose(o);
		}

		private void RegenerateIdentifiers() {
			if (_existingSessionIdentifiers == null || !Entries.Any()) {
				return;
			}

			// A working copy: each proposal is added so later entries skip it, and
			// _existingSessionIdentifiers stays unchanged.
			var reserved = new HashSet<string>(_existingSessionIdentifiers, StringComparer.OrdinalIgnoreCase);
			var prefixMode = PrefixMode;
			var useSeparator = _useSeparator;

			if (prefixMode == NewRouteIdentifierPrefixMode.None) {
				// With no prefix, identifiers are bare numbers; for example, reserved
				// {"5","12","A3"} with NextSequential starts at 13, shown as "013" when MinDigits
				// is 3.
				int noneStartSuffix = IdentifierStartFrom == NewRouteIdentifierStartFrom.NextSequential
					? ComputeNextPrefixSuffixStart(reserved, string.Empty, useSeparator: false)
					: 1;

				foreach (NewRouteIdentifierEntry entry in Entries) {
					string proposed = GenerateUniqueRouteIdentifier(
						string.Empty,
						reserved,
						NewRouteIdentifierMethod.Numeric,
						ref noneStartSuffix,
						useSeparator: false);

					entry.ProposedIdentifier = proposed;
					reserved.Add(proposed);
				}
			} else if (prefixMode == NewRouteIdentifierPrefixMode.Template) {
				var grouped = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase); // used to keep track of the sequential number for each template ID so that it properly increments new route IDs

				foreach (NewRouteIdentifierEntry entry in Entries) {
					// The template identifier is used only for a template with a positive key;
					// otherwise the entry's own BaseIdentifier is the prefix.
					string baseIdentifier = (entry.SelectedTemplate?.EntityKey > 0 ? entry.SelectedTemplate.Identifier : null) ?? entry.BaseIdentifier;
					int startSuffix;
					// The first entry for a base computes its start, and later entries continue
					// from the stored counter; for example, two entries on "T" with reserved
					// {"T1","T3"} and FirstAvailable get "T2", then "T4".
					if (!grouped.TryGetValue(baseIdentifier, out startSuffix)) {
						startSuffix = IdentifierStartFrom == NewRouteIdentifierStartFrom.NextSequential
							? ComputeNextPrefixSuffixStart(reserved, baseIdentifier, useSeparator)
							: 1;
					}
					string proposed = GenerateUniqueRouteIdentifier(
						baseIdentifier,
						reserved,
						NewRouteIdentifierMethod.TemplateSuffix,
						ref startSuffix,
						useSeparator);
					// Stores the counter as advanced past the returned suffix, so the next entry
					// with this base goes on from there.
					grouped[baseIdentifier] = startSuffix;

					entry.ProposedIdentifier = proposed;
					reserved.Add(proposed);
				}
			} else if (prefixMode == NewRouteIdentifierPrefixMode.Depot) {
				var grouped = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase); // used to keep track of the sequential natural number for each depot ID so that it properly increments new route IDs

				foreach (NewRouteIdentifierEntry entry in Entries) {
					// An entry without a depot gets an empty base, which
					// GenerateUniqueRouteIdentifier turns into a plain number.
					string baseIdentifier = entry.SelectedDepot?.Identifier ?? string.Empty;
					int startSuffix;
					if (!grouped.TryGetValue(baseIdentifier, out startSuffix)) {
						startSuffix = IdentifierStartFrom == NewRouteIdentifierStartFrom.NextSequential
							? ComputeNextPrefixSuffixStart(reserved, baseIdentifier, useSeparator)
							: 1;
					}

					string proposed = GenerateUniqueRouteIdentifier(
						baseIdentifier,
						reserved,
						NewRouteIdentifierMethod.TemplateSuffix,
						ref startSuffix,
						useSeparator);
					grouped[baseIdentifier] = startSuffix;

					entry.ProposedIdentifier = proposed;
					reserved.Add(proposed);
				}
			} else {
				// All entries share one prefix, so a single counter runs through the whole list.
				string baseIdentifier = _constantPrefix ?? string.Empty;
				int startSuffix = IdentifierStartFrom == NewRouteIdentifierStartFrom.NextSequential
					? ComputeNextPrefixSuffixStart(reserved, baseIdentifier, useSeparator)
					: 1;

				foreach (NewRouteIdentifierEntry entry in Entries) {
					string proposed = GenerateUniqueRouteIdentifier(
						baseIdentifier,
						reserved,
						NewRouteIdentifierMethod.TemplateSuffix,
						ref startSuffix,
						useSeparator);

					entry.ProposedIdentifier = proposed;
					reserved.Add(proposed);
				}
			}
		}

		/// <summary>
		/// Used only for the start-from previews, so it takes the base from the first entry alone,
		/// even when entries in template or depot mode have different bases.
		/// </summary>
		private string GetRepresentativeBase() {
			NewRouteIdentifierEntry first = Entries.FirstOrDefault();

			switch (PrefixMode) {
				case NewRouteIdentifierPrefixMode.None:
					return string.Empty;
				case NewRouteIdentifierPrefixMode.Constant:
					return _constantPrefix ?? string.Empty;
				case NewRouteIdentifierPrefixMode.Depot:
					return first?.SelectedDepot?.Identifier ?? string.Empty;
				default:
					return (first?.SelectedTemplate?.EntityKey > 0 ? first.SelectedTemplate.Identifier : null)
						?? first?.BaseIdentifier
						?? string.Empty;
			}
		}

		/// <summary>
		/// Returns the number after baseId, or after baseId plus "-" when useSeparator is set,
		/// matching the prefix case-insensitively; with an empty base, the whole id must parse. For
		/// base "R" with no separator, "R007" gives 7 and "RX" gives null; with the separator,
		/// "R-12" gives 12 and "R12" gives null.
		/// </summary>
		private static int? ExtractMatchingSuffix(string id, string baseId, bool useSeparator) {
			if (string.IsNullOrEmpty(baseId)) {
				int numericValue;
				return int.TryParse(id, out numericValue) ? (int?)numericValue : null;
			}

            if (useSeparator) {
                string prefix = baseId + "-";
                if (!id.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) {
                    return null;
                }
                int separatedValue;
                return int.TryParse(id.Substring(prefix.Length), out separatedValue) ? (int?)separatedValue : null;
            }

            if (!id.StartsWith(baseId, StringComparison.OrdinalIgnoreCase)) {
                return null;
            }

            string remainder = id.Substring(baseId.Length);
            int concatenatedValue;
            return int.TryParse(remainder, out concatenatedValue) ? (int?)concatenatedValue : null;
		}

		/// <summary>
		/// Returns one more than the highest matching suffix, or 1 when nothing matches.
		/// </summary>
		private static int ComputeNextPrefixSuffixStart(HashSet<string> existingIdentifiers, string baseId, bool useSeparator) {
			int highest = 0;
			foreach (string id in existingIdentifiers) {
				int? suffix = ExtractMatchingSuffix(id, baseId, useSeparator);
				if (suffix.HasValue && suffix.Value > highest) {
					highest = suffix.Value;
				}
			}
			return highest + 1;
		}

		/// <summary>
		/// Compares numeric values, so "R1" and "R001" both block candidate 1 whatever the padding.
		/// </summary>
		private static bool IsPrefixedSuffixInUse(HashSet<string> existingIdentifiers, string baseId, bool useSeparator, int candidate) {
            foreach (string id in existingIdentifiers) {
                int? suffix = ExtractMatchingSuffix(id, baseId, useSeparator);
				if (suffix.HasValue && suffix.Value == candidate) {
					return true;
				}
			}
			return false;
		}

		private void RefreshStartFromOptions() {
			NewRouteIdentifierStartFrom selectedStartFrom = _selectedStartFromOption?.StartFrom ?? _manifestViewSettings.NewRouteIdentifierStartFrom;
			string baseId = GetRepresentativeBase();
			// In None mode the separator is ignored, as in GenerateUniqueRouteIdentifier's numeric
			// path.
			bool useSeparator = PrefixMode != NewRouteIdentifierPrefixMode.None && _useSeparator;
			int highestExistingSuffix = _existingSessionIdentifiers == null
				? 0
				: ComputeNextPrefixSuffixStart(_existingSessionIdentifiers, baseId, useSeparator) - 1;
			int firstAvailableSuffix = 1;

			if (_existingSessionIdentifiers != null) {
				// Finds the smallest positive suffix not taken; for example, existing "R1", "R2"
				// and "R4" give 3. The candidate > 0 test ends the loop if the counter overflows.
				for (int candidate = 1; candidate > 0; candidate++) {
					if (!IsPrefixedSuffixInUse(_existingSessionIdentifiers, baseId, useSeparator, candidate)) {
						firstAvailableSuffix = candidate;
						break;
					}
				}
			}

			StartFromOptions = new List<StartFromOption> {
				new StartFromOption(NewRouteIdentifierStartFrom.FirstAvailable, ProjectResources.FirstAvailableStartFromCaption + " (" + firstAvailableSuffix.ToString().PadLeft(_minDigits, '0') + ")"),
				new StartFromOption(NewRouteIdentifierStartFrom.NextSequential, ProjectResources.NextSequentialStartFromCaption + " (" + (highestExistingSuffix + 1).ToString().PadLeft(_minDigits, '0') + ")")
			};

			// The new option objects replace the old ones, so the selection is re-matched by
			// StartFrom value, falling back to FirstAvailable.
			_selectedStartFromOption =
				StartFromOptions.FirstOrDefault(o => o.StartFrom == selectedStartFrom) ??
				StartFromOptions[0];

			// Guards the notifications so a binding writing back SelectedStartFrom cannot re-enter
			// and regenerate during the rebuild.
			_refreshingStartFromOptions = true;
			try {
				OnPropertyChanged("StartFromOptions");
				OnPropertyChanged("SelectedStartFrom");
			} finally {
				_refreshingStartFromOptions = false;
			}
		}

		private string GenerateUniqueRouteIdentifier(
			string baseIdentifier,
			HashSet<string> existingIdentifiers,
			NewRouteIdentifierMethod method,
			ref int suffix,
			bool useSeparator) {

			// A suffix method with an empty base becomes purely numeric, and the separator is
			// dropped along with the base.
			var resolvedMethod = method == NewRouteIdentifierMethod.TemplateSuffix && string.IsNullOrEmpty(baseIdentifier)
				? NewRouteIdentifierMethod.Numeric
				: method;
			var resolvedBase = resolvedMethod == NewRouteIdentifierMethod.Numeric ? string.Empty : baseIdentifier;
			var resolvedUseSeparator = resolvedMethod == NewRouteIdentifierMethod.Numeric ? false : useSeparator;

			string candidate;
			do {
                string numericPart = suffix.ToString().PadLeft(_minDigits, '0');
                if (resolvedMethod == NewRouteIdentifierMethod.Numeric) {
					candidate = numericPart;
                } else {
                    candidate = useSeparator
                        ? baseIdentifier + "-" + numericPart
                        : baseIdentifier + numericPart;
                }
				// On return, suffix is one past the number used, which lets callers pass the same
				// counter to the next entry.
				suffix++;
			} while (IsPrefixedSuffixInUse(existingIdentifiers, resolvedBase, resolvedUseSeparator, suffix - 1));
			return candidate;
		}

		/// <summary>
		/// Writes the backing field directly, so the PrefixText setter's constant-prefix storage
		/// and regeneration do not run. In template mode, only a template with a positive key
		/// supplies the text, with no fallback to BaseIdentifier.
		/// </summary>
		private void UpdatePrefixTextForCurrentMode() {
			string text;
			NewRouteIdentifierEntry first = Entries.FirstOrDefault();
			switch (PrefixMode) {
				case NewRouteIdentifierPrefixMode.None:
					text = string.Empty;
					break;
				case NewRouteIdentifierPrefixMode.Constant:
					text = _constantPrefix;
					break;
				case NewRouteIdentifierPrefixMode.Depot:
					text = first?.SelectedDepot?.Identifier ?? string.Empty;
					break;
				default:
					text = (first?.SelectedTemplate?.EntityKey > 0 ? first.SelectedTemplate.Identifier : null) ?? string.Empty;
					break;
			}

			if (_prefixText != text) {
				_prefixText = text;
				OnPropertyChanged("PrefixText");
			}
		}
	}
}
