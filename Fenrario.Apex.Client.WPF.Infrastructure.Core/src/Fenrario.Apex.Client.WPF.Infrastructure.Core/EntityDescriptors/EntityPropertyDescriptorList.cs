using Microsoft.Practices.Unity;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Establishes a list of entity property descriptors that can be enhanced 
    /// for use in a column-based view, infopad, value list, query designer, or 
    /// point attribute
    /// </summary>
    public abstract class EntityPropertyDescriptorList<T> : BasePropertyDescriptorList<EntityPropertyDescriptor>
    {
        /// <summary>
        /// Suffix that SetQueryableProperty appends when it builds a QueryField, e.g. "Depot"
        /// becomes "DepotEntityKey".
        /// </summary>
        protected static readonly string _relatedEntityQueryField;

        private IUnityContainer _container;
        private SingleRegionContext _regionContext;

        /// <summary>
        /// Static fields exist once per closed generic type, so each T has its own cached rule and
        /// its own copy of the config flag.
        /// </summary>
        private static QuantitiesValidationRule _quantitiesValidationRule;
        private static bool _displayEntityKeys;

        /// <summary>
        /// Default constructor
        /// </summary>
        protected EntityPropertyDescriptorList()
        {
            // Off by default, so AddCustomPropertyDescriptors turns
            // SavePropertyOptions.CustomProperties on whenever custom metadata exists. A subclass
            // sets this to true to leave that option alone.
            AllowCustomPropertiesWithoutSaveOptions = false;
        }

        /// <summary>
        /// GetPropertyTitle needs the container for logging, and the locality and admin-division
        /// builders need the region context. Under the protected default constructor both stay
        /// unset.
        /// </summary>
        public EntityPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : this()
        {
            _container = container;
            _regionContext = regionContext;
        }

        #region Constructor 

        /// <summary>
        /// Runs once per closed generic type, before that type is first used.
        /// </summary>
        static EntityPropertyDescriptorList()
        {
            _relatedEntityQueryField = "EntityKey";
            // A missing "DisplayEntityKeys" setting means false. A value Convert.ToBoolean cannot
            // parse, such as "yes", throws during type initialization and surfaces as a
            // TypeInitializationException on every later use of the type.
            _displayEntityKeys = Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayEntityKeys"] ?? "false");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Factory method to create a standard identifier property descriptor
        /// </summary>
        /// <returns>A new property descriptor</returns>
        public static EntityPropertyDescriptor CreateIdentifierPropertyDescriptor()
        {
            // Each call returns a new descriptor, so a caller can change it without affecting
            // other lists. It is locked to the left edge of list views.
            var returnItem = new EntityPropertyDescriptor("identifier", "Identifier", typeof(T))
            {
                AllowGrouping = true,
                AllowMassEdit = false,
                Title = ProjectResources.IdentifierTitle,
                Type = typeof(string),
                ListViewLockMode = FixedStyle.Left,
                ConsiderForNumericSort = true
            };
            return returnItem;
        }

        /// <summary>
        /// Factory method to create a standard description property descriptor
        /// </summary>
        /// <returns>A new property descriptor</returns>
        public static EntityPropertyDescriptor CreateDescriptionPropertyDescriptor()
        {
            var returnItem = new EntityPropertyDescriptor("description", "Description", typeof(T))
            {
                AllowGrouping = true,
                AllowMassEdit = false,
                Title = ProjectResources.DescriptionTitle,
                Type = typeof(string)
            };
            return returnItem;
        }

        /// <summary>
        /// Factory method to create a generic, hidden descriptor.
        /// </summary>
        /// <returns>A new property descriptor</returns>
        public static EntityPropertyDescriptor CreateGenericDescriptor(string name, bool allowGrouping = true, bool allowMassEdit = false)
        {
            // The name is used as identifier, property path and title. The column type is T
            // itself. The descriptor is forced hidden in list views, shown in plot info, and never
            // editable.
            var returnItem = new EntityPropertyDescriptor(name, name, typeof(T))
            {
                Title = name,
                Type = typeof(T),
                AllowEditing = false,
                AllowGrouping = allowGrouping,
                AllowMassEdit = allowMassEdit,
                ForceHidden = true,
                PlotInfoDisplay = DisplayMode.Visible,
                ListViewDisplay = DisplayMode.Hidden
            };

            return returnItem;
        }

        /// <summary>
        /// public method to modify PlotInfoDisplay property of the EntityPropertyDescriptor by ID
        /// </summary>
        public void HideEntityPropertyDescriptorInPlotInfo(string identifier, DisplayMode mode = DisplayMode.CollapsedByDefault)
        {
            // Only the first descriptor with this identifier is changed. If none matches, the list
            // is left untouched.
            foreach (var propertyDescriptor in this)
            {
                if (propertyDescriptor.Identifier == identifier)
                {
                    propertyDescriptor.PlotInfoDisplay = mode;
                    break;
                }
            }
        }

        public List<EntityPropertyDescriptor> CopyDescriptorsWithPrefix(string prefix)
        {
            List<EntityPropertyDescriptor> tempList = new List<EntityPropertyDescriptor>();
            foreach (var currentDescriptor in this)
            {
                tempList.Add(currentDescriptor.CopyWithPrefix(prefix));
            }
            return tempList;
        }

        /// <summary>
        /// For a given property descriptor name, get the descriptor's title
        /// </summary>
        /// <param name="propertyName">The name of the property to search</param>
        /// <param name="notFoundReturnDefault">If descriptor with property name is not found return the propertyName param</param>
        public string GetPropertyTitle(string propertyName, bool notFoundReturnDefault = true)
        {
            // Matching is on Name, not Identifier, and the first match wins.
            foreach (var currentDescriptor in this)
            {
                if (currentDescriptor.Name == propertyName)
                {
                    return currentDescriptor.Title;
                }
            }

            // With the default true, a miss is logged through the container's ICustomLogger and
            // the raw property name comes back as the title. With false, a miss returns
            // string.Empty without logging.
            if (notFoundReturnDefault)
            {
                _container.Resolve<ICustomLogger>().LogError(string.Format("Property Descriptor not found for property {0}", propertyName), true);
                return propertyName;
            }

            return string.Empty;
        }

        #endregion 

        /// <summary>
        /// Do not show save property options for custom properties
        /// </summary>
        protected bool AllowCustomPropertiesWithoutSaveOptions { get; set; }

        #region BasePropertyDescriptorList Overrides

       protected override void Initialize(
            List<EntityPropertyDescriptor> propertyDescriptors,
            DomainEntityPropertyOptions savePropertyOptions,
            bool addStandardPropertyOptions = true,
            bool addCustomPropertyOptions = true)
        {
            // The purchasable-feature filter runs after the base has built the list, so it also
            // sees any standard and custom descriptors the base added.
            base.Initialize(propertyDescriptors, savePropertyOptions,addStandardPropertyOptions, addCustomPropertyOptions);
            // If we don't want to show purchasable features, remove them now
            if (!PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                // Keeps only descriptors whose feature and module the current user has purchased.
                this.RemoveAll(pd => !UserPermissions.Current.Purchased(pd.PurchasableFeature, pd.PurchasableModule));
            }
        }

        /// <summary>
        /// Initializes the list of a read-only entity, which has no save property options.
        /// </summary>
        protected void Initialize(List<EntityPropertyDescriptor> propertyDescriptors)
        {
            // Passes null save options with the default flags. AddCustomPropertyDescriptors
            // handles null options by skipping the CustomProperties switch.
            Initialize(propertyDescriptors, null);
        }

        /// <summary>
        /// Custom properties come from metadata keyed by the simple type name of T. An item named
        /// "Grade" gives identifier "Grade" and path "CustomProperties.Grade".
        /// </summary>
        protected override void AddCustomPropertyDescriptors()
        {
            // Add all custom properties
            var properties = EntityPropertyTool.GetCustomPropertiesMetaData(typeof(T).Name);
            if (properties != null)
            {
                foreach (var item in properties)
                {
                    CustomPropertyDescriptor propertyDescriptor = new CustomPropertyDescriptor(
                        item.Name,
                        string.Format("CustomProperties.{0}", item.Name),
                        typeof(T),
                        item.DataType)
                    {
                        Title = item.DisplayName,
                        Type = item.DataType.ToSystemType(),
                        Length = item.Length,
                        IsCalculated = item.IsCalculated,
                    };
                    Add(propertyDescriptor);
                }

                // Since we want to allow client code to use an input without a corresponding property options option
                // then in this case go ahead and turn this option on if we have ones
                if (!this.AllowCustomPropertiesWithoutSaveOptions && this.SavePropertyOptions != null)
                {
                    // Set whenever metadata was returned, even an empty list, as long as save
                    // options exist and the subclass has not opted out.
                    this.SavePropertyOptions.CustomProperties = true;
                }
            }
        }

        /// <summary>
        /// The audit descriptors are added in a fixed order, starting with "created_by". That
        /// identifier is the default anchor for quantity and running-capacity descriptors, so those
        /// are placed ahead of the audit columns.
        /// </summary>
        protected override void AddStandardPropertyDescriptors()
        {
            #region Created By/ Created Time

            Add(new EntityPropertyDescriptor("created_by", "CreatedBy", typeof(T))
            {
                AllowMassEdit = false,
                Title = ProjectResources.CreatedByTitle,
                Type = typeof(string),
                PlotInfoDisplay = DisplayMode.Hidden
            });
            Add(new EntityPropertyDescriptor("created_time", "CreatedTime", typeof(T))
            {
                AllowMassEdit = false,
                Title = ProjectResources.CreatedTimeTitle,
                Type = typeof(DateTime),
                PlotInfoDisplay = DisplayMode.Hidden
            });

            #endregion

            #region Modified By/ Modified Time

            Add(new EntityPropertyDescriptor("modified_by", "ModifiedBy", typeof(T))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ModifiedByTitle,
                Type = typeof(string),
                PlotInfoDisplay = DisplayMode.Hidden
            });
            Add(new EntityPropertyDescriptor("modified_time", "ModifiedTime", typeof(T))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ModifiedTimeTitle,
                Type = typeof(DateTime),
                PlotInfoDisplay = DisplayMode.Hidden
            });
            #endregion

            #region Entity Key
            // Controlled by the DisplayEntityKeys app setting, which the static constructor reads
            // once.
            if (_displayEntityKeys)
            {
                Add(new EntityPropertyDescriptor("entity_key", "EntityKey", typeof(T))
                {
                    AllowMassEdit = false,
                    IsQueryable = false, // leaving this for now - causing some issues with edit forms where this is present and where, in turn it filters your HTTP call
                    Title = ProjectResources.EntityKeyTitle,
                    ListViewLockMode = FixedStyle.Left,
                    Type = typeof(long)
                });
            }
            #endregion
        }

        #endregion

        #region Protected Methods - Quantities

        /// <summary>
        /// Utility method to facilitate the definition of basic restrictive quantities
        /// </summary>
        /// <param name="identifier">An identifier for the properties to be added</param>
        /// <param name="name">The base property name of the properties</param>
        /// <param name="title">A title for the properties to be added</param>
        /// <param name="listViewDisplayMode">Display settings for list view UI</param>
        /// <param name="plotInfoDisplayMode">Display settings for plot info UI</param>
        protected QuantityPropertyDescriptorSet CreateRestrictivePropertyDescriptors(
            string identifier, 
            string name, 
            string title,
            string serverQualifiedName = "",
            bool isQueryable = true,
            DisplayMode listViewDisplayMode = DisplayMode.Visible, 
            DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            // Builds three restrictiveness descriptors, one per size, without adding them to this
            // list. With identifier "ord" and name "Restrict" the identifiers are "ord_size1" to
            // "ord_size3" and the paths "Restrict.Size1" to "Restrict.Size3". When
            // serverQualifiedName is empty, the server name equals the path.
            var size1Alias = string.Empty;
            var format = string.Empty;
            var sizeIdentifier = string.Empty;
            var propertyName = string.Empty;
            var propertyTitle = string.Empty;
            var sizeServerQualifiedName = string.Empty;
            Type propertyType = typeof(double);
            var propertyValidator = string.Empty;
            var summaryType = SummaryItemType.None;
            var returnValue = new List<EntityPropertyDescriptor>();

            // The loop must yield exactly three entries, because the returned set reads indices 0,
            // 1 and 2.
            for (var sizeIndex = 1; sizeIndex <= 3; sizeIndex++)
            {
                // Each size selects its alias for the title and the matching Order restrictiveness
                // validator. That validator's expression serves as both the display format and the
                // summary format.
                switch (sizeIndex)
                {
                    case 1:
                        size1Alias = BusinessUnitAliasTool.Size1;
                        propertyValidator = Order.RestrictivenessSize1Validator.Expression;
                        break;
                    case 2:
                        size1Alias = BusinessUnitAliasTool.Size2;
                        propertyValidator = Order.RestrictivenessSize2Validator.Expression;
                        break;
                    case 3:
                        size1Alias = BusinessUnitAliasTool.Size3;
                        propertyValidator = Order.RestrictivenessSize3Validator.Expression;
                        break;
                    default:
                        break;
                }

                // Establish the title and validation rules
                propertyTitle = string.Format(ProjectResources.RestrictivenessTitleFormat, title, size1Alias);
                sizeIdentifier = string.Format("{0}_size{1}", identifier, sizeIndex);
                propertyName = string.Format("{0}.Size{1}", name, sizeIndex);

                if (string.IsNullOrEmpty(serverQualifiedName))
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", name, sizeIndex);
                }
                else
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", serverQualifiedName, sizeIndex);
                }

                var tempProp = new ClientPropertyDescriptor(sizeIdentifier, propertyName, sizeServerQualifiedName, typeof(T), null)
                {
                    Title = propertyTitle,
                    Type = propertyType,
                    AllowMassEdit = false,
                    IsQueryable = isQueryable,
                    ListViewDisplay = listViewDisplayMode,
                    PlotInfoDisplay = plotInfoDisplayMode,
                    FormatExpression = propertyValidator,
                    SummaryType = summaryType,
                    SummaryFormatExpression = propertyValidator,
                    DisplayDataTemplateType = null
                };
                returnValue.Add(tempProp);
            }
            return new QuantityPropertyDescriptorSet
            {
                Size1 = returnValue[0],
                Size2 = returnValue[1],
                Size3 = returnValue[2],
            };
        }

        /// <summary>
        /// Utility method to facilitate the definition of categorized quantities
        /// </summary>
        /// <param name="identifier">An identifier for the property to be added</param>
        /// <param name="name">The base property name of the property</param>
        /// <param name="title">A title for the property to be added</param>
        /// <param name="categoryIx">An index of the category</param>
        /// <param name="listViewDisplayMode">Display settings for list view UI</param>
        /// <param name="plotInfoDisplayMode">Display settings for plot info UI</param>
        protected QuantityPropertyDescriptorSet CreateCategoryPropertyDescriptors(
            string identifier, 
            string name, 
            string title, 
            int categoryIx, 
            bool isPlanned,
            string serverQualifiedName = "",
            bool isQueryable = true,
            DisplayMode listViewDisplayMode = DisplayMode.Visible, 
            DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            // Uses the same naming as the restrictive variant, adds a category alias to the title,
            // and does not add anything to this list.
            var size1Alias = string.Empty;
            var categoryAlias = string.Empty;
            var format = string.Empty;
            var propertyTitle = string.Empty;
            var sizeIdentifier = string.Empty;
            var propertyName = string.Empty;
            var sizeServerQualifiedName = string.Empty;
            Type propertyType = typeof (double);
            var propertyValidator = string.Empty;
            var summaryType = SummaryItemType.None;
            Type propertyDisplayType = null;
            var returnValue = new List<EntityPropertyDescriptor>();
            for (var sizeIndex = 1; sizeIndex <= 3; sizeIndex++)
            {
                switch (sizeIndex)
                {
                    case 1:
                        size1Alias = BusinessUnitAliasTool.Size1;
                        propertyValidator = Quantities.Size1Validator.Expression;
                        break;
                    case 2:
                        size1Alias = BusinessUnitAliasTool.Size2;
                        propertyValidator = Quantities.Size2Validator.Expression;
                        break;
                    case 3:
                        size1Alias = BusinessUnitAliasTool.Size3;
                        propertyValidator = Quantities.Size3Validator.Expression;
                        break;
                    default:
                        break;
                }

                // Any categoryIx outside 1 to 3 leaves categoryAlias empty, so the title has no
                // category alias.
                switch (categoryIx)
                {
                    case 1:
                        categoryAlias = BusinessUnitAliasTool.Category1;
                        break;
                    case 2:
                        categoryAlias = BusinessUnitAliasTool.Category2;
                        break;
                    case 3:
                        categoryAlias = BusinessUnitAliasTool.Category3;
                        break;
                    default:
                        break;
                }

                propertyTitle = String.Format(ProjectResources.CategoriesTitleFormat, title, size1Alias, categoryAlias);
                sizeIdentifier = string.Format("{0}_size{1}", identifier, sizeIndex);
                propertyName = string.Format("{0}.Size{1}", name, sizeIndex);

                if (string.IsNullOrEmpty(serverQualifiedName))
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", name, sizeIndex);
                }
                else
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", serverQualifiedName, sizeIndex);
                }

                // Non-planned values use a client path without the dot: name "Delivered" gives
                // "DeliveredSize1" while the server name stays "Delivered.Size1". They are typed
                // QualityPairedSize, shown through the paired renderer, and get a custom summary.
                // These assignments carry over to later iterations, which changes nothing since
                // they are the same for every size.
                if (!isPlanned)
                {
                    propertyName = string.Format("{0}Size{1}", name, sizeIndex); // this is where we depart... lame.
                    propertyDisplayType = typeof(IQualityPairedSizeRenderer); // if not planned, we want to pipe in a new renderer with a paired value
                    propertyType = typeof(QualityPairedSize); // again, declared here because the type defined above is used elsewhere as we need it.
                    summaryType = SummaryItemType.Custom;
                }

                var tempProp = new ClientPropertyDescriptor(sizeIdentifier, propertyName, sizeServerQualifiedName, typeof(T), null)
                {
                    Title = propertyTitle,
                    Type = propertyType,
                    AllowMassEdit = false,
                    IsQueryable = isQueryable,
                    ListViewDisplay = listViewDisplayMode,
                    PlotInfoDisplay = plotInfoDisplayMode,
                    FormatExpression = propertyValidator,
                    SummaryType = summaryType,
                    SummaryFormatExpression = propertyValidator,
                    DisplayDataTemplateType = propertyDisplayType
                };

                // Planned values get a plain Sum summary. AddQuantitySummary overwrites the
                // summary type and summary format set in the initializer above.
                if (isPlanned)
                {
                    AddQuantitySummary(tempProp, size1Alias); // add the specific summary calcs
                }
                returnValue.Add(tempProp);
            }
            return new QuantityPropertyDescriptorSet
            {
                Size1 = returnValue[0],
                Size2 = returnValue[1],
                Size3 = returnValue[2],
            };
        }

        /// <summary>
        /// Utility method to facilitate the definition of basic quantities without adding to a descriptor set.
        /// </summary>
        /// <param name="identifier">An identifier for the properties to be added</param>
        /// <param name="name">The base property name of the properties</param>
        /// <param name="title">A title for the properties to be added</param>
        protected QuantityPropertyDescriptorSet CreateQuantitiesPropertyDescriptors(
            string identifier, 
            string name, 
            string title,
            bool isPlanned, 
            bool showSummary = true,
            string serverQualifiedName = "",
            bool isQueryable = true,
            DisplayMode listViewDisplayMode = DisplayMode.Visible, 
            DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            // Like CreateCategoryPropertyDescriptors without the category part, and nothing is
            // added to this list. When showSummary is false, no summary is configured: planned
            // values lose Sum and non-planned values lose Custom.
            var size1Alias = string.Empty;
            var format = string.Empty;
            var sizeIdentifier = string.Empty;
            var propertyName = string.Empty;
            var propertyTitle = string.Empty;
            var sizeServerQualifiedName = string.Empty;
            Type propertyType = typeof(double);
            var propertyValidator = string.Empty;
            var summaryType = SummaryItemType.None;
            Type propertyDisplayType = null;
            var returnValue = new List<EntityPropertyDescriptor>();

            for (var sizeIndex = 1; sizeIndex <= 3; sizeIndex++)
            {
                switch (sizeIndex)
                {
                    case 1:
                        size1Alias = BusinessUnitAliasTool.Size1;
                        propertyValidator = Quantities.Size1Validator.Expression;
                        break;
                    case 2:
                        size1Alias = BusinessUnitAliasTool.Size2;
                        propertyValidator = Quantities.Size2Validator.Expression;
                        break;
                    case 3:
                        size1Alias = BusinessUnitAliasTool.Size3;
                        propertyValidator = Quantities.Size3Validator.Expression;
                        break;
                    default:
                        break;
                }
                // Establish
                propertyTitle = string.Format(ProjectResources.QuantitiesTitleFormat, title, size1Alias);
                sizeIdentifier = string.Format("{0}_size{1}", identifier, sizeIndex);
                propertyName = string.Format("{0}.Size{1}", name, sizeIndex);

                if (string.IsNullOrEmpty(serverQualifiedName))
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", name, sizeIndex);
                }
                else
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", serverQualifiedName, sizeIndex);
                }

                if (!isPlanned)
                {
                    propertyName = string.Format("{0}Size{1}", name, sizeIndex); // this is where we depart... lame.
                    propertyDisplayType = typeof(IQualityPairedSizeRenderer); // if not planned, we want to pipe in a new renderer with a paired value
                    propertyType = typeof(QualityPairedSize); // again, declared here because the type defined above is used elsewhere as we need it.

                    if (showSummary)
                    {
                        summaryType = SummaryItemType.Custom;
                    }
                }

                var tempProp = new ClientPropertyDescriptor(sizeIdentifier, propertyName, sizeServerQualifiedName, typeof(T), null)
                {
                    Title = propertyTitle,
                    Type = propertyType,
                    AllowMassEdit = false,
                    IsQueryable = isQueryable,
                    ListViewDisplay = listViewDisplayMode,
                    PlotInfoDisplay = plotInfoDisplayMode,
                    FormatExpression = propertyValidator,
                    SummaryType = summaryType,
                    SummaryFormatExpression = propertyValidator,
                    DisplayDataTemplateType = propertyDisplayType
                };
                if (isPlanned && showSummary)
                {
                    AddQuantitySummary(tempProp, size1Alias);
                }

                returnValue.Add(tempProp);
            }
            return new QuantityPropertyDescriptorSet
            {
                Size1 = returnValue[0],
                Size2 = returnValue[1],
                Size3 = returnValue[2],
            };
        }

        /// <summary>
        /// Utility method to facilitate the adding of the basic quantities (restrictive, categorized, or regular) 
        /// to the actual list of descriptors.
        /// </summary>
        /// <param name="identifier">An identifier for the properties to be added</param>
        /// <param name="name">The base property name of the properties</param>
        /// <param name="title">A title for the properties to be added</param>
        /// <param name="isPlanned">A boolean indicator to be used in the quantity descriptor metadata to determine if the quantity is a planned quantity or an actual quantity</param>
        protected void AddQuantitiesPropertyDescriptors(
            string identifier, 
            string name, 
            string title, 
            bool isPlanned, 
            string insertBeforeIdentifier = "created_by",
            bool showSummary = true, 
            string serverQualifiedName = "",
            bool isQueryable = true,
            DisplayMode listViewDisplayMode = DisplayMode.Visible,
            DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            // Builds the same three descriptors as CreateQuantitiesPropertyDescriptors and inserts
            // them into this list as one block, in size order.
            var size1Alias = string.Empty;
            var format = string.Empty;
            var sizeIdentifier = string.Empty;
            var propertyName = string.Empty;
            var propertyTitle = string.Empty;
            var sizeServerQualifiedName = string.Empty;
            Type propertyType = typeof(double);
            var propertyValidator = string.Empty;
            var summaryType = SummaryItemType.None;
            Type propertyDisplayType = null;
            var returnValue = new List<EntityPropertyDescriptor>();

            for (var sizeIndex = 1; sizeIndex <= 3; sizeIndex++)
            {
                switch (sizeIndex)
                {
                    case 1:
                        size1Alias = BusinessUnitAliasTool.Size1;
                        propertyValidator = Quantities.Size1Validator.Expression;
                        break;
                    case 2:
                        size1Alias = BusinessUnitAliasTool.Size2;
                        propertyValidator = Quantities.Size2Validator.Expression;
                        break;
                    case 3:
                        size1Alias = BusinessUnitAliasTool.Size3;
                        propertyValidator = Quantities.Size3Validator.Expression;
                        break;
                    default:
                        break;
                }

                // Establish
                propertyTitle = string.Format(ProjectResources.QuantitiesTitleFormat, title, size1Alias);
                sizeIdentifier = string.Format("{0}_size{1}", identifier, sizeIndex);
                propertyName = string.Format("{0}.Size{1}", name, sizeIndex);

                if (string.IsNullOrEmpty(serverQualifiedName))
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", name, sizeIndex);
                }
                else
                {
                    sizeServerQualifiedName = string.Format("{0}.Size{1}", serverQualifiedName, sizeIndex);
                }

                if (!isPlanned)
                {
                    propertyName = string.Format("{0}Size{1}", name, sizeIndex); // this is where we depart... lame.
                    propertyDisplayType = typeof(IQualityPairedSizeRenderer); // if not planned, we want to pipe in a new renderer with a paired value
                    propertyType = typeof(QualityPairedSize); // again, declared here because the type defined above is used elsewhere as we need it.

                    if (showSummary)
                    {
                        summaryType = SummaryItemType.Custom; // need different renderer
                    }
                }

                // Add it - bypassing the index referencer for speed
                var tempProp = new ClientPropertyDescriptor(sizeIdentifier, propertyName, sizeServerQualifiedName, typeof(T), null)
                {
                    Title = propertyTitle,
                    Type = propertyType,
                    AllowMassEdit = false,
                    IsQueryable = isQueryable,
                    ListViewDisplay = listViewDisplayMode,
                    PlotInfoDisplay = plotInfoDisplayMode,
                    FormatExpression = propertyValidator,
                    SummaryType = summaryType,
                    SummaryFormatExpression = propertyValidator,
                    DisplayDataTemplateType = propertyDisplayType
                };
                returnValue.Add(tempProp);

                // AddQuantitySummary changes the object already stored in returnValue, so calling
                // it after Add still takes effect.
                if (isPlanned && showSummary)
                {
                    AddQuantitySummary(tempProp, size1Alias);
                }
            }

            // The block goes in front of the descriptor whose identifier equals
            // insertBeforeIdentifier (default "created_by") when that descriptor is past the first
            // position. Otherwise the block is appended at the end.
            var index = FindIndex(c => c.Identifier == insertBeforeIdentifier);
            if (index > 0)
            {
                InsertRange(index, returnValue);
            }
            else
            {
                AddRange(returnValue);
            }
        }


        /// <summary>
        /// Utility method to facilitate the definition of basic quantities with the list view and plot info display modes the same
        /// </summary>
        /// <param name="identifier">An identifier for the properties to be added</param>
        /// <param name="name">The base property name of the properties</param>
        /// <param name="title">A title for the properties to be added</param>
        /// <param name="displayMode">List view and plot info display mode</param>
        protected void AddQuantitiesPropertyDescriptors(
            string identifier, 
            string name, 
            string title, 
            bool isPlanned,
            DisplayMode displayMode)
        {
            // Every default is passed explicitly so that the single displayMode can reach both
            // display parameters.
            AddQuantitiesPropertyDescriptors(identifier, name, title, isPlanned, "created_by", true,"",true, displayMode, displayMode);
        }

        #endregion

        #region Protected Static Methods

        /// <summary>
        /// Because this method is static, it reads SingleRegionContext.Current rather than the
        /// instance region context. The business unit's measurement options take precedence over
        /// the region-wide defaults when present. titleFormatString receives the localized liquid
        /// volume unit as {0}.
        /// </summary>
        protected static EntityPropertyDescriptor GetLiquidVolumePropertyDescriptor(string identifier, string propertyPath, string titleFormatString, 
            Type componentType, BaseValidationRule validationRule)
        {
            // Get measurement specifics from the current region context
            MeasurementOptions measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
            if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
                measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }

            // Determine which measurement type is used and add accordingly
            string unitOfMeasure = measurementOptions.LiquidVolumeUnit.ToLocalizedString();

            return new EntityPropertyDescriptor(
                identifier,
                propertyPath,
                componentType)
            {
                AllowMassEdit = false,
                Title = string.Format(titleFormatString, unitOfMeasure),
                Type = typeof(double),
                FormatExpression = validationRule.Expression,
                SummaryType = DevExpress.Data.SummaryItemType.Custom,
                SummaryFormatExpression = validationRule.Expression,
                PlotInfoDisplay = DisplayMode.Hidden,
                ListViewDisplay = DisplayMode.Visible
            };
        }


        #endregion

        #region Protected Methods

        protected string GetTitle(string key)
        {
            return key;
        }

        /// <summary>
        /// Utility method to create address admin division descriptors.
        /// In case of Point, we want the admin division lablel to display at the top
        /// </summary>
        /// <param name="propertyPath">property path leading to the Locality descriptors to be copied to positions 1, 2, and 3</param>
        /// <param name="isQueryable">a flag for query designer eligibility</param>
        /// <param name="adminDivisions">the array of EntityPropertyDescriptor which will hold the descriptors</param>
        protected void CreateAddressAdminDivisionDescriptors(string propertyPath, bool isQueryable, ref EntityPropertyDescriptor[] adminDivisions)
        {
            //first, set all the descriptor refernces to null as default
            List<EntityPropertyDescriptor> descriptors = new List<EntityPropertyDescriptor>();
            // Every slot is cleared first. Slots beyond the country's label count, or all slots
            // when there is no default country, end up null.
            for (int j = 0; j < adminDivisions.Length; ++j)
                adminDivisions[j] = null;

            // Dots become underscores and the result is lower-cased, so "Address.Location" becomes
            // "address_location".
            var descriptorNamePrefix = propertyPath.Replace('.', '_');
            descriptorNamePrefix = descriptorNamePrefix.ToLower();

            var defaultCountry = _regionContext.BusinessUnit.DefaultCountry;
            string adminDivisionLabel;
            string serverQualifiedPropertyName;

            if (defaultCountry != null)
            {
                // Admin Division
                var numLabels = Math.Min(adminDivisions.Length, defaultCountry.AdminDivisionLabels.Length);
                // Fills only as many slots as both the array length and the country's label count
                // allow.
                for (var i = 0; i < numLabels; i++)
                {
                    adminDivisionLabel = defaultCountry.AdminDivisionLabels[i];
                    serverQualifiedPropertyName = string.Format("{0}.AdminDivision{1}", propertyPath, i+1);
                    // Identifiers use the zero-based index while paths use one-based numbers, e.g.
                    // "address_location_admin_division_0" maps to
                    // "Address.Location.AdminDivision1". The array is filled in place and the ref
                    // is never reassigned.
                    var descriptor = new ClientPropertyDescriptor(
                        string.Format("{0}_admin_division_{1}", descriptorNamePrefix, i),
                        serverQualifiedPropertyName,
                        serverQualifiedPropertyName,
                        typeof(T),
                        typeof(string))
                    {
                        Title = adminDivisionLabel,
                        Type = typeof(Locality),
                        AllowMassEdit = false,
                        PlotInfoDisplay = DisplayMode.CollapsedByDefault,
                        IsQueryable = isQueryable
                    };
                    adminDivisions[i] = descriptor;
                }
            }
        }

        /// <summary>
        /// Returns null when the country is null or has no postal codes, so callers must handle a
        /// null result.
        /// </summary>
        protected static EntityPropertyDescriptor CreatePostalCodeDescriptor(Country country, string propertyPath, bool allowMassEdit, bool isQueryable)
        {
            EntityPropertyDescriptor descriptor = null;
            if (country != null &&
                country.HasPostalCodes)
            {
                var descriptorNamePrefix = propertyPath.Replace('.', '_');
                descriptorNamePrefix = descriptorNamePrefix.ToLower();
                var postalCodeLabel = country.PostalCodeLabel;
                descriptor = new ClientPropertyDescriptor(
                    string.Format("{0}_postal_code", descriptorNamePrefix),
                    string.Format("{0}.PostalCode", propertyPath),
                    string.Format("{0}.PostalCode", propertyPath),
                    typeof(T),
                    typeof(string))
                {
                    Title = postalCodeLabel,
                    Type = typeof(string),
                    AllowMassEdit = allowMassEdit,
                    PlotInfoDisplay = DisplayMode.CollapsedByDefault,
                    IsQueryable = isQueryable
                };
            }
            return descriptor;
        }

        /// <summary>
        /// Utility method to create locality descriptors
        /// In case of Point, we want the admin division lablel to display at the top
        /// </summary>
        /// <param name="propertyPath">property path leading to the Locality descriptors</param>
        /// <param name="allowMassEditOnZip">postal code descritptor allowMass edit flag</param>
        /// <param name="isQueryable">a flag for query designer eligibility</param>
        /// <param name="queryField">alternate query field to use if the supplied field is not queryable</param>
        protected void CreateLocalityDescriptors(string propertyPath, bool allowMassEditOnZip, bool isQueryable = true, string queryField = null)
        {
            // Adds admin-division and postal-code descriptors for the business unit's default
            // country. Nothing is added when there is no default country. Identifiers follow the
            // same scheme as CreateAddressAdminDivisionDescriptors.
            var descriptorNamePrefix = propertyPath.Replace('.', '_');
            descriptorNamePrefix = descriptorNamePrefix.ToLower();
            var defaultCountry = _regionContext.BusinessUnit.DefaultCountry;

            if (defaultCountry != null)
            {
                List<EntityPropertyDescriptor> localityDescriptors = new List<EntityPropertyDescriptor>();
                string adminDivisionLabel;
                string queryName;
                string serverQualifiedPropertyName;

                // Admin Division
                for (var i = 0; i < defaultCountry.AdminDivisionLabels.Length; i++)
                {
                    adminDivisionLabel = defaultCountry.AdminDivisionLabels[i];
                    serverQualifiedPropertyName = string.Format("{0}.AdminDivision{1}", propertyPath, i + 1);  

                    // if we getting a querable decriptor and query field is not null, we want to use the extended path in the queryName variable
                    if (isQueryable && !string.IsNullOrEmpty(queryField))
                    {
                        // queryField replaces the path only for queries, and only when the
                        // descriptor is queryable. With queryField "Site.Address" the query name
                        // becomes "Site.Address.AdminDivision1" while the server path still uses
                        // propertyPath.
                        queryName = string.Format("{0}.AdminDivision{1}", queryField, i + 1);
                    }
                    else
                    {
                        queryName = serverQualifiedPropertyName;
                    }
                    // Name the descriptor using the full path to ensure uniqueness
                    var descriptor = new ClientPropertyDescriptor(
                        string.Format("{0}_admin_division_{1}", descriptorNamePrefix, i),
                        serverQualifiedPropertyName,
                        queryName,
                        typeof(T),
                        typeof(string))
                    {
                        Title = adminDivisionLabel,
                        Type = typeof(Locality),
                        AllowMassEdit = false,
                        PlotInfoDisplay = DisplayMode.CollapsedByDefault,
                        IsQueryable = isQueryable,
                    };
                    // Divisions are collected lowest first, then reversed below so the
                    // highest-numbered division comes first.
                    localityDescriptors.Add(descriptor);
                }

                // Ensure proper ordering
                localityDescriptors.Reverse();

                // Postal Code
                if (defaultCountry.HasPostalCodes)
                {
                    // The postal code is added after the reversal, so it always comes last. With
                    // three labels the order is admin_division_2, admin_division_1,
                    // admin_division_0, postal_code.
                    var postalCodeLabel = defaultCountry.PostalCodeLabel;
                    var postalCodeQueryName = string.Format("{0}.PostalCode", isQueryable && !string.IsNullOrEmpty(queryField) ? queryField : propertyPath);
                    var descriptor = new ClientPropertyDescriptor(
                        string.Format("{0}_postal_code", descriptorNamePrefix),
                        string.Format("{0}.PostalCode", propertyPath),
                        postalCodeQueryName,
                        typeof(T),
                        typeof(string))
                    {
                        Title = postalCodeLabel,
                        Type = typeof(string),
                        AllowMassEdit = allowMassEditOnZip,
                        PlotInfoDisplay = DisplayMode.CollapsedByDefault,
                        IsQueryable = isQueryable,
                    };
                    localityDescriptors.Add(descriptor);
                }

                // Matches the first identifier that contains "country" anywhere, case-sensitively.
                // The block goes in front of it when it is past the first position; otherwise the
                // block is appended at the end.
                var index = this.FindIndex(c => c.Identifier.Contains("country"));
                if (index > 0) // if there are others before it, we put these before those
                {
                    this.InsertRange(index, localityDescriptors);
                    
                }
                else
                {
                    AddRange(localityDescriptors);
                }
            }
        }

        /// <summary>
        /// A utility method to facilitate the definition of a date time extension display group.
        /// </summary>
        /// <param name="rootPropertyIdentifier">The root property identifier initializing all display group property descriptors</param>
        /// <param name="rootPropertyName">The root property name initializing all display group property descriptors</param>
        /// <param name="displayGroupPropertyName">The display group property name initializing the actual renderer descriptors</param>
        /// <param name="createRegionTimeDescriptors">Indicator for creating region time descriptors</param>
        /// <param name="createLocalTimeDescriptors">Indicator for creating local time descriptors</param>
        /// <param name="listViewDisplayMode">Display settings for list view UI</param>
        /// <param name="plotInfoDisplayMode">Display settings for plot info UI</param>
        protected void AddDateTimeDisplayGroupPropertyDescriptorSet(
            string rootPropertyIdentifier,
            string rootPropertyName,
            string displayGroupPropertyName,
            bool createRegionTimeDescriptors = true,
            bool createLocalTimeDescriptors = true,
            DisplayMode listViewDisplayMode = DisplayMode.Visible,
            DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {

            // The group is placed immediately before the root descriptor. If the root identifier
            // is not found, nothing is added.
            int index = GetPropertyIndex(rootPropertyIdentifier);
            if (index == -1)
            {
                return;
            }

            var insertList = new List<EntityPropertyDescriptor>();
            if (createRegionTimeDescriptors)
            {
                // Title resource ids are built from rootPropertyName: "Arrival" gives
                // "ArrivalTitle", "ArrivalDateTitle", "ArrivalLocalTitle" and
                // "ArrivalLocalDateTitle". Identifiers follow the "{root}_region_time_renderer"
                // pattern, which RemoveDateTimeDisplayGroupPropertyDescriptorSet depends on.
                var regionTimePropertyDescriptor = CreateDateTimeExtensionPropertyDescriptor($"{rootPropertyIdentifier}_region_time_renderer", $"{displayGroupPropertyName}.RegionTime", $"{rootPropertyName}Title");
                regionTimePropertyDescriptor.ListViewDisplay = listViewDisplayMode;
                regionTimePropertyDescriptor.PlotInfoDisplay = plotInfoDisplayMode;
                insertList.Add(regionTimePropertyDescriptor);

                var regionDateTimePropertyDescriptor = CreateDateTimeExtensionPropertyDescriptor($"{rootPropertyIdentifier}_region_date_time_renderer", $"{displayGroupPropertyName}.RegionDateTime", $"{rootPropertyName}DateTitle");
                regionDateTimePropertyDescriptor.ListViewDisplay = listViewDisplayMode;
                regionDateTimePropertyDescriptor.PlotInfoDisplay = plotInfoDisplayMode;
                insertList.Add(regionDateTimePropertyDescriptor);
            }

            if (createLocalTimeDescriptors)
            {
                var localTimePropertyDescriptor = CreateDateTimeExtensionPropertyDescriptor($"{rootPropertyIdentifier}_local_time_renderer", $"{displayGroupPropertyName}.LocalTime", $"{rootPropertyName}LocalTitle");
                localTimePropertyDescriptor.ListViewDisplay = listViewDisplayMode;
                localTimePropertyDescriptor.PlotInfoDisplay = plotInfoDisplayMode;
                insertList.Add(localTimePropertyDescriptor);

                var localDateTimePropertyDescriptor = CreateDateTimeExtensionPropertyDescriptor($"{rootPropertyIdentifier}_local_date_time_renderer", $"{displayGroupPropertyName}.LocalDateTime", $"{rootPropertyName}LocalDateTitle");
                localDateTimePropertyDescriptor.ListViewDisplay = listViewDisplayMode;
                localDateTimePropertyDescriptor.PlotInfoDisplay = plotInfoDisplayMode;
                insertList.Add(localDateTimePropertyDescriptor);
            }

            // Inserting at the root's index pushes the root behind the group. The group keeps the
            // order region time, region date time, local time, local date time.
            InsertRange(index, insertList);
        }

        /// <summary>
        /// A utility method to facilitate the definition of and creation of a date time extension display group descriptor set
        /// </summary>
        /// <param name="rootPropertyIdentifier">The root property identifier initializing all display group property descriptors</param>
        /// <param name="rootPropertyName">The root property name initializing all display group property descriptors</param>
        /// <param name="displayGroupPropertyName">The display group property name initializing the actual renderer descriptors</param>
        /// <param name="createRegionTimeDescriptors">Indicator for creating region time descriptors</param>
        /// <param name="createLocalTimeDescriptors">Indictor for creating local time descriptors</param>
        /// <param name="listViewDisplayMode">Display settings for list view UI</param>
        /// <param name="plotInfoDisplayMode">Display settings for plot info UI</param>
        /// <returns></returns>
        protected DateTimeDisplayGroupPropertyDescriptorSet CreateDateTimeDisplayGroupPropertyDescriptorSet(
            string rootPropertyIdentifier,
            string rootPropertyName,
            string displayGroupPropertyName,
            bool createRegionTimeDescriptors = true,
            bool createLocalTimeDescriptors = true,
            DisplayMode listViewDisplayMode = DisplayMode.Visible,
            DisplayMode plotInfoDisplayMode = DisplayMode.Visible,
            bool addcolorrenderer = false)
        {
            // Builds the same descriptors as AddDateTimeDisplayGroupPropertyDescriptorSet but
            // returns them in a set instead of inserting them. Parts whose flag is false are never
            // assigned here.
            var set = new DateTimeDisplayGroupPropertyDescriptorSet();

            if (createRegionTimeDescriptors)
            {
                EntityPropertyDescriptor regionTime = CreateDateTimeExtensionPropertyDescriptor(
                    $"{rootPropertyIdentifier}_region_time_renderer",
                    $"{displayGroupPropertyName}.RegionTime",
                    $"{rootPropertyName}Title");

                regionTime.ListViewDisplay = listViewDisplayMode;
                regionTime.PlotInfoDisplay = plotInfoDisplayMode;

                set.RegionTime = regionTime;

                EntityPropertyDescriptor regionDateTime = CreateDateTimeExtensionPropertyDescriptor(
                    $"{rootPropertyIdentifier}_region_date_time_renderer",
                    $"{displayGroupPropertyName}.RegionDateTime",
                    $"{rootPropertyName}DateTitle");

                regionDateTime.ListViewDisplay = listViewDisplayMode;
                regionDateTime.PlotInfoDisplay = plotInfoDisplayMode;
                set.RegionDateTime = regionDateTime;

                if (addcolorrenderer)
                {
                    // With addcolorrenderer, the columns use the actual-vs-plan renderer and
                    // become unbound object columns, so the grid does not bind them directly to
                    // the property path.
                    regionTime.DisplayDataTemplateType = typeof(IActualVsPlanDateTimeExtensionStateRenderer);
                    regionDateTime.DisplayDataTemplateType = typeof(IActualVsPlanDateTimeExtensionStateRenderer);
                    regionDateTime.IsUnbound = true;
                    regionDateTime.UnboundType = UnboundColumnType.Object;
                    regionTime.IsUnbound = true;
                    regionTime.UnboundType = UnboundColumnType.Object;
                }
            } // end if createregiontimedescriptors

            if (createLocalTimeDescriptors)
            {
                EntityPropertyDescriptor localTime = CreateDateTimeExtensionPropertyDescriptor(
                    $"{rootPropertyIdentifier}_local_time_renderer",
                    $"{displayGroupPropertyName}.LocalTime",
                    $"{rootPropertyName}LocalTitle");

                localTime.ListViewDisplay = listViewDisplayMode;
                localTime.PlotInfoDisplay = plotInfoDisplayMode;
                set.LocalTime = localTime;

                EntityPropertyDescriptor localDateTime = CreateDateTimeExtensionPropertyDescriptor(
                    $"{rootPropertyIdentifier}_local_date_time_renderer",
                    $"{displayGroupPropertyName}.LocalDateTime",
                    $"{rootPropertyName}LocalDateTitle");

                localDateTime.ListViewDisplay = listViewDisplayMode;
                localDateTime.PlotInfoDisplay = plotInfoDisplayMode;
                set.LocalDateTime = localDateTime;

                if (addcolorrenderer)
                {
                    localTime.DisplayDataTemplateType = typeof(IActualVsPlanDateTimeExtensionStateRenderer);
                    localDateTime.DisplayDataTemplateType = typeof(IActualVsPlanDateTimeExtensionStateRenderer);
                    localDateTime.IsUnbound = true;
                    localDateTime.UnboundType = UnboundColumnType.Object;
                    localTime.IsUnbound = true;
                    localTime.UnboundType = UnboundColumnType.Object;
                }
            }
            return set;
        }

        /// <summary>
        /// Utility method to facilitate removal of a date time extension property descriptor set
        /// </summary>
        /// <param name="rootPropertyIdentifier">The root property identifier to use when matching property descriptors for removal</param>
        protected void RemoveDateTimeDisplayGroupPropertyDescriptorSet(string rootPropertyIdentifier)
        {
            // These identifiers must match the patterns used by the add and create methods above.
            RemovePropertyDescriptor($"{rootPropertyIdentifier}_region_time_renderer");
            RemovePropertyDescriptor($"{rootPropertyIdentifier}_local_time_renderer");
            RemovePropertyDescriptor($"{rootPropertyIdentifier}_region_date_time_renderer");
            RemovePropertyDescriptor($"{rootPropertyIdentifier}_local_date_time_renderer");
        }


        /// <summary>
        /// Utility method to facilitate the definition of basic restrictive running capacity quantities empty 'data' values (and not appended to a 
        /// <see cref="List{EntityPropertyDescriptor}" />
        /// </summary>
        /// <param name="identifier">An identifier for the properties to be added</param>
        /// <param name="name">The base property name of the properties</param>
        /// <param name="titleFormat">A title format for the properties to be added.  This must contain the size alias format specifier somewhere (e.g., {0})</param>
        /// <param name="listViewDisplayMode">Display settings for list view UI</param>
        /// <param name="plotInfoDisplayMode">Display settings for plot info UI</param>
        protected QuantityPropertyDescriptorSet CreateRunningCapacityQuantitiesData(
            string identifier, 
            string name, 
            string titleFormat, 
            DisplayMode listViewDisplayMode = DisplayMode.Visible, 
            DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            // Identifiers and names are joined with no separator: identifier "cap_" and name
            // "Running" give "cap_size1_data" and "RunningSize1Data". titleFormat receives the
            // size alias as {0}. Nothing is added to this list.
            return new QuantityPropertyDescriptorSet
            {
                Size1 = CreateRunningCapacityDataPropertyDescriptor(identifier + "size1_data", name + "Size1Data", string.Format(titleFormat, BusinessUnitAliasTool.Size1), listViewDisplayMode, plotInfoDisplayMode),
                Size2 = CreateRunningCapacityDataPropertyDescriptor(identifier + "size2_data", name + "Size2Data", string.Format(titleFormat, BusinessUnitAliasTool.Size2), listViewDisplayMode, plotInfoDisplayMode),
                Size3 = CreateRunningCapacityDataPropertyDescriptor(identifier + "size3_data", name + "Size3Data", string.Format(titleFormat, BusinessUnitAliasTool.Size3), listViewDisplayMode, plotInfoDisplayMode),
            };
        }

        /// <summary>
        /// Utility method to facilitate the definition of basic restrictive running capacity quantities
        /// </summary>
        /// <param name="identifier">An identifier for the properties to be added</param>
        /// <param name="name">The base property name of the properties</param>
        /// <param name="titleFormat">A title format for the properties to be added.  This must contain the size alias format specifier somewhere (e.g., {0})</param>
        /// <param name="insertBeforeIdentifier">Descriptor matching this identifier will be used as an insert index location for these new descriptors</param>
        protected void AddRunningCapacityQuantitiesData(string identifier, string name, string titleFormat, string insertBeforeIdentifier = "created_by", DisplayMode listViewDisplayMode = DisplayMode.Visible, DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            // Add size 1
            AddRunningCapacityDataPropertyDescriptor(
                identifier + "size1_data",
                name + "Size1Data",
                string.Format(titleFormat, BusinessUnitAliasTool.Size1),
                insertBeforeIdentifier,
                listViewDisplayMode,
                plotInfoDisplayMode
                );

            // Add size 2
            AddRunningCapacityDataPropertyDescriptor(
                identifier + "size2_data",
                name + "Size2Data",
                string.Format(titleFormat, BusinessUnitAliasTool.Size2),
                insertBeforeIdentifier,
                listViewDisplayMode,
                plotInfoDisplayMode                
                );

            // Add size 3
            AddRunningCapacityDataPropertyDescriptor(
                identifier + "size3_data",
                name + "Size3Data",
                string.Format(titleFormat, BusinessUnitAliasTool.Size3),
                insertBeforeIdentifier,
                listViewDisplayMode,
                plotInfoDisplayMode                
                );
        }

        /// <summary>
        /// The column type is T itself. Auto filter, column filter, mass edit and query support are
        /// all turned off.
        /// </summary>
        protected EntityPropertyDescriptor CreateRunningCapacityDataPropertyDescriptor(string identifier, string name, string title, DisplayMode listViewDisplayMode = DisplayMode.Visible, DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            return new EntityPropertyDescriptor(identifier, name, typeof(T))
            {
                Title = title,
                Type = typeof(T),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = plotInfoDisplayMode,
                ListViewDisplay = listViewDisplayMode
            };
        }

        protected void AddRunningCapacityDataPropertyDescriptor(string identifier, string name, string title, string insertBeforeIdentifier = "created_by", DisplayMode listViewDisplayMode = DisplayMode.Visible, DisplayMode plotInfoDisplayMode = DisplayMode.Visible)
        {
            var rDescriptor = new EntityPropertyDescriptor(identifier, name, typeof(T))
            {
                Title = title,
                Type = typeof(T),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = plotInfoDisplayMode,
                ListViewDisplay = listViewDisplayMode
            };

            // Each call inserts in front of the anchor's current position, so successive calls
            // keep their call order: size1, size2, size3, then the anchor. If the anchor is at the
            // first position or absent, the descriptor is appended instead.
            var index = FindIndex(c => c.Identifier == insertBeforeIdentifier);
            if (index > 0)
            {
                Insert(index, rDescriptor);
            }
            else
            {
                Add(rDescriptor);
            }
        }

        /// <summary>
        /// Utility method to hide property descriptors without changing priorities.
        /// </summary>
        protected void HidePropertyDescriptorByDefault(EntityPropertyDescriptor propertyDescriptor)
        {
            // Same as HidePropertyDescriptor with DisplayMode.Hidden.
            HidePropertyDescriptor(propertyDescriptor, DisplayMode.Hidden);
        }

        /// <summary>
        /// Utility method to hide property descriptors.
        /// </summary>
        protected void HidePropertyDescriptor(int index, DisplayMode mode = DisplayMode.Hidden)
        {
            HidePropertyDescriptor(this[index], mode);
        }

        /// <summary>
        /// Utility method to hide property descriptors.
        /// </summary>
        /// <param name="propertyDescriptor">Item being modified</param>
        /// <param name="mode">Modified display mode for property</param>
        protected void HidePropertyDescriptor(EntityPropertyDescriptor propertyDescriptor, DisplayMode mode = DisplayMode.Hidden)
        {
            // Do not alter these specfic types, we want to preserve the setting for these
            if (propertyDescriptor.ListViewDisplay != DisplayMode.CollapsedByDefault)
            {
                // List view and plot info are checked separately, so one can keep
                // CollapsedByDefault while the other changes.
                propertyDescriptor.ListViewDisplay = mode;
            }
            if (propertyDescriptor.PlotInfoDisplay != DisplayMode.CollapsedByDefault)
            {
                propertyDescriptor.PlotInfoDisplay = mode;
            }
        }

        protected List<EntityPropertyDescriptor> CreateAssociatedEntityCustomPropertyDescriptors(Type componentType) // note: saving these values is going to be impossible
        {
            // Add all custom properties
            List<EntityPropertyDescriptor> returnValue = new List<EntityPropertyDescriptor>();
            // Identifiers are prefixed with the component type name to keep them apart from T's
            // own custom properties. For componentType Order and item "Grade" they are
            // "Order_Grade" and "OrderCustomProperties.Grade". Returns an empty list when there is
            // no metadata.
            var trueTypeName = componentType.Name;
            var customProps = EntityPropertyTool.GetCustomPropertiesMetaData(trueTypeName);
            if (customProps != null)
            {
                foreach (var item in customProps)
                {
                    CustomPropertyDescriptor customPropertyDescriptor = new CustomPropertyDescriptor(
                        $"{trueTypeName}_{item.Name}",
                        $"{trueTypeName}CustomProperties.{item.Name}",
                        componentType,
                        item.DataType)
                    {
                        Title = item.DisplayName,
                        Type = item.DataType.ToSystemType(),
                        Length = item.Length,  // note: other than the save call for linked orders, none of the descriptors should be saved via these lists; chances are, this will fail.  Perhaps we need to create the one descriptor to cover custom props so we can register this properly?
                        AllowMassEdit = false,
                    };
                    returnValue.Add(customPropertyDescriptor);
                }
            }

            return returnValue;
        }

        protected void SetQueryableProperty(string identifier, bool queryable = true)
        {
            // string.Compare without options is culture-sensitive and case-sensitive. Only the
            // first match changes, and an unknown identifier is ignored.
            var desc = this.FirstOrDefault(d => string.Compare(d.Identifier, identifier) == 0);
            if(desc != null)
            {
                desc.IsQueryable = queryable;
            }
        }

        protected void SetQueryableProperty(string identifier, string serverQualifiedName, bool queryable = true)
        {
            var desc = this.FirstOrDefault(d => string.Compare(d.Identifier, identifier) == 0);
            if (desc != null)
            {
                desc.IsQueryable = queryable;
                // A null serverQualifiedName falls back to the descriptor's Name. The suffix is
                // appended with no separator, e.g. "Depot" becomes "DepotEntityKey".
                desc.QueryField = $"{serverQualifiedName ?? desc.Name}{_relatedEntityQueryField}";
            }
        }

        #endregion

        /// <summary>
        /// Used by form factor UI descriptor lists to obtain a descriptor and adjust the width of the columns
        /// </summary>
        public void SetPropertyDescriptorWidthInListView(string identifier, int width)
        {
            // Only the first matching descriptor is changed; an unknown identifier is ignored.
            var desc = this.FirstOrDefault(d => string.Compare(d.Identifier, identifier) == 0);
            if (desc != null)
            {
                desc.Width = width;
            }
        }

        #region Private methods

        /// <summary>
        /// A null descriptor is ignored. Otherwise the summary type is replaced with Sum and the
        /// summary format with the shared quantities rule's expression.
        /// </summary>
        private void AddQuantitySummary(EntityPropertyDescriptor descriptor, string sizeAlias)
        {
            if (descriptor != null)
            {
                descriptor.SummaryType = SummaryItemType.Sum;

                // The rule is created on first use and reused for every later descriptor of this
                // T.
                if (_quantitiesValidationRule == null)
                {
                    _quantitiesValidationRule = new QuantitiesValidationRule();
                }
                descriptor.SummaryFormatExpression = _quantitiesValidationRule.Expression;
            }
        }

        private EntityPropertyDescriptor CreateDateTimeExtensionPropertyDescriptor(string propertyIdentifier, string propertyName, string propertyTitleResourceId)
        {
            // The title is looked up by resource id, and ResourceManager.GetString returns null
            // for an unknown id. These descriptors are never queryable and are shown through the
            // date-time extension renderer.
            return new EntityPropertyDescriptor(propertyIdentifier, propertyName, typeof(T))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ResourceManager.GetString(propertyTitleResourceId),
                Type = typeof(DateTimeExtension),
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IDateTimeExtensionRenderer)
            };
        }
        #endregion
    }
}
