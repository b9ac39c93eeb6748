/*
 * A view model for picking which diagnostic trouble codes trigger an exception rule, in one of two
 * modes: a checkbox tree of classifications, or an advanced list of explicit J1587, J1939 and OBD2
 * code rows. The constructor fetches the code library once. Populate must run first: it builds the
 * tree and fills the pick lists that the selection setters, custom-code parsing and
 * CreateDtcDetail lookups all rely on. PopulateAdvancedConfiguration turns stored AdvancedCriteria
 * into IncludedCodes rows. AddCode and RemoveCode edit those rows, and CreateAdvancedCriteria
 * converts them back into criteria. Validate checks whichever mode UseAdvancedConfiguration
 * selects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExDiagnosticTroubleCodeViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        /// <summary>
        /// These three captions act both as the text shown in the option list and as the type tag
        /// for a row. SelectedDtcOption, AddCode, CreateAdvancedCriteria and the formatters compare
        /// against them by string value, and IncludedCode.CodeType stores them as the row's type.
        /// </summary>
        private static readonly string J1587 = ResourceExceptionRuleExResourceDictionary.DtcJ1587CriteriaTypeCaption;
        private static readonly string J1939 = ResourceExceptionRuleExResourceDictionary.DtcJ1939CriteriaTypeCaption;
        private static readonly string Obd2 = ResourceExceptionRuleExResourceDictionary.DtcOBD2CriteriaTypeCaption;

        /// <summary>
        /// Offered in this fixed order (J1587, J1939, OBD2). SelectedDtcOption only reacts to
        /// values equal to one of these captions.
        /// </summary>
        private List<string> _dtcOptions = new List<string> {J1587, J1939, Obd2};
        /// <summary>
        /// The MID, PID, SID, FMI, SA and SPN captions serve as prefixes in formatted descriptions,
        /// as Prefix tags on details, and as selectors in CreateDtcDetail. The PID/SID custom-code
        /// parser compares the first five typed characters with caption plus ": ", so it can only
        /// match when that caption is three characters long.
        /// </summary>
        private readonly string _midCaption = ResourceExceptionRuleExResourceDictionary.DtcMessageIdentifierCaption;
        private readonly string _pidCaption = ResourceExceptionRuleExResourceDictionary.DtcParameterIdentifierCaption;
        private readonly string _sidCaption = ResourceExceptionRuleExResourceDictionary.DtcSubsystemIdentifierCaption;
        private readonly string _fmiCaption = ResourceExceptionRuleExResourceDictionary.DtcFailureModeIdentifierCaption;
        /// <summary>
        /// The "all" captions label placeholder rows that have no Code. A missing code means the
        /// criterion leaves that part unrestricted.
        /// </summary>
        private readonly string _allFmiCaption = ResourceExceptionRuleExResourceDictionary.DtcAllFailureModeIdentifierCaption;
        private readonly string _saCaption = ResourceExceptionRuleExResourceDictionary.DtcSourceAddressCaption;
        private readonly string _spnCaption = ResourceExceptionRuleExResourceDictionary.DtcSuspectParameterNumberCaption;
        private readonly string _allObd2Caption = ResourceExceptionRuleExResourceDictionary.DtcAllOBD2Caption;
        private readonly string _allSpnCaption = ResourceExceptionRuleExResourceDictionary.DtcAllSuspectParameterNumbersCaption;
        private readonly string _allPidSidCaption = ResourceExceptionRuleExResourceDictionary.DtcAllParameterSubsystemIdentifiersCaption;
        /// <summary>
        /// Message returned by Validate in advanced mode when no code row has been added.
        /// </summary>
        private readonly string _dtcAdvancedValidationError = ResourceExceptionRuleExResourceDictionary.DtcAdvancedValidationError;
        private readonly string _customCodeCaption = ResourceExceptionRuleExResourceDictionary.DtcCustomCodeCaption;

        /// <summary>
        /// All option lists start empty and are filled by Populate. The add command is guarded by
        /// CanExecute, so AddCode can dereference the required MID or SA selection without a null
        /// check.
        /// </summary>
        public ResourceExceptionRuleExDiagnosticTroubleCodeViewModel()
        {
            // An empty tree is assigned up front so that Validate and GetCheckedItems have a root
            // before Populate replaces it.
            RootItem = new CheckboxTreeItemViewModel();
            SelectedClassifications = new List<DiagnosticTroubleCodeClassification>();
            // The library is resolved once here. Populate, the MID setter and CreateDtcDetail all
            // read from this same instance.
            _dtcLibrary = ServiceLocator.Current.GetInstance<IDiagnosticTroubleCodeLibraryService>().GetDiagnosticTroubleCodeLibrary();
            J1587MessageIdentifiers = new List<DiagnosticTroubleCodeDetail>();
            J1587ParameterSubsystemIdentifiers = new ObservableCollection<DiagnosticTroubleCodeDetail>();
            J1587FailureModeIndicators = new List<DiagnosticTroubleCodeDetail>();
            J1939SourceAddresses = new List<DiagnosticTroubleCodeDetail>();
            J1939SuspectParameterNumbers = new List<DiagnosticTroubleCodeDetail>();
            J1939FailureModeIndicators = new List<DiagnosticTroubleCodeDetail>();
            OBD2DiagnosticTroubleCodes = new List<DiagnosticTroubleCodeDetail>();
            RemoveCodeCommand = new DelegateCommandEx<IncludedCode>(RemoveCode, true);
            AddCodeCommand = new DelegateCommandEx(AddCode, CanExecute, true);
            IncludedCodes = new ObservableCollection<IncludedCode>();
        }

        /// <summary>
        /// Root of the classification checkbox tree. Populate replaces it wholesale, and change
        /// notice is raised only when the reference changes.
        /// </summary>
        public CheckboxTreeItemViewModel RootItem
        {
            get
            {
                return _items;
            }
            set
            {
                if (_items != value)
                {
                    _items = value;
                    OnPropertyChanged("RootItem");
                }
            }
        }

        /// <summary>
        /// Plain auto-property that raises no change notice.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Classifications to pre-tick. UpdateCheckedItems reads this list. The setter raises a
        /// change notice even when the same list is assigned again.
        /// </summary>
        public List<DiagnosticTroubleCodeClassification> SelectedClassifications
        {
            get
            {
                return _selectedClassifications;
            }
            set
            {
                _selectedClassifications = value;
                OnPropertyChanged("SelectedClassifications");
            }
        }

        /// <summary>
        /// Stored criteria that PopulateAdvancedConfiguration turns into rows.
        /// CreateAdvancedCriteria builds a new array and never writes back here.
        /// </summary>
        public DiagnosticTroubleCodeCriteria[] AdvancedCriteria
        {
            get
            {
                return _advancedCriteria;
            }
            set
            {
                _advancedCriteria = value;
                OnPropertyChanged("AdvancedCriteria");
            }
        }

        /// <summary>
        /// Switching mode clears every pick and custom-code text through ResetSelectedCodes before
        /// the change notice. IncludedCodes and the tree are left untouched.
        /// </summary>
        public bool UseAdvancedConfiguration
        {
            get
            {
                return _useAdvancedConfiguration;
            }
            set
            {
                if (_useAdvancedConfiguration != value)
                {
                    _useAdvancedConfiguration = value;
                    ResetSelectedCodes();
                    OnPropertyChanged("UseAdvancedConfiguration");
                }
            }
        }

        public List<string> DtcOptions
        {
            get
            {
                return _dtcOptions;
            }
            set
            {
                if (_dtcOptions != value)
                {
                    _dtcOptions = value;
                    OnPropertyChanged("DtcOptions");
                }
            }
        }

        /// <summary>
        /// Exactly one Show flag is turned on when the value equals one of the three captions. For
        /// example, choosing the J1939 caption gives ShowJ1939Code true and the other two false.
        /// Any other value, including null, leaves the flags as they were. Every real change then
        /// clears all picks, so entries from the previous code type never carry over.
        /// </summary>
        public string SelectedDtcOption
        {
            get
            {
                return _selectedDtcOption;
            }
            set
            {
                if (_selectedDtcOption != value)
                {
                    _selectedDtcOption = value;
                    if (_selectedDtcOption == J1587)
                    {
                        ShowJ1587Code = true;
                        ShowJ1939Code = false;
                        ShowObd2Code = false;
                    }
                    else if (_selectedDtcOption == J1939)
                    {
                        ShowJ1587Code = false;
                        ShowJ1939Code = true;
                        ShowObd2Code = false;
                    }
                    else if (_selectedDtcOption == Obd2)
                    {
                        ShowJ1587Code = false;
                        ShowJ1939Code = false;
                        ShowObd2Code = true;
                    }
                    ResetSelectedCodes();
                    OnPropertyChanged("SelectedDtcOption");
                }
            }
        }

        /// <summary>
        /// Visibility flags for the three entry panels, driven only by SelectedDtcOption.
        /// </summary>
        public bool ShowJ1587Code
        {
            get
            {
                return _showJ1587Code;
            }
            set
            {
                if (_showJ1587Code != value)
                {
                    _showJ1587Code = value;
                    OnPropertyChanged("ShowJ1587Code");
                }
            }
        }

        public bool ShowJ1939Code
        {
            get
            {
                return _showJ1939Code;
            }
            set
            {
                if (_showJ1939Code != value)
                {
                    _showJ1939Code = value;
                    OnPropertyChanged("ShowJ1939Code");
                }
            }
        }

        public bool ShowObd2Code
        {
            get
            {
                return _showObd2Code;
            }
            set
            {
                if (_showObd2Code != value)
                {
                    _showObd2Code = value;
                    OnPropertyChanged("ShowObd2Code");
                }
            }
        }

        /// <summary>
        /// Filled by Populate with every library MID and no "all" row, because a J1587 row needs a
        /// concrete MID. SetCustomCode receives the backing field by reference only to check that a
        /// typed code is not already listed.
        /// </summary>
        public List<DiagnosticTroubleCodeDetail> J1587MessageIdentifiers
        {
            get
            {
                return _j1587MessageIdentifiers;
            }
            set
            {
                if (_j1587MessageIdentifiers != value)
                {
                    _j1587MessageIdentifiers = value;
                    OnPropertyChanged("J1587MessageIdentifiers");
                }
            }
        }

        /// <summary>
        /// Changing the MID rebuilds the dependent PID/SID list in place and drops the PID/SID text
        /// and pick first, so nothing tied to the old MID survives. Unlike Populate, the rebuilt
        /// list has no leading "all PID/SID" row; in AddCode a null PID/SID pick stands for "all".
        /// When the MID is set to null, the list is cleared and stays empty until another MID is
        /// chosen.
        /// </summary>
        public DiagnosticTroubleCodeDetail SelectedJ1587MessageIdentifier
        {
            get
            {
                return _selectedJ1587MessageIdentifier;
            }
            set
            {
                if (_selectedJ1587MessageIdentifier != value)
                {
                    _selectedJ1587MessageIdentifier = value;
                    J1587ParameterSubsystemIdentifiers.Clear();
                    // The custom text is nulled before the pick. A null text skips parsing in its
                    // setter, so the explicit null pick on the next line is what actually clears
                    // the selection.
                    J1587PidSidCustomCode = null;
                    SelectedJ1587ParameterSubsystemIdentifier = null;
                    if (_selectedJ1587MessageIdentifier != null)
                    {
                        // Every PID applies to any MID, so all of them are added.
                        foreach (var record in _dtcLibrary.J1587ParameterIdentifiers)
                        {
                            J1587ParameterSubsystemIdentifiers.Add(new DiagnosticTroubleCodeDetail
                                {
                                    Code = record.Code.ToString(),
                                    Description = FormatDescription(_pidCaption, record.Code.ToString(), record.Description),
                                    Prefix = _pidCaption
                                });
                        }
                        foreach (var record in _dtcLibrary.J1587SubsystemIdentifiers)
                        {
                            // A SID is offered only if it applies to every MID or lists this MID.
                            // The codes are compared as strings, so a stored MID Code of "128"
                            // matches an applicable code of 128.
                            if (record.AppliesToAllMessageIdentifierCodes || record.ApplicableMessageIdentifierCodes.Any(sel => sel.ToString() == _selectedJ1587MessageIdentifier.Code))
                            {
                                J1587ParameterSubsystemIdentifiers.Add(new DiagnosticTroubleCodeDetail
                                    {
                                        Code = record.Code.ToString(),
                                        Description = FormatDescription(_sidCaption, record.Code.ToString(), record.Description),
                                        Prefix = _sidCaption
                                    });
                            }
                        }
                    }
                    OnPropertyChanged("SelectedJ1587MessageIdentifier");
                }
            }
        }

        /// <summary>
        /// This is an ObservableCollection so that the in-place Clear and Add calls in the MID
        /// setter raise collection notices. The other option lists are plain List instances, filled
        /// only in Populate.
        /// </summary>
        public ObservableCollection<DiagnosticTroubleCodeDetail> J1587ParameterSubsystemIdentifiers
        {
            get
            {
                return _j1587ParameterSubsystemIdentifiers;
            }
            set
            {
                if (_j1587ParameterSubsystemIdentifiers != value)
                {
                    _j1587ParameterSubsystemIdentifiers = value;
                    OnPropertyChanged("J1587ParameterSubsystemIdentifiers");
                }
            }
        }

        public DiagnosticTroubleCodeDetail SelectedJ1587ParameterSubsystemIdentifier
        {
            get
            {
                return _selectedJ1587ParameterSubsystemIdentifier;
            }
            set
            {
                if (_selectedJ1587ParameterSubsystemIdentifier != value)
                {
                    _selectedJ1587ParameterSubsystemIdentifier = value;
                    OnPropertyChanged("SelectedJ1587ParameterSubsystemIdentifier");
                }
            }
        }

        public List<DiagnosticTroubleCodeDetail> J1587FailureModeIndicators
        {
            get
            {
                return _j1587FailureModeIndicators;
            }
            set
            {
                if (_j1587FailureModeIndicators != value)
                {
                    _j1587FailureModeIndicators = value;
                    OnPropertyChanged("J1587FailureModeIndicators");
                }
            }
        }

        public DiagnosticTroubleCodeDetail SelectedJ1587FailureModeIndicator
        {
            get
            {
                return _selectedJ1587FailureModeIndicator;
            }
            set
            {
                if (_selectedJ1587FailureModeIndicator != value)
                {
                    _selectedJ1587FailureModeIndicator = value;
                    OnPropertyChanged("SelectedJ1587FailureModeIndicator");
                }
            }
        }

        /// <summary>
        /// Typed MID text is parsed by SetCustomCode with an inclusive limit of 0 to 255.
        /// </summary>
        public string J1587MessageIdentifierCustomCode
        {
            get
            {
                return _j1587MessageIdentifierCustomCode;
            }
            set
            {
                if (_j1587MessageIdentifierCustomCode != value)
                {
                    _j1587MessageIdentifierCustomCode = value;
                    SetCustomCode(value, ref _selectedJ1587MessageIdentifier, ref _j1587MessageIdentifiers, _midCaption, 255);
                    OnPropertyChanged("J1587MessageIdentifierCustomCode");
                }
            }
        }

        /// <summary>
        /// Typed J1587 FMI text is parsed by SetCustomCode with an inclusive limit of 0 to 15.
        /// </summary>
        public string J1587FailureModeIndicatorCustomCode
        {
            get
            {
                return _j1587FailureModeIndicatorCustomCode;
            }
            set
            {
                if (_j1587FailureModeIndicatorCustomCode != value)
                {
                    _j1587FailureModeIndicatorCustomCode = value;
                    SetCustomCode(value, ref _selectedJ1587FailureModeIndicator, ref _j1587FailureModeIndicators, _fmiCaption, 15);
                    OnPropertyChanged("J1587FailureModeIndicatorCustomCode");
                }
            }
        }

        /// <summary>
        /// Parses text of the form caption, colon, space, number into a custom PID or SID. If a
        /// library item (not a custom one) is already picked, the typed text is stored but the
        /// setter returns early, so no change notice is raised for it. An empty or null value only
        /// stores the text and leaves the current pick as it is.
        /// </summary>
        public string J1587PidSidCustomCode
        {
            get
            {
                return _j1587PidSidCustomCode;
            }
            set
            {
                if (_j1587PidSidCustomCode != value)
                {
                    _j1587PidSidCustomCode = value;
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (SelectedJ1587ParameterSubsystemIdentifier != null && !SelectedJ1587ParameterSubsystemIdentifier.IsCustomCode)
                        {
                            return;
                        }

                        // A fresh custom detail replaces the pick on every accepted change. If
                        // parsing fails below, it keeps a null Code, and CanExecute then refuses
                        // to add the row.
                        SelectedJ1587ParameterSubsystemIdentifier = new DiagnosticTroubleCodeDetail {IsCustomCode = true};
                        // The text needs at least one character after the five-character prefix
                        // and at most three. With a PID caption of "PID", the text "PID: 91"
                        // (length 7) gives the prefix "PID: " and the number 91. The text "SID:
                        // 256" parses but fails the 0 to 255 range check.
                        if (!String.IsNullOrEmpty(value) && value.Length > 5 && value.Length <= 8)
                        {
                            SelectedJ1587ParameterSubsystemIdentifier.IsCustomCode = true;
                            var pid = String.Equals(value.Substring(0, 5), String.Concat(_pidCaption, ": "), StringComparison.CurrentCultureIgnoreCase);
                            var sid = String.Equals(value.Substring(0, 5), String.Concat(_sidCaption, ": "), StringComparison.CurrentCultureIgnoreCase);
                            int customCode;
                            if (Int32.TryParse(value.Substring(5, value.Length - 5), out customCode) && CheckRange(customCode, 0, 255))
                            {
                                // PID is tried before SID. A code already present in the list with
                                // the same prefix is rejected, so the user must pick the listed
                                // entry instead.
                                if (pid && !J1587ParameterSubsystemIdentifiers.Any(sel => (sel.Code == customCode.ToString()) && (sel.Prefix == _pidCaption)))
                                {
                                    SelectedJ1587ParameterSubsystemIdentifier.Prefix = _pidCaption;
                                    SelectedJ1587ParameterSubsystemIdentifier.Code = customCode.ToString();
                                    SelectedJ1587ParameterSubsystemIdentifier.Description = FormatCustomDescription(_pidCaption, customCode.ToString());
                                }
                                else if (sid && !J1587ParameterSubsystemIdentifiers.Any(sel => (sel.Code == customCode.ToString()) && (sel.Prefix == _sidCaption)))
                                {
                                    SelectedJ1587ParameterSubsystemIdentifier.Prefix = _sidCaption;
                                    SelectedJ1587ParameterSubsystemIdentifier.Code = customCode.ToString();
                                    SelectedJ1587ParameterSubsystemIdentifier.Description = FormatCustomDescription(_sidCaption, customCode.ToString());
                                }
                            }
                        }
                    }

                    OnPropertyChanged("J1587PidSidCustomCode");
                }
            }
        }

        public List<DiagnosticTroubleCodeDetail> J1939SourceAddresses
        {
            get
            {
                return _j1939SourceAddresses;
            }
            set
            {
                if (_j1939SourceAddresses != value)
                {
                    _j1939SourceAddresses = value;
                    OnPropertyChanged("J1939SourceAddresses");
                }
            }
        }

        /// <summary>
        /// Required J1939 pick. CanExecute rejects a null source address because every J1939 row
        /// needs a concrete one.
        /// </summary>
        public DiagnosticTroubleCodeDetail SelectedJ1939SourceAddress
        {
            get
            {
                return _selectedJ1939SourceAddress;
            }
            set
            {
                if (_selectedJ1939SourceAddress != value)
                {
                    _selectedJ1939SourceAddress = value;
                    OnPropertyChanged("SelectedJ1939SourceAddress");
                }
            }
        }

        public List<DiagnosticTroubleCodeDetail> J1939SuspectParameterNumbers
        {
            get
            {
                return _j1939SuspectParameterNumbers;
            }
            set
            {
                if (_j1939SuspectParameterNumbers != value)
                {
                    _j1939SuspectParameterNumbers = value;
                    OnPropertyChanged("J1939SuspectParameterNumbers");
                }
            }
        }

        public DiagnosticTroubleCodeDetail SelectedJ1939SuspectParameterNumber
        {
            get
            {
                return _selectedJ1939SuspectParameterNumber;
            }
            set
            {
                if (_selectedJ1939SuspectParameterNumber != value)
                {
                    _selectedJ1939SuspectParameterNumber = value;
                    OnPropertyChanged("SelectedJ1939SuspectParameterNumber");
                }
            }
        }

        public List<DiagnosticTroubleCodeDetail> J1939FailureModeIndicators
        {
            get
            {
                return _j1939FailureModeIndicators;
            }
            set
            {
                if (_j1939FailureModeIndicators != value)
                {
                    _j1939FailureModeIndicators = value;
                    OnPropertyChanged("J1939FailureModeIndicators");
                }
            }
        }

        public DiagnosticTroubleCodeDetail SelectedJ1939FailureModeIndicator
        {
            get
            {
                return _selectedJ1939FailureModeIndicator;
            }
            set
            {
                if (_selectedJ1939FailureModeIndicator != value)
                {
                    _selectedJ1939FailureModeIndicator = value;
                    OnPropertyChanged("SelectedJ1939FailureModeIndicator");
                }
            }
        }

        /// <summary>
        /// Source address text is parsed by SetCustomCode with an inclusive limit of 0 to 255.
        /// </summary>
        public string J1939SourceAddressCustomCode
        {
            get
            {
                return _j1939SourceAddressCustomCode;
            }
            set
            {
                if (_j1939SourceAddressCustomCode != value)
                {
                    _j1939SourceAddressCustomCode = value;
                    SetCustomCode(value, ref _selectedJ1939SourceAddress, ref _j1939SourceAddresses, _saCaption, 255);
                    OnPropertyChanged("J1939SourceAddressCustomCode");
                }
            }
        }

        /// <summary>
        /// SPN text is parsed by SetCustomCode with an inclusive upper limit of 524287: 524287 is
        /// accepted and 524288 is rejected.
        /// </summary>
        public string J1939SuspectParameterNumberCustomCode
        {
            get
            {
                return _j1939SuspectParameterNumberCustomCode;
            }
            set
            {
                if (_j1939SuspectParameterNumberCustomCode != value)
                {
                    _j1939SuspectParameterNumberCustomCode = value;
                    SetCustomCode(value, ref _selectedJ1939SuspectParameterNumber, ref _j1939SuspectParameterNumbers, _spnCaption, 524287);
                    OnPropertyChanged("J1939SuspectParameterNumberCustomCode");
                }
            }
        }

        /// <summary>
        /// J1939 FMI text is parsed by SetCustomCode with an inclusive limit of 0 to 31.
        /// </summary>
        public string J1939FailureModeIndicatorCustomCode
        {
            get
            {
                return _j1939FailureModeIndicatorCustomCode;
            }
            set
            {
                if (_j1939FailureModeIndicatorCustomCode != value)
                {
                    _j1939FailureModeIndicatorCustomCode = value;
                    SetCustomCode(value, ref _selectedJ1939FailureModeIndicator, ref _j1939FailureModeIndicators, _fmiCaption, 31);
                    OnPropertyChanged("J1939FailureModeIndicatorCustomCode");
                }
            }
        }

        /// <summary>
        /// Populate puts a leading row with no Code (the "all OBD2" caption) ahead of the library
        /// codes.
        /// </summary>
        public List<DiagnosticTroubleCodeDetail> OBD2DiagnosticTroubleCodes
        {
            get
            {
                return _obd2DiagnosticTroubleCodes;
            }
            set
            {
                if (_obd2DiagnosticTroubleCodes != value)
                {
                    _obd2DiagnosticTroubleCodes = value;
                    OnPropertyChanged("OBD2DiagnosticTroubleCodes");
                }
            }
        }

        public DiagnosticTroubleCodeDetail SelectedOBD2DiagnosticTroubleCode
        {
            get
            {
                return _selectedOBD2DiagnosticTroubleCode;
            }
            set
            {
                if (_selectedOBD2DiagnosticTroubleCode != value)
                {
                    _selectedOBD2DiagnosticTroubleCode = value;
                    OnPropertyChanged("SelectedOBD2DiagnosticTroubleCode");
                }
            }
        }

        /// <summary>
        /// Accepts any five-character text that no listed code equals, stored exactly as typed. For
        /// example, "12345" becomes a custom pick described as "12345 - " followed by the custom
        /// caption. Other lengths leave a custom pick with a null Code, which CanExecute rejects.
        /// As in the PID/SID setter, an existing library pick makes this return before any change
        /// notice.
        /// </summary>
        public string OBD2DiagnosticTroubleCodeCustomCode
        {
            get
            {
                return _obd2DiagnosticTroubleCodeCustomCode;
            }
            set
            {
                if (_obd2DiagnosticTroubleCodeCustomCode != value)
                {
                    _obd2DiagnosticTroubleCodeCustomCode = value;
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (SelectedOBD2DiagnosticTroubleCode != null && !SelectedOBD2DiagnosticTroubleCode.IsCustomCode)
                        {
                            return;
                        }

                        SelectedOBD2DiagnosticTroubleCode = new DiagnosticTroubleCodeDetail {IsCustomCode = true};
                        // The "all" row has a null Code, so it never blocks a typed value in this
                        // check.
                        if ((value.Length == 5) && OBD2DiagnosticTroubleCodes.All(sel => sel.Code != value.ToString()))
                        {
                            SelectedOBD2DiagnosticTroubleCode.Code = value;
                            SelectedOBD2DiagnosticTroubleCode.Description = FormatCustomDescription(Obd2, value);
                        }
                    }
                    OnPropertyChanged("OBD2DiagnosticTroubleCodeCustomCode");
                }
            }
        }

        /// <summary>
        /// Rows added in advanced mode, newest first. RemoveCode swaps in a new collection
        /// instance, so bindings must follow the property rather than hold on to the old
        /// collection.
        /// </summary>
        public ObservableCollection<IncludedCode> IncludedCodes
        {
            get
            {
                return _includedCodes;
            }
            set
            {
                if (_includedCodes != value)
                {
                    _includedCodes = value;
                    OnPropertyChanged("IncludedCodes");
                }
            }
        }

        /// <summary>
        /// Converts each row back into typed criteria. The array is sized to the row count, but the
        /// index only advances for rows whose CodeType equals one of the three captions, so rows of
        /// any other type leave null slots at the end. Int32.Parse throws if a J1587 or J1939 row's
        /// Column1 code is null or not numeric.
        /// </summary>
        public DiagnosticTroubleCodeCriteria[] CreateAdvancedCriteria()
        {
            var criteria = new DiagnosticTroubleCodeCriteria[IncludedCodes.Count];
            var i = 0;
            foreach (var e in IncludedCodes)
            {
                if (e.CodeType == J1587)
                {
                    // Column2 holds either a PID or a SID, so its Prefix decides which property
                    // receives the number and the other stays null. A row with a SID of code "5"
                    // gives ParameterIdentifier null and SubsystemIdentifier 5. The "all" row has
                    // no Code, so both stay null. Column3 with no Code likewise gives a null FMI.
                    criteria[i++] = new J1587DiagnosticTroubleCodeCriteria
                        {
                            MessageIdentifier = Int32.Parse(e.Column1.Code),
                            ParameterIdentifier = SetNullableParameter(e.Column2, _pidCaption),
                            SubsystemIdentifier = SetNullableParameter(e.Column2, _sidCaption),
                            FailureModeIdentifier = SetNullableParameter(e.Column3)
                        };
                }
                else if (e.CodeType == J1939)
                {
                    criteria[i++] = new J1939DiagnosticTroubleCodeCriteria
                        {
                            SourceAddress = Int32.Parse(e.Column1.Code),
                            SuspectParameterNumber = SetNullableParameter(e.Column2),
                            FailureModeIdentifier = SetNullableParameter(e.Column3)
                        };
                }
                else if (e.CodeType == Obd2)
                {
                    // An "all OBD2" row has no Code, so the criterion gets a null Code.
                    var code = e.Column1 != null && e.Column1.Code != null ? e.Column1.Code : null;
                    criteria[i++] = new OBD2DiagnosticTroubleCodeCriteria
                        {
                            Code = code == null ? null : code
                        };
                }
            }

            return criteria;
        }

        public System.Windows.Input.ICommand RemoveCodeCommand { get; private set; }

        public System.Windows.Input.ICommand AddCodeCommand { get; private set; }

        /// <summary>
        /// Nodes with a null Key, such as the grouping node Populate adds, are skipped. Every other
        /// checked node's Key must be a classification, or the cast throws.
        /// </summary>
        public List<DiagnosticTroubleCodeClassification> GetCheckedItems()
        {
            return RootItem.GetCheckedNodes().Where(record => record.Key != null).Select(record => (DiagnosticTroubleCodeClassification) record.Key).ToList();
        }

        /// <summary>
        /// Walks the tree depth-first, children before parent, and ticks each node whose Key is in
        /// SelectedClassifications. It only ever sets nodes to checked and never unticks one.
        /// </summary>
        public void UpdateCheckedItems(CheckboxTreeItemViewModel viewModel)
        {
            foreach (var item in viewModel.Items)
            {
                UpdateCheckedItems((CheckboxTreeItemViewModel) item);
            }

            if ((viewModel.Key != null) && SelectedClassifications.Contains((DiagnosticTroubleCodeClassification) viewModel.Key))
            {
                viewModel.IsChecked = true;
            }
        }

        /// <summary>
        /// Builds a fresh tree: a root holding one grouping node with a null Key, under which
        /// classifications nest by label prefix. It then appends library entries to the option
        /// lists without clearing them, so a second call would add every entry again.
        /// </summary>
        public void Populate()
        {
            var rootItem = new CheckboxTreeItemViewModel();
            var alert = new CheckboxTreeItemViewModel
                {
                    Key = null,
                    Title = DiagnosticTroubleCodeSystems.SystemsTriggeringExceptions,
                    Items = new ObservableCollection<ICheckboxTreeItemViewModel>()
                };
            rootItem.AddChild(alert);

            var selectedClassifications = new DiagnosticTroubleCodeClassificationService().GetSelectedClassifications();
            if ((selectedClassifications != null) && (selectedClassifications.Count > 0))
            {
                //Orders the list based on label length. Makes the treeview readable this way.
                selectedClassifications = selectedClassifications.OrderBy(record => record.ToString().Length).ToList();
                foreach (var presentation in selectedClassifications)
                {
                    var child = GetParentNode(presentation, rootItem);
                    if (child == null)
                    {
                        child = new CheckboxTreeItemViewModel
                            {
                                Key = presentation,
                                Title = GetResourceValueByKey(presentation.ToString()),
                                Items = new ObservableCollection<ICheckboxTreeItemViewModel>()
                            };
                        alert.AddChild(child);
                    }
                    else
                    {
                        child.AddChild(new CheckboxTreeItemViewModel
                            {
                                Key = presentation,
                                Title = GetResourceValueByKey(presentation.ToString()),
                                Items = new ObservableCollection<ICheckboxTreeItemViewModel>()
                            });
                    }
                }
            }
            // The tree is published only after it is fully built, so a single RootItem change
            // notice carries the complete structure.
            RootItem = rootItem;

            foreach (var record in _dtcLibrary.J1587MessageIdentifiers)
            {
                J1587MessageIdentifiers.Add(new DiagnosticTroubleCodeDetail {Code = record.Code.ToString(), Description = FormatDescription(_midCaption, record.Code.ToString(), record.Description)});
            }

            // The leading row has no Code or Prefix. Picking it passes CanExecute and yields a row
            // whose criterion has both PID and SID null, the same result as leaving the pick
            // empty.
            J1587ParameterSubsystemIdentifiers.Add(new DiagnosticTroubleCodeDetail {Description = _allPidSidCaption});
            foreach (var record in _dtcLibrary.J1587ParameterIdentifiers)
            {
                J1587ParameterSubsystemIdentifiers.Add(new DiagnosticTroubleCodeDetail {Code = record.Code.ToString(), Description = FormatDescription(_pidCaption, record.Code.ToString(), record.Description), Prefix = _pidCaption});
            }
            foreach (var record in _dtcLibrary.J1587SubsystemIdentifiers)
            {
                J1587ParameterSubsystemIdentifiers.Add(new DiagnosticTroubleCodeDetail {Code = record.Code.ToString(), Description = FormatDescription(_sidCaption, record.Code.ToString(), record.Description), Prefix = _sidCaption});
            }

            J1587FailureModeIndicators.Add(new DiagnosticTroubleCodeDetail {Description = _allFmiCaption});
            foreach (var record in _dtcLibrary.J1587FailureModeIndicators)
            {
                J1587FailureModeIndicators.Add(new DiagnosticTroubleCodeDetail {Code = record.Code.ToString(), Description = FormatDescription(_fmiCaption, record.Code.ToString(), record.Description)});
            }

            // Source addresses get no "all" row because a J1939 row requires a concrete address.
            foreach (var record in _dtcLibrary.J1939SourceAddresses)
            {
                J1939SourceAddresses.Add(new DiagnosticTroubleCodeDetail {Code = record.Code.ToString(), Description = FormatDescription(_saCaption, record.Code.ToString(), record.Description)});
            }

            J1939SuspectParameterNumbers.Add(new DiagnosticTroubleCodeDetail {Description = _allSpnCaption});
            foreach (var record in _dtcLibrary.J1939SuspectParameterNumbers)
            {
                J1939SuspectParameterNumbers.Add(new DiagnosticTroubleCodeDetail {Code = record.Code.ToString(), Description = FormatDescription(_spnCaption, record.Code.ToString(), record.Description)});
            }

            J1939FailureModeIndicators.Add(new DiagnosticTroubleCodeDetail {Description = _allFmiCaption});
            foreach (var record in _dtcLibrary.J1939FailureModeIndicators)
            {
                J1939FailureModeIndicators.Add(new DiagnosticTroubleCodeDetail {Code = record.Code.ToString(), Description = FormatDescription(_fmiCaption, record.Code.ToString(), record.Description)});
            }

            OBD2DiagnosticTroubleCodes.Add(new DiagnosticTroubleCodeDetail {Description = _allObd2Caption});
            foreach (var record in _dtcLibrary.OBD2DiagnosticTroubleCodes)
            {
                // OBD2 codes are already strings, so they are used as-is, and the OBD2 caption
                // selects the format without a prefix.
                OBD2DiagnosticTroubleCodes.Add(new DiagnosticTroubleCodeDetail {Code = record.Code, Description = FormatDescription(Obd2, record.Code, record.Description)});
            }
        }

        /// <summary>
        /// Does nothing unless advanced mode is on and criteria are present. Rows are appended
        /// grouped by type (all J1587, then J1939, then OBD2), so the original order of a mixed
        /// array is not kept. Existing rows are not cleared first.
        /// </summary>
        public void PopulateAdvancedConfiguration()
        {
            if (UseAdvancedConfiguration && AdvancedCriteria != null)
            {
                AdvancedCriteria.OfType<J1587DiagnosticTroubleCodeCriteria>()
                                .ForEach(sel => IncludedCodes.Add(new IncludedCode
                                    {
                                        CodeType = J1587,
                                        Column1 = CreateDtcDetail(sel, _midCaption),
                                        Column2 = CreateDtcDetail(sel, _pidCaption),
                                        Column3 = CreateDtcDetail(sel, _fmiCaption)
                                    }));

                AdvancedCriteria.OfType<J1939DiagnosticTroubleCodeCriteria>()
                                .ForEach(sel => IncludedCodes.Add(new IncludedCode
                                    {
                                        CodeType = J1939,
                                        Column1 = CreateDtcDetail(sel, _saCaption),
                                        Column2 = CreateDtcDetail(sel, _spnCaption),
                                        Column3 = CreateDtcDetail(sel, _fmiCaption)
                                    }));

                AdvancedCriteria.OfType<OBD2DiagnosticTroubleCodeCriteria>()
                                .ForEach(sel => IncludedCodes.Add(new IncludedCode
                                    {
                                        CodeType = Obd2,
                                        Column1 = CreateDtcDetail(sel, Obd2)
                                    }));
            }
        }

        /// <summary>
        /// Searches children before the node itself, so the deepest match wins. A node matches when
        /// its classification label is a strict ordinal prefix of the given label. Nodes whose Key
        /// is not a classification, such as the root and the grouping node, never match, and null
        /// means no parent exists.
        /// </summary>
        public CheckboxTreeItemViewModel GetParentNode(DiagnosticTroubleCodeClassification classification, CheckboxTreeItemViewModel root)
        {
            foreach (var item in root.Items)
            {
                var node = GetParentNode(classification, (CheckboxTreeItemViewModel) item);
                if (node != null)
                {
                    return node;
                }
            }
            if (root.Key is DiagnosticTroubleCodeClassification)
            {
                var parentLabel = root.Key.ToString();
                var childLabel = classification.ToString();
                if (childLabel.Length > parentLabel.Length && childLabel.StartsWith(parentLabel, StringComparison.Ordinal))
                {
                    return root;
                }
            }
            return null;
        }

        /// <summary>
        /// In advanced mode, at least one row is required. Otherwise the check applies only once
        /// the tree has items, which is always the case after Populate because of the grouping
        /// node. At least one checked classification is then required. Before Populate, this
        /// returns valid.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (UseAdvancedConfiguration)
            {
                return IncludedCodes.Count <= 0 ? new ValidationResult(false, _dtcAdvancedValidationError) : new ValidationResult(true, null);
            }

            if (RootItem.Items.Any())
            {
                return GetCheckedItems().Count <= 0
                           ? new ValidationResult(false, DiagnosticTroubleCodeSystems.ResourceManager.GetString("DTCValidationError"))
                           : new ValidationResult(true, null);
            }
            return new ValidationResult(true, null);
        }

        #region Methods

        private string GetResourceValueByKey(string key)
        {
            return DiagnosticTroubleCodeSystems.ResourceManager.GetString(key) ?? key;
        }

        /// <summary>
        /// Duplicates are detected by comparing the rows' ToCompare values with ==.
        /// </summary>
        private bool IsCodeAlreadyIncluded(IncludedCode code)
        {
            return IncludedCodes.Any(sel => sel.ToCompare == code.ToCompare);
        }

        /// <summary>
        /// Inclusive at both ends: CheckRange(255, 0, 255) is true and CheckRange(256, 0, 255) is
        /// false.
        /// </summary>
        private bool CheckRange(int value, int min, int max)
        {
            return (min <= value) && (value <= max);
        }

        /// <summary>
        /// With a prefix, a number is returned only when the detail carries that Prefix and a Code.
        /// For example, a SID detail with Code "5" gives null for the PID prefix and 5 for the SID
        /// prefix. Without a prefix, any non-empty Code is parsed. The detail must not be null, and
        /// a non-numeric Code makes Int32.Parse throw.
        /// </summary>
        private int? SetNullableParameter(DiagnosticTroubleCodeDetail detail, string prefix = null)
        {
            if (!String.IsNullOrEmpty(prefix))
            {
                if ((detail.Prefix == prefix) && !String.IsNullOrEmpty(detail.Code))
                {
                    return Int32.Parse(detail.Code);
                }
            }
            else if (!String.IsNullOrEmpty(detail.Code))
            {
                return Int32.Parse(detail.Code);
            }
            return null;
        }

        /// <summary>
        /// Removes the row, which does nothing if it is absent, and then replaces the collection
        /// with a copy so that the IncludedCodes property itself raises a change notice.
        /// </summary>
        private void RemoveCode(IncludedCode code)
        {
            IncludedCodes.Remove(code);
            IncludedCodes = new ObservableCollection<IncludedCode>(IncludedCodes);
        }

        /// <summary>
        /// Builds a row from the current picks for the chosen code type. Each column is a new
        /// detail copied from the pick, so clearing picks afterwards does not alter the row. An
        /// empty optional pick becomes the matching "all" row. New rows go to the top. Picks are
        /// reset only when the row was added, so a duplicate leaves the user's entries in place.
        /// </summary>
        private void AddCode()
        {
            if (SelectedDtcOption == J1587)
            {
                var code = new IncludedCode
                {
                    CodeType = J1587,
                    Column1 = new DiagnosticTroubleCodeDetail {Code = SelectedJ1587MessageIdentifier.Code, Description = SelectedJ1587MessageIdentifier.Description},
                    Column2 = SelectedJ1587ParameterSubsystemIdentifier == null ? new DiagnosticTroubleCodeDetail {Description = _allPidSidCaption} : new DiagnosticTroubleCodeDetail {Code = SelectedJ1587ParameterSubsystemIdentifier.Code, Description = SelectedJ1587ParameterSubsystemIdentifier.Description, Prefix = SelectedJ1587ParameterSubsystemIdentifier.Prefix},
                    Column3 = SelectedJ1587FailureModeIndicator == null ? new DiagnosticTroubleCodeDetail {Description = _allFmiCaption} : new DiagnosticTroubleCodeDetail {Code = SelectedJ1587FailureModeIndicator.Code, Description = SelectedJ1587FailureModeIndicator.Description}
                };

                if (!IsCodeAlreadyIncluded(code))
                {
                    IncludedCodes.Insert(0, code);
                    ResetSelectedCodes();
                }
            }
            else if (SelectedDtcOption == J1939)
            {
                var code = new IncludedCode
                {
                    CodeType = J1939,
                    Column1 = new DiagnosticTroubleCodeDetail {Code = SelectedJ1939SourceAddress.Code, Description = SelectedJ1939SourceAddress.Description},
                    Column2 = SelectedJ1939SuspectParameterNumber == null ? new DiagnosticTroubleCodeDetail {Description = _allSpnCaption} : new DiagnosticTroubleCodeDetail {Code = SelectedJ1939SuspectParameterNumber.Code, Description = SelectedJ1939SuspectParameterNumber.Description},
                    Column3 = SelectedJ1939FailureModeIndicator == null ? new DiagnosticTroubleCodeDetail {Description = _allFmiCaption} : new DiagnosticTroubleCodeDetail {Code = SelectedJ1939FailureModeIndicator.Code, Description = SelectedJ1939FailureModeIndicator.Description}
                };

                if (!IsCodeAlreadyIncluded(code))
                {
                    IncludedCodes.Insert(0, code);
                    ResetSelectedCodes();
                }
            }
            else if (SelectedDtcOption == Obd2)
            {
                var code = new IncludedCode {CodeType = Obd2, Column1 = SelectedOBD2DiagnosticTroubleCode == null ? new DiagnosticTroubleCodeDetail {Description = _allObd2Caption} : new DiagnosticTroubleCodeDetail {Code = SelectedOBD2DiagnosticTroubleCode.Code, Description = SelectedOBD2DiagnosticTroubleCode.Description}};

                if (!IsCodeAlreadyIncluded(code))
                {
                    IncludedCodes.Insert(0, code);
                    ResetSelectedCodes();
                }
            }
        }

        /// <summary>
        /// A null or library pick is valid, because null means "all". A custom pick is valid only
        /// once parsing has given it a Code.
        /// </summary>
        private bool IsNullableCustomCodeValid(DiagnosticTroubleCodeDetail dtcDetail)
        {
            return (dtcDetail == null) ||
                   (dtcDetail != null && (!dtcDetail.IsCustomCode || (dtcDetail.IsCustomCode && !String.IsNullOrEmpty(dtcDetail.Code))));
        }

        /// <summary>
        /// Same rule as above except that null is rejected. It is used for the MID and source
        /// address picks, which are mandatory.
        /// </summary>
        private bool IsCustomCodeValid(DiagnosticTroubleCodeDetail dtcDetail)
        {
            return dtcDetail != null && ((!dtcDetail.IsCustomCode) || (dtcDetail.IsCustomCode && !String.IsNullOrEmpty(dtcDetail.Code)));
        }

        /// <summary>
        /// Returns false when no code type is chosen. For J1587, the PID/SID test applies the same
        /// rule as IsNullableCustomCodeValid, written inline.
        /// </summary>
        private bool CanExecute()
        {
            if (SelectedDtcOption == J1587)
            {
                var validMidCode = IsCustomCodeValid(SelectedJ1587MessageIdentifier);
                var validPidSid = (SelectedJ1587ParameterSubsystemIdentifier == null) ||
                                  (SelectedJ1587ParameterSubsystemIdentifier != null) && ((!(SelectedJ1587ParameterSubsystemIdentifier.IsCustomCode)) ||
                                                                                          ((SelectedJ1587ParameterSubsystemIdentifier.IsCustomCode) && !String.IsNullOrEmpty(SelectedJ1587ParameterSubsystemIdentifier.Code)));
                var validFmiCode = IsNullableCustomCodeValid(SelectedJ1587FailureModeIndicator);
                return validFmiCode && validPidSid && validMidCode;
            }

            if (SelectedDtcOption == J1939)
            {
                var validSaCode = IsCustomCodeValid(SelectedJ1939SourceAddress);
                var validSpnCode = IsNullableCustomCodeValid(SelectedJ1939SuspectParameterNumber);
                var validFmiCode = IsNullableCustomCodeValid(SelectedJ1939FailureModeIndicator);
                return validSaCode && validSpnCode && validFmiCode;
            }

            if (SelectedDtcOption == Obd2)
            {
                return IsNullableCustomCodeValid(SelectedOBD2DiagnosticTroubleCode);
            }

            return false;
        }

        /// <summary>
        /// Clears every typed text, then every pick, across all three code types. Only values that
        /// actually change raise notices. Nulling the MID also empties the PID/SID list, which
        /// stays empty until a new MID is chosen.
        /// </summary>
        private void ResetSelectedCodes()
        {
            J1587MessageIdentifierCustomCode = null;
            J1587PidSidCustomCode = null;
            J1587FailureModeIndicatorCustomCode = null;
            J1939SourceAddressCustomCode = null;
            J1939SuspectParameterNumberCustomCode = null;
            J1939FailureModeIndicatorCustomCode = null;
            OBD2DiagnosticTroubleCodeCustomCode = null;

            SelectedJ1587MessageIdentifier = null;
            SelectedJ1587ParameterSubsystemIdentifier = null;
            SelectedJ1587FailureModeIndicator = null;
            SelectedJ1939SourceAddress = null;
            SelectedJ1939SuspectParameterNumber = null;
            SelectedJ1939FailureModeIndicator = null;
            SelectedOBD2DiagnosticTroubleCode = null;
        }

        /// <summary>
        /// Writing through the ref parameter sets the backing field directly, bypassing the
        /// Selected property, so no change notice is raised for the new pick here. An empty value
        /// changes nothing, leaving any earlier custom pick and its Code in place. The text "007"
        /// parses to 7 and is stored as "7". A code already in the list, out of range or
        /// non-numeric leaves a custom pick with a null Code.
        /// </summary>
        private void SetCustomCode(string value, ref DiagnosticTroubleCodeDetail selectedCode, ref List<DiagnosticTroubleCodeDetail> dtcDetails, string caption, int maxValue)
        {
            if (!String.IsNullOrEmpty(value))
            {
                if (selectedCode != null && !selectedCode.IsCustomCode)
                {
                    return;
                }

                selectedCode = new DiagnosticTroubleCodeDetail {IsCustomCode = true};
                int customCode;
                if (Int32.TryParse(value, out customCode) && CheckRange(customCode, 0, maxValue) && dtcDetails.All(sel => sel.Code != customCode.ToString()))
                {
                    selectedCode.Code = customCode.ToString();
                    selectedCode.Description = FormatCustomDescription(caption, customCode.ToString());
                }
            }
        }

        /// <summary>
        /// Maps one part of a stored criterion back to a display detail. It uses the library
        /// description when the code is found, the custom-code wording when it is not, and the
        /// "all" row when an optional part is null. A caption that does not belong to the
        /// criterion's type returns null.
        /// </summary>
        private DiagnosticTroubleCodeDetail CreateDtcDetail(DiagnosticTroubleCodeCriteria criteria, string caption)
        {
            if (criteria is J1587DiagnosticTroubleCodeCriteria)
            {
                var j1587Criteria = (J1587DiagnosticTroubleCodeCriteria) criteria;
                if (caption == _midCaption)
                {
                    var midCode = j1587Criteria.MessageIdentifier;
                    var foundCode = _dtcLibrary.J1587MessageIdentifiers.FirstOrDefault(sel => sel.Code == midCode);
                    if (foundCode != null)
                    {
                        var description = foundCode.Description;
                        return new DiagnosticTroubleCodeDetail {Code = midCode.ToString(), Description = FormatDescription(_midCaption, midCode.ToString(), description)};
                    }
                    return new DiagnosticTroubleCodeDetail {Code = midCode.ToString(), Description = FormatCustomDescription(_midCaption, midCode.ToString())};
                }

                // The PID caption covers both PID and SID, and a set PID takes precedence over a
                // set SID.
                if (caption == _pidCaption)
                {
                    var pidCode = j1587Criteria.ParameterIdentifier;
                    if (pidCode != null)
                    {
                        var foundCode = _dtcLibrary.J1587ParameterIdentifiers.FirstOrDefault(sel => sel.Code == pidCode);
                        if (foundCode != null)
                        {
                            var description = foundCode.Description;
                            return new DiagnosticTroubleCodeDetail {Code = pidCode.ToString(), Description = FormatDescription(_pidCaption, pidCode.ToString(), description), Prefix = _pidCaption};
                        }
                        return new DiagnosticTroubleCodeDetail {Code = pidCode.ToString(), Description = FormatCustomDescription(_pidCaption, pidCode.ToString()), Prefix = _pidCaption};
                    }

                    var sidCode = j1587Criteria.SubsystemIdentifier;
                    if (sidCode != null)
                    {
                        var foundCode = _dtcLibrary.J1587SubsystemIdentifiers.FirstOrDefault(sel => sel.Code == sidCode);
                        if (foundCode != null)
                        {
                            var description = foundCode.Description;
                            return new DiagnosticTroubleCodeDetail {Code = sidCode.ToString(), Description = FormatDescription(_sidCaption, sidCode.ToString(), description), Prefix = _sidCaption};
                        }
                        return new DiagnosticTroubleCodeDetail {Code = sidCode.ToString(), Description = FormatCustomDescription(_sidCaption, sidCode.ToString()), Prefix = _sidCaption};
                    }
                    return new DiagnosticTroubleCodeDetail {Description = _allPidSidCaption};
                }

                else if (caption == _fmiCaption)
                {
                    var fmiCode = j1587Criteria.FailureModeIdentifier;
                    if (fmiCode != null)
                    {
                        var foundCode = _dtcLibrary.J1587FailureModeIndicators.FirstOrDefault(sel => sel.Code == fmiCode);
                        if (foundCode != null)
                        {
                            var description = foundCode.Description;
                            return new DiagnosticTroubleCodeDetail {Code = fmiCode.ToString(), Description = FormatDescription(_fmiCaption, fmiCode.ToString(), description)};
                        }
                        return new DiagnosticTroubleCodeDetail {Code = fmiCode.ToString(), Description = FormatCustomDescription(_fmiCaption, fmiCode.ToString())};
                    }
                    return new DiagnosticTroubleCodeDetail {Description = _allFmiCaption};
                }
            }

            else if (criteria is J1939DiagnosticTroubleCodeCriteria)
            {
                var j1939Criteria = (J1939DiagnosticTroubleCodeCriteria) criteria;
                // The source address is looked up without a null check, the counterpart of the MID
                // branch, since both are required parts.
                if (caption == _saCaption)
                {
                    var saCode = j1939Criteria.SourceAddress;
                    var foundCode = _dtcLibrary.J1939SourceAddresses.FirstOrDefault(sel => sel.Code == saCode);
                    if (foundCode != null)
                    {
                        var description = foundCode.Description;
                        return new DiagnosticTroubleCodeDetail {Code = saCode.ToString(), Description = FormatDescription(_saCaption, saCode.ToString(), description)};
                    }
                    return new DiagnosticTroubleCodeDetail {Code = saCode.ToString(), Description = FormatCustomDescription(_saCaption, saCode.ToString())};
                }

                if (caption == _spnCaption)
                {
                    var spnCode = j1939Criteria.SuspectParameterNumber;
                    if (spnCode != null)
                    {
                        var foundCode = _dtcLibrary.J1939SuspectParameterNumbers.FirstOrDefault(sel => sel.Code == spnCode);
                        if (foundCode != null)
                        {
                            var description = foundCode.Description;
                            return new DiagnosticTroubleCodeDetail {Code = spnCode.ToString(), Description = FormatDescription(_spnCaption, spnCode.ToString(), description)};
                        }
                        return new DiagnosticTroubleCodeDetail {Code = spnCode.ToString(), Description = FormatCustomDescription(_spnCaption, spnCode.ToString())};
                    }
                    return new DiagnosticTroubleCodeDetail {Description = _allSpnCaption};
                }

                else if (caption == _fmiCaption)
                {
                    var fmiCode = j1939Criteria.FailureModeIdentifier;
                    if (fmiCode != null)
                    {
                        var foundCode = _dtcLibrary.J1939FailureModeIndicators.FirstOrDefault(sel => sel.Code == fmiCode);
                        if (foundCode != null)
                        {
                            var description = foundCode.Description;
                            return new DiagnosticTroubleCodeDetail {Code = fmiCode.ToString(), Description = FormatDescription(_fmiCaption, fmiCode.ToString(), description)};
                        }
                        return new DiagnosticTroubleCodeDetail {Code = fmiCode.ToString(), Description = FormatCustomDescription(_fmiCaption, fmiCode.ToString())};
                    }
                    return new DiagnosticTroubleCodeDetail {Description = _allFmiCaption};
                }
            }

            else if (criteria is OBD2DiagnosticTroubleCodeCriteria)
            {
                // An empty or null OBD2 code maps to the "all OBD2" row, the same as a null
                // Column1 code in CreateAdvancedCriteria.
                var obd2Criteria = (OBD2DiagnosticTroubleCodeCriteria) criteria;
                var obd2Code = obd2Criteria.Code;
                if (!String.IsNullOrEmpty(obd2Code))
                {
                    var foundCode = _dtcLibrary.OBD2DiagnosticTroubleCodes.FirstOrDefault(sel => sel.Code == obd2Code);
                    if (foundCode != null)
                    {
                        var description = foundCode.Description;
                        return new DiagnosticTroubleCodeDetail {Code = obd2Code, Description = FormatDescription(Obd2, obd2Code, description)};
                    }
                    return new DiagnosticTroubleCodeDetail {Code = obd2Code, Description = FormatCustomDescription(Obd2, obd2Code)};
                }
                return new DiagnosticTroubleCodeDetail {Description = _allObd2Caption};
            }
            return null;
        }

        /// <summary>
        /// OBD2 omits the prefix: the result is the code, a dash, then the custom caption. Other
        /// types produce the caption, ": ", the code, a dash, then the custom caption, which is the
        /// same leading form the PID/SID text parser looks for.
        /// </summary>
        private string FormatCustomDescription(string prefix, string code)
        {
            return prefix == Obd2 ? String.Format("{0} - {1}", code, _customCodeCaption) : String.Format("{0}: {1} - {2}", prefix, code, _customCodeCaption);
        }

        /// <summary>
        /// Same layout as the custom form, with the library description in place of the custom
        /// caption. For example, caption "MID", code "128" and description "d" give "MID: 128 - d".
        /// </summary>
        private string FormatDescription(string prefix, string code, string description)
        {
            return prefix == Obd2 ? String.Format("{0} - {1}", code, description) : String.Format("{0}: {1} - {2}", prefix, code, description);
        }

        #endregion

        #region Fields

        private List<DiagnosticTroubleCodeClassification> _selectedClassifications;
        private CheckboxTreeItemViewModel _items;
        /// <summary>
        /// Code library resolved in the constructor. It supplies the option lists and the
        /// description lookups in CreateDtcDetail.
        /// </summary>
        private DiagnosticTroubleCodeLibrary _dtcLibrary;
        private DiagnosticTroubleCodeCriteria[] _advancedCriteria;
        private string _selectedDtcOption;
        private bool _showJ1587Code;
        private bool _showJ1939Code;
        private bool _showObd2Code;

        private ObservableCollection<DiagnosticTroubleCodeDetail> _j1587ParameterSubsystemIdentifiers;
        private List<DiagnosticTroubleCodeDetail> _j1587MessageIdentifiers;
        private List<DiagnosticTroubleCodeDetail> _j1587FailureModeIndicators;
        private List<DiagnosticTroubleCodeDetail> _j1939SourceAddresses;
        private List<DiagnosticTroubleCodeDetail> _j1939SuspectParameterNumbers;
        private List<DiagnosticTroubleCodeDetail> _j1939FailureModeIndicators;
        private List<DiagnosticTroubleCodeDetail> _obd2DiagnosticTroubleCodes;

        private DiagnosticTroubleCodeDetail _selectedJ1587MessageIdentifier;
        /// <summary>
        /// Each custom-code string holds the raw typed text. The pick it produces lives in the
        /// matching selection field, and the two can differ when parsing fails or is skipped.
        /// </summary>
        private string _j1587MessageIdentifierCustomCode;
        private DiagnosticTroubleCodeDetail _selectedJ1587ParameterSubsystemIdentifier;
        private string _j1587PidSidCustomCode;
        private DiagnosticTroubleCodeDetail _selectedJ1587FailureModeIndicator;
        private string _j1587FailureModeIndicatorCustomCode;

        private DiagnosticTroubleCodeDetail _selectedJ1939SourceAddress;
        private string _j1939SourceAddressCustomCode;
        private DiagnosticTroubleCodeDetail _selectedJ1939SuspectParameterNumber;
        private string _j1939SuspectParameterNumberCustomCode;
        private DiagnosticTroubleCodeDetail _selectedJ1939FailureModeIndicator;
        private string _j1939FailureModeIndicatorCustomCode;
        private DiagnosticTroubleCodeDetail _selectedOBD2DiagnosticTroubleCode;
        private string _obd2DiagnosticTroubleCodeCustomCode;

        private ObservableCollection<IncludedCode> _includedCodes;
        private bool _useAdvancedConfiguration;

        #endregion
    }
}
