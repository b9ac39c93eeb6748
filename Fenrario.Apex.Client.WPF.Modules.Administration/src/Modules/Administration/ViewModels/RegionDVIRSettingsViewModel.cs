/*
 * Holds a region's editable DVIR inspection settings for a WPF view. Each setting has a bindable
 * property, and three option lists feed the inspection pickers. Populate loads values from a
 * DVIRSettings object and Prepare writes them back, and both clear HasUnsavedChanges. The setters
 * of the four vehicle and trailer pre/post-trip inspections and of PromptForComment run rules
 * (SetMiddayOptions, SetCommentOptions, SetPromptOptions) that force related settings to fixed
 * values and toggle the CanEditMiddayOptions and CanSpecifyCommentOptions flags. Each setter
 * raises a notification only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using static Fenrario.Apex.Client.Common.Core.Models.Region;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Inherits OnPropertyChanged and HasUnsavedChanges from EditableViewModel. Every setting below
    /// lives in a private field behind a property that compares before assigning.
    /// </summary>
    public class RegionDVIRSettingsViewModel : EditableViewModel
    {
        /// <summary>
        /// Backing field for RegionOverrideViewModel. Populate sets it to whatever Copy(this)
        /// returns on the override model passed in. Prepare never writes it out.
        /// </summary>
        private OverrideViewModel _regionOverrideViewModel;
        /// <summary>
        /// The where pre-trip inspections should be performed.
        /// </summary>
        private DVIRInspectionOptions _vehiclePreTripInspection;
        /// <summary>
        /// The when pre-trip inspections are complete when should it be submitted.
        /// </summary>
        private DVIRSubmitOptions _vehiclePreTripInspectionSubmit;
        /// <summary>
        /// Where Post-trip inspections should be performed.
        /// </summary>
        private DVIRInspectionOptions _vehiclePostTripInspection;
        /// <summary>
        /// The when post-trip inspections are complete when should it be submitted.
        /// </summary>
        private DVIRSubmitOptions _vehiclePostTripInspectionSubmit;
        /// <summary>
        /// Where midday inspections should be performed.
        /// </summary>
        private DVIRInspectionOptions _middayInspection;
        /// <summary>
        /// The when midday inspections are complete when should it be submitted.
        /// </summary>
        private DVIRSubmitOptions _middayInspectionSubmit;
        /// <summary>
        /// The where trailer pre-trip inspections should be performed.
        /// </summary>
        private DVIRInspectionOptions _trailerPreTripInspection;
        /// <summary>
        /// The when trailer pre-trip inspections are complete when should it be submitted.
        /// </summary>
        private DVIRSubmitOptions _trailerPreTripInspectionSubmit;
        /// <summary>
        /// Where trailer post-trip inspections should be performed.
        /// </summary>
        private DVIRInspectionOptions _trailerPostTripInspection;
        /// <summary>
        /// The when trailer post-trip inspections are complete when should it be submitted.
        /// </summary>
        private DVIRSubmitOptions _trailerPostTripInspectionSubmit;
        /// <summary>
        /// Gets or sets a value indicating whether or not to prompt the driver for a comment if he/she is marking the inspection as with defects.
        /// </summary>
        private DVIRPromptForCommentOptions _promptForComment;
        /// <summary>
        /// Gets or sets a value indicating whether or not to require the driver to enter a comment if he/she is marking the inspection as with defects.
        /// </summary>
        private DVIRCommentOptions _commentWhenDefectsExists;
        /// <summary>
        /// Gets or sets how often the driver should choose to make comments about their inspection.
        /// </summary>
        private DVIRCommentFrequencyOptions _commentFrequency;

        /// <summary>
        /// Gets or sets if all defects found in vehicle inspections should carry forward until resolved.
        /// </summary>
        private bool _carryOverInspectionDefects;
        /// <summary>
        /// Gets or sets if trailer ids verified against the trailer database only.
        /// </summary>
        private bool _doNotAllowFreeFormTrailerIDs;
        /// <summary>
        /// Gets or sets if the driver should be logged out after a post trip inspection.
        /// </summary>
        private bool _promptToLogoutAfterPostTrip;
        /// <summary>
        /// Gets or sets if the driver should remain associated with the vehicle after a post trip inspection.
        /// </summary>
        private bool _promptToRemainAssociatedUponPostTrip;
        /// <summary>
        /// Midday options are only enabled if a pre or post trip has been enabled.
        /// </summary>
        private bool _canEditMiddayOptions;
        /// <summary>
        /// Determines if the comment settings are editable based on if 'Prompt for Comment' is set to 'Never'.
        /// </summary>
        private bool _canSpecifyCommentOptions;

        /// <summary>
        /// Initializes a new instance of the RegionDVIRSettingsViewModel class.
        /// </summary>
        public RegionDVIRSettingsViewModel()
        {
            // The three lists are built once here and never rebuilt, so each picker's choices stay
            // fixed for the life of the instance. Keys are the localized display texts and values
            // are the enum members.
            PreTripOptions = new ObservableCollection<KeyValuePair<string, DVIRInspectionOptions>>();
            PostTripOptions = new ObservableCollection<KeyValuePair<string, DVIRInspectionOptions>>();
            MiddayTripOptions = new ObservableCollection<KeyValuePair<string, DVIRInspectionOptions>>();
            // Enum.GetValues returns the members sorted by their underlying values, so every list
            // keeps that order. Each member lands in at least one list, and the branches below
            // decide which.
            foreach (var value in Enum.GetValues(typeof(DVIRInspectionOptions)))
            {
                // PreTrip goes only into the pre-trip list, so the post-trip and midday pickers
                // never offer it.
                if ((DVIRInspectionOptions)value == DVIRInspectionOptions.PreTrip)
                {
                    PreTripOptions.Add(new KeyValuePair<string, DVIRInspectionOptions>(((DVIRInspectionOptions)value).ToLocalizedString(), (DVIRInspectionOptions)value));
                }
                else if ((DVIRInspectionOptions)value == DVIRInspectionOptions.Midday)
                {
                    // Midday goes only into the midday list, so neither trip picker offers it.
                    MiddayTripOptions.Add(new KeyValuePair<string, DVIRInspectionOptions>(((DVIRInspectionOptions)value).ToLocalizedString(), (DVIRInspectionOptions)value));
                }
                else if ((DVIRInspectionOptions)value == DVIRInspectionOptions.PostTrip)
                {
                    // PostTrip is added to the pre-trip list as well as the post-trip list, so
                    // both of those pickers can select it.
                    PreTripOptions.Add(new KeyValuePair<string, DVIRInspectionOptions>(((DVIRInspectionOptions)value).ToLocalizedString(), (DVIRInspectionOptions)value));
                    PostTripOptions.Add(new KeyValuePair<string, DVIRInspectionOptions>(((DVIRInspectionOptions)value).ToLocalizedString(), (DVIRInspectionOptions)value));
                }
                else
                {
                    // Fallback for every other member, Off among them: it goes into all three
                    // lists, so switching an inspection off is available in each picker.
                    MiddayTripOptions.Add(new KeyValuePair<string, DVIRInspectionOptions>(((DVIRInspectionOptions)value).ToLocalizedString(), (DVIRInspectionOptions)value));
                    PreTripOptions.Add(new KeyValuePair<string, DVIRInspectionOptions>(((DVIRInspectionOptions)value).ToLocalizedString(), (DVIRInspectionOptions)value));
                    PostTripOptions.Add(new KeyValuePair<string, DVIRInspectionOptions>(((DVIRInspectionOptions)value).ToLocalizedString(), (DVIRInspectionOptions)value));
                }    
            }
        }
        /// <summary>
        /// Makes midday settings apply only while at least one of the four vehicle/trailer
        /// pre/post-trip inspections is not Off. When all four are Off, it forces MiddayInspection
        /// to Off and MiddayInspectionSubmit to DoNotNeedToBeSubmitted, then clears
        /// CanEditMiddayOptions. Otherwise it only sets the flag back to true and leaves the midday
        /// values as they are. Example: with all four Off, setting TrailerPostTripInspection to
        /// PostTrip re-enables editing, but MiddayInspection stays Off until it is changed.
        /// </summary>
        public void SetMiddayOptions()
        {
            // Reads through the properties, so when a setter calls this rule it sees the value
            // that setter has just stored.
            if (VehiclePreTripInspection == DVIRInspectionOptions.Off && VehiclePostTripInspection == DVIRInspectionOptions.Off && TrailerPreTripInspection == DVIRInspectionOptions.Off && TrailerPostTripInspection == DVIRInspectionOptions.Off)
            {
                MiddayInspection = DVIRInspectionOptions.Off;
                MiddayInspectionSubmit = DVIRSubmitOptions.DoNotNeedToBeSubmitted;
                // The calling setters run this before their own notification, so the midday
                // notifications are raised before the notification of the property that triggered
                // them.
                CanEditMiddayOptions = false;
            }
            else
            {
                CanEditMiddayOptions = true;
            }

        }
        /// <summary>
        /// When PromptForComment is Never, the comment settings are pinned to OnePerInspection and
        /// OnlyWhenDefectsExist and CanSpecifyCommentOptions is cleared. Any other prompt choice
        /// only re-enables editing and keeps the current comment values. The pinned values go
        /// through the property setters, so they notify only if they actually change.
        /// </summary>
        public void SetCommentOptions()
        {
            if (PromptForComment == DVIRPromptForCommentOptions.Never)
            {
                CommentFrequency = DVIRCommentFrequencyOptions.OnePerInspection;
                CommentWhenDefectsExists = DVIRCommentOptions.OnlyWhenDefectsExist;
                CanSpecifyCommentOptions = false;
            }
            else
            {
                CanSpecifyCommentOptions = true;
            }
        }

        /// <summary>
        /// Runs only from the VehiclePostTripInspection setter and clears both post-trip prompt
        /// flags when vehicle post-trip inspections are Off. Unlike the other two rules it has no
        /// editability flag. When the inspection is turned back on it does nothing, so flags it
        /// cleared stay false. TrailerPostTripInspection has no effect on these prompts.
        /// </summary>
        public void SetPromptOptions()
        {
            if (VehiclePostTripInspection == DVIRInspectionOptions.Off)
            {
                PromptToLogoutAfterPostTrip = false;
                PromptToRemainAssociatedUponPostTrip = false;
            }
        }

        /// <summary>
        /// Written only by SetMiddayOptions within this class, although the setter is public.
        /// </summary>
        public bool CanEditMiddayOptions
        {
            get
            {
                return _canEditMiddayOptions;
            }
            set
            {
                if (_canEditMiddayOptions != value)
                {
                    _canEditMiddayOptions = value;
                    OnPropertyChanged("CanEditMiddayOptions");
                }
            }
        }
        public DVIRInspectionOptions VehiclePreTripInspection
        {
            get
            {
                return _vehiclePreTripInspection;
            }
            set
            {
                // The inequality guard also keeps SetMiddayOptions from running when the same
                // value is assigned again. During Populate, this means a loaded value equal to the
                // current one triggers no rule.
                if (_vehiclePreTripInspection != value)
                {
                    _vehiclePreTripInspection = value;
                    SetMiddayOptions();
                    OnPropertyChanged("VehiclePreTripInspection");
                }
            }
        }
        public DVIRSubmitOptions VehiclePreTripInspectionSubmit
        {
            get
            {
                return _vehiclePreTripInspectionSubmit;
            }
            set
            {
                if (_vehiclePreTripInspectionSubmit != value)
                {
                    _vehiclePreTripInspectionSubmit = value;
                    OnPropertyChanged("VehiclePreTripInspectionSubmit");
                }
            }
        }
        public DVIRInspectionOptions VehiclePostTripInspection
        {
            get
            {
                return _vehiclePostTripInspection;
            }
            set
            {
                if (_vehiclePostTripInspection != value)
                {
                    _vehiclePostTripInspection = value;
                    // Both rules run before this property's notification, so the forced midday and
                    // prompt notifications are raised first.
                    SetMiddayOptions();
                    SetPromptOptions();
                    OnPropertyChanged("VehiclePostTripInspection");
                }
            }
        }
        public DVIRSubmitOptions VehiclePostTripInspectionSubmit
        {
            get
            {
                return _vehiclePostTripInspectionSubmit;
            }
            set
            {
                if (_vehiclePostTripInspectionSubmit != value)
                {
                    _vehiclePostTripInspectionSubmit = value;
                    OnPropertyChanged("VehiclePostTripInspectionSubmit");
                }
            }
        }
        /// <summary>
        /// Has no rule of its own. SetMiddayOptions may overwrite it whenever one of the four
        /// pre/post-trip inspection properties changes.
        /// </summary>
        public DVIRInspectionOptions MiddayInspection
        {
            get
            {
                return _middayInspection;
            }
            set
            {
                if (_middayInspection != value)
                {
                    _middayInspection = value;
                    OnPropertyChanged("MiddayInspection");
                }
            }
        }
        public DVIRSubmitOptions MiddayInspectionSubmit
        {
            get
            {
                return _middayInspectionSubmit;
            }
            set
            {
                if (_middayInspectionSubmit != value)
                {
                    _middayInspectionSubmit = value;
                    OnPropertyChanged("MiddayInspectionSubmit");
                }
            }
        }
        public DVIRInspectionOptions TrailerPreTripInspection
        {
            get
            {
                return _trailerPreTripInspection;
            }
            set
            {
                if (_trailerPreTripInspection != value)
                {
                    _trailerPreTripInspection = value;
                    // Trailer inspections count toward the midday rule just as vehicle ones do.
                    // Only VehiclePostTripInspection also drives SetPromptOptions.
                    SetMiddayOptions();
                    OnPropertyChanged("TrailerPreTripInspection");
                }
            }
        }
        public DVIRSubmitOptions TrailerPreTripInspectionSubmit
        {
            get
            {
                return _trailerPreTripInspectionSubmit;
            }
            set
            {
                if (_trailerPreTripInspectionSubmit != value)
                {
                    _trailerPreTripInspectionSubmit = value;
                    OnPropertyChanged("TrailerPreTripInspectionSubmit");
                }
            }
        }
        public DVIRInspectionOptions TrailerPostTripInspection
        {
            get
            {
                return _trailerPostTripInspection;
            }
            set
            {
                if (_trailerPostTripInspection != value)
                {
                    _trailerPostTripInspection = value;
                    SetMiddayOptions();
                    OnPropertyChanged("TrailerPostTripInspection");
                }
            }
        }
        public DVIRSubmitOptions TrailerPostTripInspectionSubmit
        {
            get
            {
                return _trailerPostTripInspectionSubmit;
            }
            set
            {
                if (_trailerPostTripInspectionSubmit != value)
                {
                    _trailerPostTripInspectionSubmit = value;
                    OnPropertyChanged("TrailerPostTripInspectionSubmit");
                }
            }
        }
        public DVIRPromptForCommentOptions PromptForComment
        {
            get
            {
                return _promptForComment;
            }
            set
            {
                if (_promptForComment != value)
                {
                    _promptForComment = value;
                    // Changing the prompt choice re-evaluates the comment rule before notifying. A
                    // switch to Never therefore pins CommentFrequency and CommentWhenDefectsExists
                    // and disables them in the same step.
                    SetCommentOptions();
                    OnPropertyChanged("PromptForComment");
                }
            }
        }
        /// <summary>
        /// SetCommentOptions pins this to OnlyWhenDefectsExist while PromptForComment is Never. The
        /// setter itself does not consult CanSpecifyCommentOptions, so code can still assign other
        /// values.
        /// </summary>
        public DVIRCommentOptions CommentWhenDefectsExists
        {
            get
            {
                return _commentWhenDefectsExists;
            }
            set
            {
                if (_commentWhenDefectsExists != value)
                {
                    _commentWhenDefectsExists = value;
                    OnPropertyChanged("CommentWhenDefectsExists");
                }
            }
        }
        /// <summary>
        /// Pinned to OnePerInspection by SetCommentOptions while PromptForComment is Never. Like
        /// CommentWhenDefectsExists, the setter does not check the editability flag.
        /// </summary>
        public DVIRCommentFrequencyOptions CommentFrequency
        {
            get
            {
                return _commentFrequency;
            }
            set
            {
                if (_commentFrequency != value)
                {
                    _commentFrequency = value;
                    OnPropertyChanged("CommentFrequency");
                }
            }
        }

        public bool CarryOverInspectionDefects
        {
            get
            {
                return _carryOverInspectionDefects;
            }
            set
            {
                if (_carryOverInspectionDefects != value)
                {
                    _carryOverInspectionDefects = value;
                    OnPropertyChanged("CarryOverInspectionDefects");
                }
            }
        }
        public bool DoNotAllowFreeFormTrailerIDs
        {
            get
            {
                return _doNotAllowFreeFormTrailerIDs;
            }
            set
            {
                if (_doNotAllowFreeFormTrailerIDs != value)
                {
                    _doNotAllowFreeFormTrailerIDs = value;
                    OnPropertyChanged("DoNotAllowFreeFormTrailerIDs");
                }
            }
        }
        /// <summary>
        /// SetPromptOptions can clear this indirectly when VehiclePostTripInspection becomes Off.
        /// </summary>
        public bool PromptToLogoutAfterPostTrip
        {
            get
            {
                return _promptToLogoutAfterPostTrip;
            }
            set
            {
                if (_promptToLogoutAfterPostTrip != value)
                {
                    _promptToLogoutAfterPostTrip = value;
                    OnPropertyChanged("PromptToLogoutAfterPostTrip");
                }
            }
        }
        /// <summary>
        /// Cleared together with PromptToLogoutAfterPostTrip by SetPromptOptions whenever vehicle
        /// post-trip inspections are switched Off.
        /// </summary>
        public bool PromptToRemainAssociatedUponPostTrip
        {
            get
            {
                return _promptToRemainAssociatedUponPostTrip;
            }
            set
            {
                if (_promptToRemainAssociatedUponPostTrip != value)
                {
                    _promptToRemainAssociatedUponPostTrip = value;
                    OnPropertyChanged("PromptToRemainAssociatedUponPostTrip");
                }
            }
        }
        /// <summary>
        /// Written only by SetCommentOptions within this class, although the setter is public.
        /// </summary>
        public bool CanSpecifyCommentOptions
        {
            get
            {
                return _canSpecifyCommentOptions;
            }
            set
            {
                if (_canSpecifyCommentOptions != value)
                {
                    _canSpecifyCommentOptions = value;
                    OnPropertyChanged("CanSpecifyCommentOptions");
                }
            }
        }

        /// <summary>
        /// Gets the list of pre trip options.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, DVIRInspectionOptions>> PreTripOptions { get; private set; }
        /// <summary>
        /// Gets the list of post trip options.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, DVIRInspectionOptions>> PostTripOptions { get; private set; }
        /// <summary>
        /// Gets the list of midday options.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, DVIRInspectionOptions>> MiddayTripOptions { get; private set; }
        /// <summary>
        /// Provides information about the selection states of the categories.
        /// </summary>
        public OverrideViewModel RegionOverrideViewModel
        {
            get
            {
                return _regionOverrideViewModel;
            }
            // Unlike the other setters, this one has no equality check, so every assignment raises
            // a notification. It uses the inherited OnPropertyChanged overload that takes two
            // extra arguments.
            set
            {
                _regionOverrideViewModel = value;
                OnPropertyChanged("RegionOverrideViewModel", false, false);
            }
        }

        /// <summary>
        /// Loads a region's stored settings into the view model. The pre/post-trip inspections and
        /// PromptForComment are assigned before the midday and comment values they constrain. Any
        /// rule run those setters trigger is therefore overwritten by the loaded values that
        /// follow, and the explicit calls at the end re-apply both rules to the final state.
        /// </summary>
        public void Populate(OverrideViewModel regionOverrideViewModel, DVIRSettings dvirSettings)
        {
            // Stores whatever Copy(this) returns on the given override model rather than the
            // argument itself, so later changes go through that returned instance.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);

            VehiclePreTripInspection = dvirSettings.VehiclePreTripInspection;
            VehiclePreTripInspectionSubmit = dvirSettings.VehiclePreTripInspectionSubmit;
            VehiclePostTripInspection = dvirSettings.VehiclePostTripInspection;
            VehiclePostTripInspectionSubmit = dvirSettings.VehiclePostTripInspectionSubmit;
            TrailerPreTripInspection = dvirSettings.TrailerPreTripInspection;
            TrailerPreTripInspectionSubmit = dvirSettings.TrailerPreTripInspectionSubmit;
            TrailerPostTripInspection = dvirSettings.TrailerPostTripInspection;
            TrailerPostTripInspectionSubmit = dvirSettings.TrailerPostTripInspectionSubmit;
            MiddayInspection = dvirSettings.MiddayInspection;
            MiddayInspectionSubmit = dvirSettings.MiddayInspectionSubmit;
            // If the loaded value is Never, this setter pins the comment values, but the next two
            // assignments put the loaded comment values back. The explicit SetCommentOptions call
            // further down pins them again.
            PromptForComment = dvirSettings.PromptForComment;
            CommentWhenDefectsExists = dvirSettings.CommentWhenDefectsExists;
            CommentFrequency = dvirSettings.CommentFrequency;
            CarryOverInspectionDefects = dvirSettings.CarryOverInspectionDefects;
            DoNotAllowFreeFormTrailerIDs = dvirSettings.DoNotAllowFreeFormTrailerIDs;
            // These flags are assigned after VehiclePostTripInspection, and SetPromptOptions is
            // not called again here. They therefore keep their loaded values even when vehicle
            // post-trip inspections are Off.
            PromptToLogoutAfterPostTrip = dvirSettings.PromptToLogoutAfterPostTrip;
            PromptToRemainAssociatedUponPostTrip = dvirSettings.PromptToRemainAssociatedUponPostTrip;
            // Needed because a setter skips its rule when the loaded value equals the current one.
            // For example, a second Populate with an unchanged PromptForComment would otherwise
            // leave CanSpecifyCommentOptions and the comment values unevaluated. It also re-pins
            // comment values assigned after the prompt.
            SetCommentOptions();
            // Same reasoning for midday. With all four pre/post-trip inspections loaded as Off,
            // the MiddayInspection and MiddayInspectionSubmit values assigned above are forced
            // back to Off and DoNotNeedToBeSubmitted here.
            SetMiddayOptions();
            // Cleared last, after every setter and rule has run, so the freshly loaded values
            // count as the saved state.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Mirrors Populate in reverse: it copies each current setting into the given DVIRSettings
        /// object field by field, without running any rule. The values written include any the
        /// rules forced earlier. RegionOverrideViewModel is not written to the settings object.
        /// </summary>
        public void Prepare(DVIRSettings dvirSettings)
        {
            dvirSettings.VehiclePreTripInspection = VehiclePreTripInspection;
            dvirSettings.VehiclePreTripInspectionSubmit = VehiclePreTripInspectionSubmit;
            dvirSettings.VehiclePostTripInspection = VehiclePostTripInspection;
            dvirSettings.VehiclePostTripInspectionSubmit = VehiclePostTripInspectionSubmit;
            dvirSettings.MiddayInspection = MiddayInspection;
            dvirSettings.MiddayInspectionSubmit = MiddayInspectionSubmit;
            dvirSettings.TrailerPreTripInspection = TrailerPreTripInspection;
            dvirSettings.TrailerPreTripInspectionSubmit = TrailerPreTripInspectionSubmit;
            dvirSettings.TrailerPostTripInspection = TrailerPostTripInspection;
            dvirSettings.TrailerPostTripInspectionSubmit = TrailerPostTripInspectionSubmit;
            dvirSettings.PromptForComment = PromptForComment;
            dvirSettings.CommentWhenDefectsExists = CommentWhenDefectsExists;
            dvirSettings.CommentFrequency = CommentFrequency;
            dvirSettings.CarryOverInspectionDefects = CarryOverInspectionDefects;
            dvirSettings.DoNotAllowFreeFormTrailerIDs = DoNotAllowFreeFormTrailerIDs;
            dvirSettings.PromptToLogoutAfterPostTrip = PromptToLogoutAfterPostTrip;
            dvirSettings.PromptToRemainAssociatedUponPostTrip = PromptToRemainAssociatedUponPostTrip;
            // Cleared after writing, so the view model treats the prepared values as saved whether
            // or not the caller goes on to store the settings object.
            HasUnsavedChanges = false;
        }
    }
}
