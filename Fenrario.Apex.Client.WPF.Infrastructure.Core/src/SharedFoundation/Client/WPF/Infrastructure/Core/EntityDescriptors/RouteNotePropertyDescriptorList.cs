/*
 * Describes the columns for route notes: route identifier and description, location, stop
 * sequence, order number, line item identifier, message, image thumbnail, sender, timestamp, and
 * the driver and acknowledgement flags. The constructor may drop the line item column depending on
 * the current business unit. It then passes the list to Initialize with two option objects from
 * the _propertyOptions getter, which enables every property except Image. The location, stop
 * sequence, order number, line item identifier and image columns are neither sortable nor
 * queryable.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     Specializes the list of <see cref="EntityPropertyDescriptor" /> to interact with the
    ///     <see cref="RouteNote" /> specifically.
    /// </summary>
    public class RouteNotePropertyDescriptorList : EntityPropertyDescriptorList<RouteNote>
    {
        /// <summary>
        /// An instance field, so each list builds its own twelve descriptors. This matters because
        /// the constructor may remove one, and the removal then affects only this instance's list.
        /// </summary>
        private System.Collections.Generic.List<EntityPropertyDescriptor> _propertyDescriptors =
            new System.Collections.Generic.List<EntityPropertyDescriptor>
                {
                    new EntityPropertyDescriptor("route_identifier", "Route.Identifier", typeof(RouteNote))
                        {
                            // Route identifier and description reach through the note's Route,
                            // using the same titles as the resource exception list.
                            Title = ProjectResources.RouteIDTitle,
                            Type = typeof(string), AllowMassEdit = false
                        },
                    new EntityPropertyDescriptor("route_description", "Route.Description", typeof(RouteNote))
                        {
                            Title = ProjectResources.RouteDescriptionTitle,
                            Type = typeof(string), AllowMassEdit = false
                        },
                    new RelatedEntityPropertyDescriptor("location", "Location", typeof(RouteNote), null)
                        {
                            Title = ProjectResources.LocationTitle,
                            Type = typeof(Location),
                            AllowMassEdit = false,
                            DisplayDataTemplateType = typeof(Interfaces.Controls.IDomainEntitiesRenderer<Location>),
                            AllowSorting = false, IsQueryable = false
                        },
                    new EntityPropertyDescriptor("stop_sequencenumber", "ServiceableStopNoteStopSequenceNumber",
                            typeof(RouteNote))
                        {
                            Title = ProjectResources.StopSequenceTitle,
                            Type = typeof(int?), AllowMassEdit = false,
                            AllowSorting = false, IsQueryable = false
                        },
                    new EntityPropertyDescriptor("order_number", "OrderNoteOrderNumber", typeof(RouteNote))
                        {
                            Title = ProjectResources.OrderNumberTitle, Type = typeof(string), AllowMassEdit = false,
                            AllowSorting = false, IsQueryable = false
                        },
                    new EntityPropertyDescriptor("lineitem_identifier", "LineItemNoteLineItemIdentifier",
                            typeof(RouteNote))
                        {
                            Title = ProjectResources.LineItemIdentifierTitle,
                            Type = typeof(string), AllowMassEdit = false,
                            AllowSorting = false, IsQueryable = false
                        },
                    new EntityPropertyDescriptor("message", "Message", typeof(RouteNote))
                        {
                            Type = typeof(string), Title = ProjectResources.MessageTitle,
                            AllowMassEdit = false
                        },
                    new EntityPropertyDescriptor("image_thumbnail", "ImageThumbnailIcon", typeof(RouteNote))
                        {
                            Title = ProjectResources.ImageThumbnailTitle, Type = typeof(System.Drawing.Bitmap),
                            IsQueryable = false, AllowSorting = false,
                            AllowAutoFilter = false, AllowColumnFilter = false, ListViewLockMode = DevExpress.Xpf.Grid.FixedStyle.None,
                            DisplayDataTemplateType = typeof(Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls.IImageIconRenderer),
                            ColumnHeaderTemplateType = typeof(Interfaces.IPurchasableColumnHeaderRenderer)
                        },
                    new EntityPropertyDescriptor("sender", "Sender", typeof(RouteNote))
                        {
                            Type = typeof(string),
                            Title = ProjectResources.SenderTitle, AllowMassEdit = false
                        },
                    new EntityPropertyDescriptor("timestamp", "Timestamp", typeof(RouteNote))
                        {
                            Type = typeof(System.DateTime),
                            Title = ProjectResources.DateSentTitle, AllowMassEdit = false
                        },
                    new EntityPropertyDescriptor("fromDriver", "FromDriver", typeof(RouteNote))
                        {
                            Type = typeof(bool),
                            Title = ProjectResources.FromDriverTitle, AllowMassEdit = false
                        },
                    new EntityPropertyDescriptor("isAcknowledged", "IsAcknowledged", typeof(RouteNote))
                        {
                            Type = typeof(bool),
                            Title = ProjectResources.AcknowledgedTitle, AllowMassEdit = false
                        }
                };

        #region Public Constructors

        /// <summary>
        ///     Create a new instance of the <see cref="RouteNotePropertyDescriptorList" /> class.
        /// </summary>
        /// <param name="container">
        ///     Specifies the <see cref="IUnityContainer" /> to use when resolving instances of required
        ///     objects.
        /// </param>
        /// <param name="regionContext">An instance of <see cref="SingleRegionContext" /> that provides region specific tenants.</param>
        public RouteNotePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Reads the business unit from the static SingleRegionContext.Current, not from the
            // regionContext argument. When UseLineItems compares equal to false, the line item
            // column is removed.
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems == false)
            {
                //this should only be here if we've used line items explicitly and not just by default
                var lineItemPropertyDescriptor =
                    _propertyDescriptors.Single(
                        pd => pd.Title == ProjectResources.LineItemIdentifierTitle);
                // The column is found by comparing each Title with the LineItemIdentifierTitle
                // resource through Single. Single throws if no descriptor, or more than one,
                // carries that title. The removal happens before Initialize sees the list, so the
                // line item column never reaches the base class.
                _propertyDescriptors.Remove(lineItemPropertyDescriptor);
            }

             // The _propertyOptions getter runs twice here, so the two option arguments are
             // separate objects with identical settings.
             Initialize(_propertyDescriptors, _propertyOptions, _propertyOptions);
        }

        #endregion

        #region Private Instance Properties

        /// <summary>
        /// A computed property despite its field-style name; each read constructs a new options
        /// object.
        /// </summary>
        private RouteNotePropertyOptions _propertyOptions
        {
            get
            {
                var propertyOptions = new RouteNotePropertyOptions();
                // The Image flag is cleared after EnableAllProperties, so the result is every
                // property enabled except Image.
                propertyOptions.EnableAllProperties();

                // Not retrieving the image by default.
                propertyOptions.Image = false;
                
                // Each caller receives its own instance, so changing it does not alter the options
                // that other reads produce.
                return propertyOptions;
            }
        }

        #endregion
    }
}
