/*
 * Describes an order as seen by worker alert assignment rules. Scalar fields are held as protected
 * descriptor fields, two OrderClass sub-properties are addressed by dotted path, and planned
 * delivery and planned pickup quantities each contribute three size columns. Unlike the other
 * lists in this namespace, it never calls Initialize. The constructor builds the two quantity
 * sets, then hands every descriptor to AddRange in one fixed order. A descriptor field that is
 * declared here but left out of that call is never added.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using Common.Core.EntityDescriptors;
    using Common.Core.Models;
    using Microsoft.Practices.Unity;
    using Fenrario.Base.SystemExtensions;
    using System.Collections.Generic;
    using Resources;

    public class WorkerAlertAssignmentRuleOrderPropertyDescriptorList : EntityPropertyDescriptorList<WorkerAlertAssignmentRuleOrder>
    {
        /// <summary>
        /// Casting null to the entity type lets the compiler infer the lambda's parameter type, and
        /// the Name of the selected member becomes the descriptor name. Renaming the property
        /// therefore updates the name, unlike the string literals used in the policy lists. In this
        /// constructor form the name is followed by the value type and then the owning type.
        /// </summary>
        protected EntityPropertyDescriptor Identifier = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null, e => e.Identifier).Name, typeof (string), typeof (WorkerAlertAssignmentRuleOrder))
                                                        {
                                                            Title = ProjectResources.OrderNumberTitle
                                                        };

        /// <summary>
        /// NetRevenue and Fee are typed double, while NumberOfLineItems is int and
        /// ForceBulkServiceTime is bool.
        /// </summary>
        protected EntityPropertyDescriptor NetRevenue = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.NetRevenue).Name,
            typeof(double), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.NetRevenueTitle
        };

        protected EntityPropertyDescriptor ForceBulkServiceTime = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.ForceBulkServiceTime).Name,
            typeof(bool), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.ForceBulkServiceTimeTitle
        };

        protected EntityPropertyDescriptor Fee = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.Fee).Name,
            typeof(double), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.FeeTitle
        };

        /// <summary>
        /// The additional, fixed, variable and total service times are all typed TimeSpan.
        /// </summary>
        protected EntityPropertyDescriptor AdditionalServiceTime = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.AdditionalServiceTime).Name,
            typeof(System.TimeSpan), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.AdditionalServiceTimeTitle
        };

        protected EntityPropertyDescriptor FixedServiceTime = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.FixedServiceTime).Name,
            typeof(System.TimeSpan), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.FixedServiceTimeTitle
        };

        protected EntityPropertyDescriptor VariableServiceTime = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.VariableServiceTime).Name,
            typeof(System.TimeSpan), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.VariableServiceTimeTitle
        };

        protected EntityPropertyDescriptor ServiceTime = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.ServiceTime).Name,
            typeof(System.TimeSpan), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.ServiceTimeTitle
        };

        protected EntityPropertyDescriptor NumberOfLineItems = new EntityPropertyDescriptor(ObjectExtensions.GetProperty(
            (WorkerAlertAssignmentRuleOrder)null,e => e.NumberOfLineItems).Name,
            typeof(int), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.NumberOfLineItemsTitle
        };

        /// <summary>
        /// A lambda here selects a single member, so the nested OrderClass paths are written as
        /// dotted strings. The compiler does not check them, which means renaming OrderClass or its
        /// members breaks these two descriptors silently.
        /// </summary>
        protected EntityPropertyDescriptor OrderClassIdentifier = new EntityPropertyDescriptor("OrderClass.Identifier",
            typeof(string), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.OrderClassIdentifierTitle
        };

        protected EntityPropertyDescriptor OrderClassDescription = new EntityPropertyDescriptor("OrderClass.Description",
            typeof(string), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.OrderClassDescriptionTitle
        };

        protected EntityPropertyDescriptor SpecialInstructions = new EntityPropertyDescriptor(ObjectExtensions.GetProperty
            ((Order)null, e=> e.SpecialInstructions).Name,
            typeof (string), typeof(WorkerAlertAssignmentRuleOrder))
        {
            Title = ProjectResources.SpecialInstructionsTitle
        };


        public WorkerAlertAssignmentRuleOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Both quantity sets use the same flag, empty-string and display-mode arguments and
            // differ only in key, path and title. Each set exposes Size1 to Size3, and all three
            // are added below.
            QuantityPropertyDescriptorSet plannedDeliveryQuantities =
                CreateQuantitiesPropertyDescriptors("planned_delivery_quantities", "PlannedDeliveryQuantities",
                                                    ProjectResources.PlannedDeliveryQuantitiesTitle, true, true, "",
                                                    true, DisplayMode.Default, DisplayMode.Default);
            QuantityPropertyDescriptorSet plannedPickupQuantities =
                CreateQuantitiesPropertyDescriptors("planned_pickup_quantities", "PlannedPickupQuantities",
                                                    ProjectResources.PlannedPickupQuantitiesTitle, true, true, "", true,
                                                    DisplayMode.Default, DisplayMode.Default);

            // The list is built in this order: twelve scalar and OrderClass descriptors, then
            // delivery sizes 1 to 3, then pickup sizes 1 to 3, 18 entries in all. The field
            // initializers have already run, so none of the field entries is null.
            AddRange(new List<EntityPropertyDescriptor>
                         {
                             Identifier,
                             NetRevenue,
                             ForceBulkServiceTime,
                             Fee,
                             AdditionalServiceTime,
                             FixedServiceTime,
                             VariableServiceTime,
                             ServiceTime,
                             NumberOfLineItems,
                             OrderClassIdentifier,
                             OrderClassDescription,
                             SpecialInstructions,
                             plannedDeliveryQuantities.Size1,
                             plannedDeliveryQuantities.Size2,
                             plannedDeliveryQuantities.Size3,
                             plannedPickupQuantities.Size1,
                             plannedPickupQuantities.Size2,
                             plannedPickupQuantities.Size3
                         });
        }
    }
}
