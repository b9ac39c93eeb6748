/*
 * Exposes a set of hazmat class flags as nine separate check-box properties for data binding, all
 * backed by one flags field. Each ClassNChecked getter tests its own bit, and each setter toggles
 * that bit through the HazmatClassifications setter. Every change therefore passes through one
 * place that raises the change notifications. Assigning the whole flags value at once refreshes
 * all nine check properties, so bound check boxes stay in step with the combined value.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels
{
    /// <summary>
    /// View model for Hazmat entity
    /// </summary>
    public class HazmatClassificationsViewModel : EditableViewModel, IHazmatClassificationsViewModel
    {
        #region Fields

        /// <summary>
        /// The stored value for the HazmatClassifications property
        /// </summary>
        private NetworkHazmatTypeFlags _hazmatClassificationsFlags;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HazmatClassificationsViewModel"/> class.
        /// </summary>
        public HazmatClassificationsViewModel()
            : base()
        {
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Current flags representing selected classifications
        /// </summary>
        public NetworkHazmatTypeFlags HazmatClassifications
        {
            get
            {
                return _hazmatClassificationsFlags;
            }

            set
            {
                // Assigning the same flags again raises no notifications.
                if (_hazmatClassificationsFlags != value)                
                {
                    _hazmatClassificationsFlags = value;

                    // All nine check properties are derived from this one field, so a single flags
                    // change can alter several of them at once, and each binding must re-read its
                    // value.
                    OnPropertyChanged("HazmatClassifications");
                    OnPropertyChanged("Class1Checked");
                    OnPropertyChanged("Class2Checked");
                    OnPropertyChanged("Class3Checked");
                    OnPropertyChanged("Class4Checked");
                    OnPropertyChanged("Class5Checked");
                    OnPropertyChanged("Class6Checked");
                    OnPropertyChanged("Class7Checked");
                    OnPropertyChanged("Class8Checked");
                    OnPropertyChanged("Class9Checked");
                }
            }
        }

        /// <summary>
        /// Reads and writes the Class1 bit of HazmatClassifications; the other eight check
        /// properties follow the same pattern, each with its own bit.
        /// </summary>
        public bool Class1Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class1);
            }
            set
            {
                // The bit is toggled only when its state differs from the requested value, so XOR
                // always lands on that value. Setting true on a bit that is already set changes
                // nothing. For example, with Class1 and Class3 set, setting Class1Checked to false
                // leaves only Class3.
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class1) != value)
                {
                    // The compound assignment calls the HazmatClassifications setter, which stores
                    // the new flags and raises notifications for it and for all nine check
                    // properties.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class1; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class2Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class2);
            }
            set
            {
                // As with Class1, the comparison keeps repeated true or false assignments from
                // flipping the bit back.
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class2) != value)
                {
                    // Going through the property rather than the field is what raises the
                    // notification for Class2Checked.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class2; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class3Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class3);
            }
            set
            {
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class3) != value)
                {
                    // Only the Class3 bit changes; every other selected class is preserved by the
                    // XOR.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class3; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class4Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class4);
            }
            set
            {
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class4) != value)
                {
                    // A check box bound to Class4Checked is refreshed through the notifications
                    // raised by the HazmatClassifications setter.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class4; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class5Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class5);
            }
            set
            {
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class5) != value)
                {
                    // Unchecking Class5 when it is the only selected class leaves the flags with
                    // no bits set.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class5; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class6Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class6);
            }
            set
            {
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class6) != value)
                {
                    // Same toggle as the other classes, applied to the Class6 bit.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class6; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class7Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class7);
            }
            set
            {
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class7) != value)
                {
                    // Same toggle as the other classes, applied to the Class7 bit.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class7; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class8Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class8);
            }
            set
            {
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class8) != value)
                {
                    // Same toggle as the other classes, applied to the Class8 bit.
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class8; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        public bool Class9Checked
        {
            get
            {
                return HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class9);
            }
            set
            {
                // The last of the nine check properties; its state is also announced by the
                // setter.
                if (HazmatClassifications.HasFlag(NetworkHazmatTypeFlags.Class9) != value)
                {
                    HazmatClassifications ^= NetworkHazmatTypeFlags.Class9; // XOR: Toggle the bit : https://msdn.microsoft.com/en-us/library/ms180638.aspx
                }
            }
        }

        #endregion
    }
}
