/*
 * Keeps property descriptors in a List that subclasses fill with caller-supplied descriptors
 * followed by whatever their AddCustomPropertyDescriptors and AddStandardPropertyDescriptors
 * overrides add, and keeps save and list-retrieval options alongside them. The public methods find
 * descriptors by Identifier to remove them or to change their ListViewDisplay mode. None of those
 * methods overwrites HiddenAlways once a descriptor has it. DisplayMode aliases equal the three
 * base values, so a check for HiddenAlways also matches names such as Never.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.EntityDescriptors
{
    /// <summary>
    /// Descriptors are matched by Identifier with ==. Nothing rejects duplicates, and the
    /// single-identifier methods act only on the first match.
    /// </summary>
    public abstract class BasePropertyDescriptorList<T> : List<T> where T : BasePropertyDescriptor
    {
        /// <summary>
        /// Both hooks can run from a base constructor. An override reached from the public
        /// constructor therefore runs before the subclass constructor body and must not rely on
        /// fields that body sets.
        /// </summary>
        protected abstract void AddStandardPropertyDescriptors();

        protected abstract void AddCustomPropertyDescriptors();

        /// <summary>
        /// Leaves the list empty and both option properties null until Initialize fills them.
        /// </summary>
        protected BasePropertyDescriptorList()
        {
        }

        /// <summary>
        /// Copies descriptors in order, nulls included. It never calls AddCustomPropertyDescriptors
        /// and leaves RetrieveListPropertyOptions null. A null list makes AddRange throw
        /// ArgumentNullException.
        /// </summary>
        public BasePropertyDescriptorList(List<T> propertyDescriptors,
            DomainEntityPropertyOptions savePropertyOptions = null,
            bool addStandardPropertyOptions = false)
        {
            SavePropertyOptions = savePropertyOptions;
            AddRange(propertyDescriptors);
            if (addStandardPropertyOptions) { AddStandardPropertyDescriptors(); }
        }

        #region Descriptor Modification

        /// <summary>
        /// An unknown identifier is ignored. The break is required, because continuing the foreach
        /// after Remove would throw InvalidOperationException.
        /// </summary>
        public void RemovePropertyDescriptor(string identifier)
        {
            foreach (var propertyDescriptor in this)
            {
                if (propertyDescriptor.Identifier == identifier)
                {
                    Remove(propertyDescriptor);
                    break;
                }
            }
        }

        /// <summary>
        /// Empties the list whatever each descriptor's display mode.
        /// </summary>
        public void RemoveAllPropertyDescriptorsInListView()
        {
            // Iterates a snapshot, since removing from the list while enumerating it directly
            // would throw.
            foreach (var descriptor in this.ToList())
            {
                Remove(descriptor);
            }
        }

        /// <summary>
        /// With the default mode, a ShownByDefault match becomes HiddenByDefault, while a
        /// HiddenAlways match stays HiddenAlways.
        /// </summary>
        public void HidePropertyDescriptorInListView(string identifier, DisplayMode mode = DisplayMode.HiddenByDefault)
        {
            foreach (var propertyDescriptor in this)
            {
                if (propertyDescriptor.Identifier == identifier)
                {
                    if (propertyDescriptor.ListViewDisplay == DisplayMode.HiddenAlways) { break; }
                    propertyDescriptor.ListViewDisplay = mode;
                    break;
                }
            }
        }

        /// <summary>
        /// Every descriptor not already HiddenAlways becomes HiddenByDefault, including
        /// ShownByDefault ones and members such as PlotOnly. An empty list is left untouched.
        /// </summary>
        public void HideAllPropertyDescriptorsInListViewByDefault()
        {
            foreach (var propertyDescriptor in this)
            {
                if (propertyDescriptor.ListViewDisplay != DisplayMode.HiddenAlways)
                {
                    propertyDescriptor.ListViewDisplay = DisplayMode.HiddenByDefault;
                }
            }
        }

        /// <summary>
        /// Cannot lift a descriptor out of HiddenAlways, and passing HiddenAlways locks it against
        /// later calls here and in the hide methods.
        /// </summary>
        public void SetPropertyDescriptorDisplayModeInListView(string identifier, DisplayMode mode)
        {
            foreach (var propertyDescriptor in this)
            {
                if (propertyDescriptor.Identifier == identifier)
                {
                    if (propertyDescriptor.ListViewDisplay == DisplayMode.HiddenAlways) { break; }
                    propertyDescriptor.ListViewDisplay = mode;
                    break;
                }
            }
        }

        #endregion Descriptor Modification

        public DomainEntityPropertyOptions SavePropertyOptions { get; protected set; }
        /// <summary>
        /// Set only by the five-argument Initialize, and null otherwise.
        /// </summary>
        public DomainEntityPropertyOptions RetrieveListPropertyOptions { get; protected set; }

        /// <summary>
        /// Gets the index of the property descriptor associated with the property
        /// identified by the given string.
        /// </summary>
        /// <param name="propertyIdentifier">String identifying the desired property.</param>
        protected int GetPropertyIndex(string propertyIdentifier)
        {
            // Returns the first match's position, or -1 when nothing matches.
            return FindIndex(p => p.Identifier == propertyIdentifier);
        }

        /// <summary>
        /// Insures all property descriptors are initialized with any standard property descriptors
        /// NOT provided by the list.  If property descriptors are present in the list,
        /// they will remain as is and property descriptors that are provided but are 
        /// not present in the list will be added.
        /// </summary>
        protected virtual void Initialize(List<T> propertyDescriptors, DomainEntityPropertyOptions savePropertyOptions,
            bool addStandardPropertyOptions = true, bool addCustomPropertyOptions = true)
        {
            // FindAll drops null entries. Existing contents are kept, so a second call appends the
            // same descriptors again.
            AddRange(propertyDescriptors.FindAll(p => p != null));
            SavePropertyOptions = savePropertyOptions;
            // The options are assigned before this line so the hooks can read them. Custom
            // descriptors land before standard ones.
            if (addCustomPropertyOptions) { AddCustomPropertyDescriptors(); }
            if (addStandardPropertyOptions) { AddStandardPropertyDescriptors(); }
        }

        protected void Initialize(List<T> propertyDescriptors,
            DomainEntityPropertyOptions retrieveListPropertyOptions, DomainEntityPropertyOptions savePropertyOptions,
            bool addStandardPropertyOptions = true, bool addCustomPropertyOptions = true)
        {
            // Assigned before delegating so that an Initialize override and the descriptor hooks
            // already see it. The call below dispatches virtually.
            RetrieveListPropertyOptions = retrieveListPropertyOptions;
            Initialize(propertyDescriptors, savePropertyOptions, addStandardPropertyOptions, addCustomPropertyOptions);
        }
    }

    /// <summary>
    /// The base values are 0, 1 and 2, and the extra members take 3 through 20 in order. Enum.Parse
    /// of an alias name returns its base value.
    /// </summary>
    public enum DisplayMode
    {
        ShownByDefault,
        HiddenByDefault,
        HiddenAlways,
        // What lines of other versions name beside these three modes: each its own member.
        PlotOnly, List, Editor, ViewOnly, ReadOnly, Read, Write, NotEditable, FullEdit, Properties,
        AdditionalInformation, AddOn, Calculation, DataTemplate, Serialized, Priority, IsSpecified, NotSpecified,

        // The other names the descriptor lists and their readers give these three modes.
        Default = ShownByDefault, Visible = ShownByDefault, Show = ShownByDefault, Always = ShownByDefault,
        Required = ShownByDefault, Normal = ShownByDefault, ShowAlways = ShownByDefault, AlwaysShow = ShownByDefault,
        AlwaysVisible = ShownByDefault, Both = ShownByDefault, ShowWhenNeeded = ShownByDefault,
        Standard = ShownByDefault, Mandatory = ShownByDefault, MandatoryVisible = ShownByDefault,
        Enabled = ShownByDefault, Tooltip = ShownByDefault, RelevantData = ShownByDefault, ShowDerived = ShownByDefault,
        Optional = HiddenByDefault, Hidden = HiddenByDefault, Hide = HiddenByDefault, ShowHidden = HiddenByDefault,
        CollapsedByDefault = HiddenByDefault, Grid = HiddenByDefault, ShowOptional = HiddenByDefault,
        Opportunistic = HiddenByDefault, Defer = HiddenByDefault,
        ExplicitHide = HiddenByDefault, NotVisible = HiddenByDefault, Invisible = HiddenByDefault,
        UnreleventData = HiddenByDefault,
        /// <summary>
        /// The list methods' HiddenAlways checks treat these names, such as SearchOnly or Virtual,
        /// as locked as well.
        /// </summary>
        Nowhere = HiddenAlways, Never = HiddenAlways, None = HiddenAlways, NotDisplayed = HiddenAlways,
        Omit = HiddenAlways, HideAlways = HiddenAlways, Unavailable = HiddenAlways, Disabled = HiddenAlways,
        SearchOnly = HiddenAlways, SortOnly = HiddenAlways, FilteringOnly = HiddenAlways, QueryEngine = HiddenAlways,
        Virtual = HiddenAlways, GridOnly = HiddenAlways, FormOnly = HiddenAlways, FormOrListView = HiddenAlways
    }
}
