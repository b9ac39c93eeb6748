/*
 * Holds the editable video settings of one region: clip length, lengths before and after an event,
 * camera resolution, a camera password override and a set of twelve event trigger types. Populate
 * copies a Region.VideoSettings into the properties. The user then changes them through bindable
 * properties that raise change notifications, and Prepare writes them back into a VideoSettings
 * object; both methods end by clearing HasUnsavedChanges. Lengths are kept as VideoLength enum
 * values whose numbers are TimeSpan tick counts, with TimeSpan properties converting each way. The
 * trigger types are twelve bool flags that EventTriggerTypes gathers into an array or spreads back
 * out, and Validate checks the override password before deferring to the base rules.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
using Region = Fenrario.Apex.Client.Common.Core.Models.Region;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
	/// <summary>
	/// Until Populate runs, the length fields hold 0, which is not a defined VideoLength member;
	/// the constructor only fills the list of length options.
	/// </summary>
	public class RegionVideoSettingsViewModel : EditableViewModel
	{
		/// <summary>
		/// Member values are tick counts for TimeSpan, at 10,000,000 ticks per second: 600,000,000
		/// ticks is 60 seconds. This is why the length properties can turn a member into its
		/// TimeSpan with a plain cast.
		/// </summary>
		public enum VideoLength
		{
			OneMinute = 600000000,
			TwoMinutes = 1200000000,
			ThreeMinutes = 1800000000
		}

		/// <summary>
		/// Inclusive length bounds for an overridden camera password. Validate checks them last and
		/// also passes them into its length error message.
		/// </summary>
		private const int minLength = 8;
		private const int maxLength = 32;

		/// <summary>
		/// Holds the copy made in Populate by calling Copy with this instance, not the object that
		/// was passed in.
		/// </summary>
		private OverrideViewModel _regionOverrideViewModel;
		private VideoResolution _cameraResolution;
		private VideoLength _cameraClipsLength;
		private bool _overrideDefaultCameraPassword;
		private VideoLength _eventTriggerPrequel;
		private VideoLength _eventTriggerSequel;
		private bool _videoEventTriggerTypeHardBrake;
		private bool _videoEventTriggerTypeStabilityControlWarning;
		private bool _videoEventTriggerTypeFollowingTimeViolation;
		private bool _videoEventTriggerTypeOverspeed;
		private bool _videoEventTriggerTypeAbsHardBrake;
		private bool _videoEventTriggerTypeForwardCollisionHapticWarning;
		private bool _videoEventTriggerTypeForwardCollisionWarning;
		private bool _videoEventTriggerTypeExcessiveOverspeed;
		private bool _videoEventTriggerTypeLaneDepartureImminent;
		private bool _videoEventTriggerTypeForwardCollisionCmsWarning;
		private bool _videoEventTriggerTypeLaneDepartureActual;
		private bool _videoEventTriggerTypeLaneDepartureDisabled;
		/// <summary>
		/// Localized display text paired with each of the three VideoLength members, in ascending
		/// order of length.
		/// </summary>
		public ObservableCollection<KeyValuePair<string, VideoLength>> VideoLengthOptions { get; private set; }
		/// <summary>
		/// Raw password as entered, kept even while the override is off; CameraPassword exposes it
		/// only when the override is on.
		/// </summary>
		private string _cameraPasswordValue;

		public RegionVideoSettingsViewModel()
		{
			VideoLengthOptions = new ObservableCollection<KeyValuePair<string, VideoLength>>()
					{ 
						new KeyValuePair<string,VideoLength>(ProjectResources.VideoLengthOneMinute, VideoLength.OneMinute),
						new KeyValuePair<string,VideoLength>(ProjectResources.VideoLengthTwoMinutes, VideoLength.TwoMinutes),
						new KeyValuePair<string,VideoLength>(ProjectResources.VideoLengthThreeMinutes, VideoLength.ThreeMinutes)
					};
		}

		/// <summary>
		/// The override flag is assigned before the raw password, and the raw password goes through
		/// CameraPasswordValue, which leaves the flag alone. As a result, the stored flag survives
		/// even when the stored password is empty.
		/// </summary>
		public void Populate(OverrideViewModel regionOverrideViewModel, Region.VideoSettings videoSettings)
		{
			RegionOverrideViewModel = regionOverrideViewModel.Copy(this);

			ClipsLength = videoSettings.CameraClipsLength;
			EventTriggerPrequelLength = videoSettings.EventTriggerPrequel;
			EventTriggerSequelLength = videoSettings.EventTriggerSequel;
			CameraResolution = videoSettings.CameraResolution;
			OverrideDefaultCameraPassword = videoSettings.OverrideDefaultCameraPassword;
			CameraPasswordValue = videoSettings.CameraPassword;
			EventTriggerTypes = videoSettings.EventTriggerTypes;
			// Cleared after all the assignments, so a fresh load ends with no unsaved changes,
			// whatever the setters above did to the flag.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Writes the current values into the caller's settings object and marks the edits as
		/// saved.
		/// </summary>
		public void Prepare(Region.VideoSettings videoSettings)
		{
			videoSettings.CameraClipsLength = ClipsLength;
			videoSettings.EventTriggerPrequel = EventTriggerPrequelLength;
			videoSettings.EventTriggerSequel = EventTriggerSequelLength;
			videoSettings.CameraResolution = CameraResolution;
			videoSettings.OverrideDefaultCameraPassword = OverrideDefaultCameraPassword;
			// CameraPassword is written here, not CameraPasswordValue, so with the override off an
			// empty string is stored even if a raw password was typed earlier.
			videoSettings.CameraPassword = CameraPassword;
			videoSettings.EventTriggerTypes = EventTriggerTypes;
			HasUnsavedChanges = false;

		}

		/// <summary>
		/// TimeSpan form of CameraClipsLength. The getter casts the enum to its tick count; for
		/// example, TwoMinutes gives 1,200,000,000 ticks, which is two minutes. The setter parses
		/// the tick count as a numeric enum string. A span matching no member still parses, into an
		/// undefined VideoLength, and a span above int.MaxValue ticks (about 214 seconds) makes
		/// Enum.Parse throw an OverflowException.
		/// </summary>
		public TimeSpan ClipsLength
		{
			get
			{
				return TimeSpan.FromTicks((int)CameraClipsLength);
			}
			set
			{
				CameraClipsLength = (VideoLength)Enum.Parse(typeof(VideoLength), value.Ticks.ToString());
			}
		}

		/// <summary>
		/// Same conversion and edge cases as ClipsLength, applied to EventTriggerPrequel.
		/// </summary>
		public TimeSpan EventTriggerPrequelLength
		{
			get
			{
				return TimeSpan.FromTicks((int)EventTriggerPrequel);
			}
			set
			{
				EventTriggerPrequel = (VideoLength)Enum.Parse(typeof(VideoLength), value.Ticks.ToString());
			}
		}

		/// <summary>
		/// Same conversion and edge cases as ClipsLength, applied to EventTriggerSequel.
		/// </summary>
		public TimeSpan EventTriggerSequelLength
		{
			get
			{
				return TimeSpan.FromTicks((int)EventTriggerSequel);
			}
			set
			{
				EventTriggerSequel = (VideoLength) Enum.Parse(typeof(VideoLength), value.Ticks.ToString());
			}
		}

		/// <summary>
		/// The getter adds one member per set flag, in a fixed order. With only HardBrake and
		/// Overspeed set it returns [HardBrake, Overspeed]; with no flags set it returns an empty
		/// array.
		/// </summary>
		public VideoEventTriggerType[] EventTriggerTypes
		{
			get
			{
				var triggerTypes = new List<VideoEventTriggerType>();

				if (VideoEventTriggerTypeAbsHardBrake)
				{
					triggerTypes.Add(VideoEventTriggerType.AbsHardBrake);
				}
				if (VideoEventTriggerTypeExcessiveOverspeed)
				{
					triggerTypes.Add(VideoEventTriggerType.ExcessiveOverspeed);
				}
				if (VideoEventTriggerTypeFollowingTimeViolation)
				{
					triggerTypes.Add(VideoEventTriggerType.FollowingTimeViolation);
				}
				if (VideoEventTriggerTypeForwardCollisionCmsWarning)
				{
					triggerTypes.Add(VideoEventTriggerType.ForwardCollisionCmsWarning);
				}
				if (VideoEventTriggerTypeForwardCollisionHapticWarning)
				{
					triggerTypes.Add(VideoEventTriggerType.ForwardCollisionHapticWarning);
				}
				if (VideoEventTriggerTypeForwardCollisionWarning)
				{
					triggerTypes.Add(VideoEventTriggerType.ForwardCollisionWarning);
				}
				if (VideoEventTriggerTypeHardBrake)
				{
					triggerTypes.Add(VideoEventTriggerType.HardBrake);
				}
				if (VideoEventTriggerTypeLaneDepartureActual)
				{
					triggerTypes.Add(VideoEventTriggerType.LaneDepartureActual);
				}
				if (VideoEventTriggerTypeLaneDepartureImminent)
				{
					triggerTypes.Add(VideoEventTriggerType.LaneDepartureImminent);
				}
				if (VideoEventTriggerTypeLaneDepartureDisabled)
				{
					triggerTypes.Add(VideoEventTriggerType.LaneDepartureDisabled);
				}
				if (VideoEventTriggerTypeOverspeed)
				{
					triggerTypes.Add(VideoEventTriggerType.Overspeed);
				}
				if (VideoEventTriggerTypeStabilityControlWarning)
				{
					triggerTypes.Add(VideoEventTriggerType.StabilityControlWarning);
				}

				return triggerTypes.ToArray();
			}
			// Each flag becomes true exactly when the array contains its member. Types missing
			// from the array are therefore turned off, and duplicates have no extra effect. Every
			// flag that changes raises its own notification plus one for EventTriggerTypes. The
			// array must not be null, since Enumerable.Contains throws on a null source.
			set
			{
				VideoEventTriggerTypeAbsHardBrake = value.Contains(VideoEventTriggerType.AbsHardBrake);
				VideoEventTriggerTypeExcessiveOverspeed = value.Contains(VideoEventTriggerType.ExcessiveOverspeed);
				VideoEventTriggerTypeFollowingTimeViolation = value.Contains(VideoEventTriggerType.FollowingTimeViolation);
				VideoEventTriggerTypeForwardCollisionCmsWarning = value.Contains(VideoEventTriggerType.ForwardCollisionCmsWarning);
				VideoEventTriggerTypeForwardCollisionHapticWarning = value.Contains(VideoEventTriggerType.ForwardCollisionHapticWarning);
				VideoEventTriggerTypeForwardCollisionWarning = value.Contains(VideoEventTriggerType.ForwardCollisionWarning);
				VideoEventTriggerTypeHardBrake = value.Contains(VideoEventTriggerType.HardBrake);
				VideoEventTriggerTypeLaneDepartureActual = value.Contains(VideoEventTriggerType.LaneDepartureActual);
				VideoEventTriggerTypeLaneDepartureImminent = value.Contains(VideoEventTriggerType.LaneDepartureImminent);
				VideoEventTriggerTypeLaneDepartureDisabled = value.Contains(VideoEventTriggerType.LaneDepartureDisabled);
				VideoEventTriggerTypeOverspeed = value.Contains(VideoEventTriggerType.Overspeed);
				VideoEventTriggerTypeStabilityControlWarning = value.Contains(VideoEventTriggerType.StabilityControlWarning);
			}
		}

		/// <summary>
		/// Raises a change only when the value really differs. Most of the settable properties
		/// below follow the same check-then-notify pattern.
		/// </summary>
		public VideoResolution CameraResolution
		{
			get { return _cameraResolution; }
			set
			{
				if (_cameraResolution != value)
				{
					_cameraResolution = value;
					OnPropertyChanged("CameraResolution");
				}
			}
		}

		/// <summary>
		/// Also raises ClipsLength, because that TimeSpan property is computed from this field and
		/// bindings to it would otherwise show a stale value.
		/// </summary>
		public VideoLength CameraClipsLength
		{
			get { return _cameraClipsLength; }
			set
			{
				if (_cameraClipsLength != value)
				{
					_cameraClipsLength = value;
					OnPropertyChanged("CameraClipsLength");
					OnPropertyChanged("ClipsLength");
				}
			}
		}

		/// <summary>
		/// Raises CameraPassword as well, since that getter depends on this flag and returns an
		/// empty string while it is off.
		/// </summary>
		public bool OverrideDefaultCameraPassword
		{
			get { return _overrideDefaultCameraPassword; }
			set
			{
				if (_overrideDefaultCameraPassword != value)
				{
					_overrideDefaultCameraPassword = value;
					OnPropertyChanged("CameraPassword");
					OnPropertyChanged("OverrideDefaultCameraPassword");
				}
			}
		}

		/// <summary>
		/// Password as Prepare stores it: empty whenever the override is off. The setter ties the
		/// flag to the text. A non-empty value turns the override on and is stored; null or empty
		/// turns it off and stores an empty string. Because the setter writes the field directly,
		/// its only notifications come from the flag's setter, and only when the flag actually
		/// changes.
		/// </summary>
		public string CameraPassword
		{
			get
			{
				if (!OverrideDefaultCameraPassword)
				{
					return string.Empty;   
				}
				return _cameraPasswordValue;
			}
			set
			{
				if (!String.IsNullOrEmpty(value))
				{
					OverrideDefaultCameraPassword = true;
					_cameraPasswordValue = value;
				}
				else
				{
					OverrideDefaultCameraPassword = false;
					_cameraPasswordValue = String.Empty;
				}
			}
		}

		/// <summary>
		/// Raw password, independent of the override flag; Populate and Validate use this property.
		/// A change also raises CameraPassword, because that getter returns this field while the
		/// override is on.
		/// </summary>
		public string CameraPasswordValue
		{
			get
			{
				return _cameraPasswordValue;
			}
			set
			{
				if (_cameraPasswordValue != value)
				{
					_cameraPasswordValue = value;
					OnPropertyChanged("CameraPassword");
					OnPropertyChanged("CameraPasswordValue");
				}
			}
		}

		/// <summary>
		/// Updates the caller's list in place from the flags. AbsHardBrake is the only type removed
		/// when its flag is off, and List.Remove drops only its first occurrence. For every other
		/// type, a cleared flag leaves the list untouched, and a set flag appends another entry
		/// even if the list already holds one. Unlike the EventTriggerTypes setter, the result
		/// therefore depends on what the list held before.
		/// </summary>
		public void SetTriggerTypes(ref List<VideoEventTriggerType> eventTriggerTypes)
		{
			if (VideoEventTriggerTypeAbsHardBrake)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.AbsHardBrake); 
			}
			else
			{
				eventTriggerTypes.Remove(VideoEventTriggerType.AbsHardBrake);
			}
			if (VideoEventTriggerTypeExcessiveOverspeed)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.ExcessiveOverspeed);
			}
			if (VideoEventTriggerTypeFollowingTimeViolation)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.FollowingTimeViolation);
			}
			if (VideoEventTriggerTypeForwardCollisionCmsWarning)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.ForwardCollisionCmsWarning);
			}
			if (VideoEventTriggerTypeForwardCollisionHapticWarning)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.ForwardCollisionHapticWarning);
			}
			if (VideoEventTriggerTypeForwardCollisionWarning)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.ForwardCollisionWarning);
			}
			if (VideoEventTriggerTypeHardBrake)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.HardBrake);
			}
			if (VideoEventTriggerTypeLaneDepartureActual)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.LaneDepartureActual);
			}
			if (VideoEventTriggerTypeLaneDepartureImminent)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.LaneDepartureImminent);
			}
			if (VideoEventTriggerTypeLaneDepartureDisabled)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.LaneDepartureDisabled);
			}
			if (VideoEventTriggerTypeOverspeed)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.Overspeed);
			}
			if (VideoEventTriggerTypeStabilityControlWarning)
			{
				eventTriggerTypes.Add(VideoEventTriggerType.StabilityControlWarning);
			}
		}

		/// <summary>
		/// Raises EventTriggerPrequelLength too, since that TimeSpan property is computed from this
		/// field.
		/// </summary>
		public VideoLength EventTriggerPrequel
		{
			get
			{
				return _eventTriggerPrequel;
			}
			set
			{
				if (_eventTriggerPrequel != value)
				{
					_eventTriggerPrequel = value;
					OnPropertyChanged("EventTriggerPrequel");
					OnPropertyChanged("EventTriggerPrequelLength");
				}
			}
		}

		/// <summary>
		/// Raises EventTriggerSequelLength too, since that TimeSpan property is computed from this
		/// field.
		/// </summary>
		public VideoLength EventTriggerSequel
		{
			get
			{
				return _eventTriggerSequel;
			}
			set
			{
				if (_eventTriggerSequel != value)
				{
					_eventTriggerSequel = value;
					OnPropertyChanged("EventTriggerSequel");
					OnPropertyChanged("EventTriggerSequelLength");
				}
			}
		}

		/// <summary>
		/// Has no equality check, so every assignment raises a notification. It also calls an
		/// OnPropertyChanged overload with two extra false arguments, unlike the other properties.
		/// </summary>
		public OverrideViewModel RegionOverrideViewModel
		{
			get { return _regionOverrideViewModel; }
			set
			{
				_regionOverrideViewModel = value;
				OnPropertyChanged("RegionOverrideViewModel", false, false);
			}
		}

		/// <summary>
		/// Each trigger flag raises its own name and EventTriggerTypes, because the array getter
		/// rebuilds its result from all twelve flags on every read.
		/// </summary>
		public bool VideoEventTriggerTypeHardBrake
		{
			get { return _videoEventTriggerTypeHardBrake; }
			set
			{
				if (_videoEventTriggerTypeHardBrake != value)
				{
					_videoEventTriggerTypeHardBrake = value;
					OnPropertyChanged("VideoEventTriggerTypeHardBrake");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeStabilityControlWarning
		{
			get { return _videoEventTriggerTypeStabilityControlWarning; }
			set
			{
				if (_videoEventTriggerTypeStabilityControlWarning != value)
				{
					_videoEventTriggerTypeStabilityControlWarning = value;
					OnPropertyChanged("VideoEventTriggerTypeStabilityControlWarning");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeFollowingTimeViolation
		{
			get { return _videoEventTriggerTypeFollowingTimeViolation; }
			set
			{
				if (_videoEventTriggerTypeFollowingTimeViolation != value)
				{
					_videoEventTriggerTypeFollowingTimeViolation = value;
					OnPropertyChanged("VideoEventTriggerTypeFollowingTimeViolation");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeOverspeed
		{
			get { return _videoEventTriggerTypeOverspeed; }
			set
			{
				if (_videoEventTriggerTypeOverspeed != value)
				{
					_videoEventTriggerTypeOverspeed = value;
					OnPropertyChanged("VideoEventTriggerTypeOverspeed");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		/// <summary>
		/// SetTriggerTypes treats this flag alone specially, removing its entry from the caller's
		/// list when the flag is cleared.
		/// </summary>
		public bool VideoEventTriggerTypeAbsHardBrake
		{
			get { return _videoEventTriggerTypeAbsHardBrake; }
			set
			{
				if (_videoEventTriggerTypeAbsHardBrake != value)
				{
					_videoEventTriggerTypeAbsHardBrake = value;
					OnPropertyChanged("VideoEventTriggerTypeAbsHardBrake");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeForwardCollisionHapticWarning
		{
			get { return _videoEventTriggerTypeForwardCollisionHapticWarning; }
			set
			{
				if (_videoEventTriggerTypeForwardCollisionHapticWarning != value)
				{
					_videoEventTriggerTypeForwardCollisionHapticWarning = value;
					OnPropertyChanged("VideoEventTriggerTypeForwardCollisionHapticWarning");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeForwardCollisionWarning
		{
			get { return _videoEventTriggerTypeForwardCollisionWarning; }
			set
			{
				if (_videoEventTriggerTypeForwardCollisionWarning != value)
				{
					_videoEventTriggerTypeForwardCollisionWarning = value;
					OnPropertyChanged("VideoEventTriggerTypeForwardCollisionWarning");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeExcessiveOverspeed
		{
			get { return _videoEventTriggerTypeExcessiveOverspeed; }
			set
			{
				if (_videoEventTriggerTypeExcessiveOverspeed != value)
				{
					_videoEventTriggerTypeExcessiveOverspeed = value;
					OnPropertyChanged("VideoEventTriggerTypeExcessiveOverspeed");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeLaneDepartureImminent
		{
			get { return _videoEventTriggerTypeLaneDepartureImminent; }
			set
			{
				if (_videoEventTriggerTypeLaneDepartureImminent != value)
				{
					_videoEventTriggerTypeLaneDepartureImminent = value;
					OnPropertyChanged("VideoEventTriggerTypeLaneDepartureImminent");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeForwardCollisionCmsWarning
		{
			get { return _videoEventTriggerTypeForwardCollisionCmsWarning; }
			set
			{
				if (_videoEventTriggerTypeForwardCollisionCmsWarning != value)
				{
					_videoEventTriggerTypeForwardCollisionCmsWarning = value;
					OnPropertyChanged("VideoEventTriggerTypeForwardCollisionCmsWarning");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		public bool VideoEventTriggerTypeLaneDepartureActual
		{
			get { return _videoEventTriggerTypeLaneDepartureActual; }
			set
			{
				if (_videoEventTriggerTypeLaneDepartureActual != value)
				{
					_videoEventTriggerTypeLaneDepartureActual = value;
					OnPropertyChanged("VideoEventTriggerTypeLaneDepartureActual");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		/// <summary>
		/// Last of the twelve flags. Adding a trigger type needs a field, a property like this one,
		/// and matching lines in the EventTriggerTypes getter and setter and in SetTriggerTypes.
		/// </summary>
		public bool VideoEventTriggerTypeLaneDepartureDisabled
		{
			get { return _videoEventTriggerTypeLaneDepartureDisabled; }
			set
			{
				if (_videoEventTriggerTypeLaneDepartureDisabled != value)
				{
					_videoEventTriggerTypeLaneDepartureDisabled = value;
					OnPropertyChanged("VideoEventTriggerTypeLaneDepartureDisabled");
					OnPropertyChanged("EventTriggerTypes");
				}
			}
		}

		/// <summary>
		/// The password rules apply only while the override is on; otherwise only the base
		/// validation runs. The checks run in order and the first failure is returned: the region's
		/// shared validator using the current UI culture, then the allowed characters, then the
		/// length.
		/// </summary>
		public override ValidationResult Validate()
		{
			if (OverrideDefaultCameraPassword)
			{
				var camPassValidationResult = Region.CameraPasswordValidator.Validate(CameraPasswordValue, CultureInfo.CurrentUICulture);
				if (!camPassValidationResult.IsValid)
				{
					return camPassValidationResult;
				}
				// Allows only ASCII letters, digits, hyphen and underscore. The pattern also
				// accepts an empty string, which the length check below then rejects.
				if (!Regex.IsMatch(CameraPasswordValue, "^[-_0-9a-zA-Z]*$"))
				{
					return new ValidationResult(false, string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ValidationErrorTextFormat, Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CameraPasswordTitle));
				}
				// The bounds are inclusive. "abc-1234" has 8 characters and passes this check;
				// "abc_123" has 7 and fails, as would any value of 33 characters.
				if (CameraPasswordValue.Length < minLength || CameraPasswordValue.Length > maxLength)
				{
					return new ValidationResult(false, string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.InvalidLengthValidationMessage, Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CameraPasswordTitle, minLength, maxLength));
				}
			}
			// Reached when the override is off or when all three password checks have passed.
			return base.Validate();
		}
	}
}
