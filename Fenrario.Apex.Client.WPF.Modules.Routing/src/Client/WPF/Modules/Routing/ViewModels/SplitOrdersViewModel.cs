/*
 * Splits one loaded order into two: the original order keeps the "remaining" quantities, and a new
 * order gets the rest. Populate loads the order by key and fills the source quantity models for
 * its type. It then sets the split mode from persisted settings and the percentage to 50, which
 * fills the Remaining models. Whenever a Remaining model raises PropertyChanged, its handler
 * refills the matching NewOrder model with the original minus the remaining amount. Validate
 * checks the new identifier, then either the percentage range or that no remaining size exceeds
 * the original; the command's can-execute depends on it. Executing makes two deep copies,
 * apportions the planned category quantities, writes the dialog's quantities into both copies,
 * saves them as a pair, and closes the dialog only if the save returns two orders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
  public class SplitOrdersViewModel : BaseDialogViewModel
  {
    /// <summary>
    /// Appended to the original identifier to propose the new order's identifier, so "A100" becomes
    /// "A100_1".
    /// </summary>
    private const string _suffix = "_1";
    private readonly ICustomLogger _customLogger;
    private readonly OrderDataService _orderDataService;
    /// <summary>
    /// Persisted dialog settings. Populate reads SplitByPercentage from them, and a successful
    /// execute writes the current mode back, so the next split opens in the last-used mode.
    /// </summary>
    private SplitOrdersViewSettings _viewSettings;
    /// <summary>
    /// Null until Populate runs. CurrentClientOrderType, OrderNumber and the quantity recalculation
    /// dereference it, so Populate must be called before the view reads them or the percentage
    /// changes. The command's can-execute checks it for null first.
    /// </summary>
    private Order _order;

    private string _newOrderIdentifier;
    private bool _splitByPercentage;
    private decimal _splitPercentageValue;

    public SplitOrdersViewModel(ICustomLogger customLogger, OrderDataService orderDataService, RoutingPersistableSettings routingSettings)
    {
      _orderDataService = orderDataService;
      _customLogger = customLogger;

      TitleInfo.Title = ProjectResources.SplitOrdersTitle;

      // Localized display names for the ClientOrderType values, built once and never refreshed.
      ClientOrderTypes = new List<string>(EnumeratorTool.GetLocalizedValueCollection<ClientOrderType>(true, false));

      // These three models hold the loaded order's own quantities. Simple orders use Delivery and
      // Pickup, and every other type uses Transfer.
      DeliveryQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(DeliveryQuantities);
      PickupQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(PickupQuantities);
      TransferQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(TransferQuantities);

      // The Remaining models hold what the original order keeps. Each subscription recomputes the
      // matching NewOrder model whenever that Remaining model reports a change, so the new order's
      // share always follows the remaining values.
      RemainingDeliveryQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(RemainingDeliveryQuantities);
      RemainingDeliveryQuantities.PropertyChanged += RemainingDeliveryQuantitiesOnPropertyChanged;
      RemainingPickupQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(RemainingPickupQuantities);
      RemainingPickupQuantities.PropertyChanged += RemainingPickupQuantitiesOnPropertyChanged;
      RemainingTransferQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(RemainingTransferQuantities);
      RemainingTransferQuantities.PropertyChanged += RemainingTransferQuantitiesOnPropertyChanged;

      // The NewOrder models are only written by the Remaining change handlers. They hold the share
      // moved to the new order and are copied into it on execute.
      NewOrderDeliveryQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(NewOrderDeliveryQuantities);
      NewOrderPickupQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(NewOrderPickupQuantities);
      NewOrderTransferQuantities = new SplitOrdersQuantitiesViewModel();
      AddChild(NewOrderTransferQuantities);

      // Limits the percentage to 0 through 100 with precision 0. Validate applies it only when
      // splitting by percentage.
      PercentValidator = new DecimalValidationRule
        {
          MinValue = 0,
          MaxValue = 100,
          Precision = 0,
          ValidatedProperty = SplitOrdersView.SplitPercentageCaption
        };

      // The command's can-execute runs the full Validate, so the split button enables only for a
      // loaded order whose inputs pass every check.
      SplitOrder = new DelegateCommandEx<object>(SplitOrderExecute, SplitOrderCanExecute,  customLogger, true);
      _viewSettings = routingSettings.SplitOrdersViewSettings;
    }

    /// <summary>
    /// Gets or sets SplitOrder.
    /// </summary>
    public ICommand SplitOrder { get; set; }

    /// <summary>
    /// Gets or sets SplitByPercent.
    /// </summary>
    public bool SplitByPercentage
    {
      get { return _splitByPercentage; }

      set
      {
        // Skips recalculation and notification when the mode does not change.
        if (SplitByPercentage == value)
        {
          return;
        }

        _splitByPercentage = value;
        // Recomputes the Remaining models from the current percentage even when switching to
        // manual mode, so the manual fields start from the last percentage split.
        UpdateQuantitiesByPercentage();

        OnPropertyChanged("SplitByPercentage");
      }
    }

    /// <summary>
    /// Gets or sets the split percentage.
    /// </summary>
    public decimal SplitPercentage
    {
      get
      {
        return _splitPercentageValue;
      }

      set
      {
        // An unchanged value returns early. A fresh instance starts at 0, so the 50 set in
        // Populate always triggers the first recalculation.
        if (SplitPercentage == value)
        {
          return;
        }

        _splitPercentageValue = value;
        // Remaining quantities are recalculated before notification, so bound views see consistent
        // quantities when they react.
        UpdateQuantitiesByPercentage();

        OnPropertyChanged("SplitPercentage");
        // NewOrderSplitPercentage is derived from this value and has no setter, so its change must
        // be raised here.
        OnPropertyChanged("NewOrderSplitPercentage");
      }
    }

    /// <summary>
    /// Gets the split percentage of the new order.
    /// </summary>
    public decimal NewOrderSplitPercentage
    {
      get
      {
        // SplitPercentage is the share kept by the original order, so this is the new order's
        // share; 30 gives 70.
        return 100 - SplitPercentage;
      }
    }

    /// <summary>
    /// Gets or sets the ClientOrderTypes.
    /// </summary>
    public List<string> ClientOrderTypes
    {
      get;
      set;
    }

    /// <summary>
    /// Gets the current client order type.
    /// </summary>
    public ClientOrderType CurrentClientOrderType
    {
      // Throws if read before Populate has set _order.
      get { return _order.ClientType; }
    }

    /// <summary>
    /// Gets the service location for the current order.
    /// </summary>
    public ServiceLocation ServiceLocation
    {
      get
      {
        // Only a SimpleOrder has a service location; any other order type yields null.
        SimpleOrder order = _order as SimpleOrder;
        if (order != null)
        {
          return order.ServiceLocation;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the service location of current order to display.
    /// </summary>
    public string ServiceLocationLookupText
    {
      // Gives an empty string instead of null when the order has no service location, for display.
      get { return ServiceLocation == null ? string.Empty : ServiceLocation.ToString(); }
    }

    /// <summary>
    /// Gets the pickup location for the current order.
    /// </summary>
    public ServiceLocation PickupLocation
    {
      get
      {
        // Non-transfer orders yield null. The as-cast also yields null when the pickup location is
        // not a ServiceLocation.
        TransferOrder order = _order as TransferOrder;
        if (order != null)
        {
          return order.PickupLocation as ServiceLocation;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the pickup location of current order to display.
    /// </summary>
    public string PickupLocationLookupText
    {
      // Gives an empty string when no pickup location applies.
      get { return PickupLocation == null ? string.Empty : PickupLocation.ToString(); }
    }

    /// <summary>
    /// Gets the delivery location for the current order.
    /// </summary>
    public Location DeliveryLocation
    {
      get
      {
        // Same rules as PickupLocation. The result is cast to ServiceLocation although the
        // property is typed as Location.
        TransferOrder order = _order as TransferOrder;
        if (order != null)
        {
          return order.DeliveryLocation as ServiceLocation;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the delivery location of current order to display.
    /// </summary>
    public string DeliveryLocationLookupText
    {
      // Gives an empty string when no delivery location applies.
      get { return DeliveryLocation == null ? string.Empty : DeliveryLocation.ToString(); }
    }

    /// <summary>
    /// Gets the delivery quantities for current order.
    /// </summary>
    public SplitOrdersQuantitiesViewModel DeliveryQuantities { get; private set; }

    /// <summary>
    /// Gets the pickup quantities for the current order.
    /// </summary>
    public SplitOrdersQuantitiesViewModel PickupQuantities { get; private set; }

    /// <summary>
    /// Gets the transfer quantities for the current order.
    /// </summary>
    public SplitOrdersQuantitiesViewModel TransferQuantities { get; private set; }

    /// <summary>
    /// Gets the quantities that remain in the order when split.
    /// </summary>
    public SplitOrdersQuantitiesViewModel RemainingDeliveryQuantities { get; private set; }

    /// <summary>
    /// Gets the quantities that remain in the order when split.
    /// </summary>
    public SplitOrdersQuantitiesViewModel RemainingPickupQuantities { get; private set; }

    /// <summary>
    /// Gets the quantities that remain in the order when split.
    /// </summary>
    public SplitOrdersQuantitiesViewModel RemainingTransferQuantities { get; private set; }

    /// <summary>
    /// Gets the quantities for the split dialog.
    /// </summary>
    public SplitOrdersQuantitiesViewModel NewOrderDeliveryQuantities { get; private set; }

    /// <summary>
    /// Gets the quantities for the split dialog.
    /// </summary>
    public SplitOrdersQuantitiesViewModel NewOrderPickupQuantities { get; private set; }

    /// <summary>
    /// Gets the quantities for the split dialog.
    /// </summary>
    public SplitOrdersQuantitiesViewModel NewOrderTransferQuantities { get; private set; }

    /// <summary>
    /// Gets the orderIdentifier of the current order.
    /// </summary>
    public string OrderNumber
    {
      get
      {
        // The loaded order's identifier, shown as the number of the order being split. The new
        // order's number is NewOrderIdentifier.
        return _order.Identifier;
      }
    }

    /// <summary>
    /// Gets Percent validation rule.
    /// </summary>
    public DecimalValidationRule PercentValidator { get; private set; }

    /// <summary>
    /// Gets or sets the Identifier field of the Split Order.
    /// </summary>
    public string NewOrderIdentifier
    {
      get
      {
        return _newOrderIdentifier;
      }

      set
      {
        // Avoids raising PropertyChanged when the text is unchanged.
        if (_newOrderIdentifier == value)
        {
          return;
        }

        _newOrderIdentifier = value;
        OnPropertyChanged("NewOrderIdentifier");
      }
    }

    /// <summary>
    /// Populates the ViewModel for the corresponding Order.
    /// </summary>
    /// <param name="orderEntityKey">The order entity key.</param>
    public void Populate(long orderEntityKey)
    {
      // Replaces any previously loaded order; later reads of the type and locations go through
      // this instance.
      _order = _orderDataService.RetrieveEntityByKey(orderEntityKey);
      // Proposes a default new identifier; the user can edit it and Validate checks the result.
      NewOrderIdentifier = _order.Identifier + _suffix;

      // The source quantity models are filled before the percentage is set below, because the
      // recalculation reads them.
      switch (CurrentClientOrderType)
      {
        case ClientOrderType.Simple:
          DeliveryQuantities.Populate(_order.DeliveryQuantities);
          PickupQuantities.Populate(_order.PickupQuantities);
          break;
        case ClientOrderType.Transfer:
          
          // If the object is not actually a TransferOrder, TransferQuantities stays as it was.
          TransferOrder transferOrder = _order as TransferOrder;
          if (transferOrder != null)
          {
            TransferQuantities.Populate(transferOrder.Quantities);
          }

          break;
        default:
          // Other order types are logged and left with unpopulated quantity models. The split mode
          // and percentage are still applied below.
          _customLogger.LogWarning(String.Format("Unexpected Order Type {0} for Split Order.", CurrentClientOrderType));
          break;
      }

      // Restores the last-used mode; setting the percentage afterwards recalculates the Remaining
      // models from the just-populated sources.
      SplitByPercentage = _viewSettings.SplitByPercentage;
      SplitPercentage = 50;
    }

    public override ValidationResult Validate()
    {
      // Placeholder result; the identifier check below always replaces it.
      ValidationResult validationResult = new ValidationResult(true, null);

      // validate identifier
      validationResult = OrderBase.IdentifierValidator.Validate(NewOrderIdentifier, System.Globalization.CultureInfo.CurrentCulture);

      // Each failing check copies its message into ValidationErrorString before returning, so the
      // dialog shows the first failure only.
      if (!validationResult.IsValid)
      {
        ValidationErrorString = validationResult.ErrorContent.ToString();
        return validationResult;
      }

      // Length is checked separately from the identifier rule, against the same validator's
      // MaxLength, and gets its own formatted message naming the order number field.
      if (NewOrderIdentifier.Length > OrderBase.IdentifierValidator.MaxLength)
      {
        ValidationErrorString = String.Format(
          CoreResources.MaxLengthPropertyTitleFormat,
          SplitOrdersView.OrderNumberCaption,
          OrderBase.IdentifierValidator.MaxLength);

        return new ValidationResult(false, ValidationErrorString);
      }

      // if we are splitting by percent, validate as a percent range
      if (SplitByPercentage)
      {
        // In percentage mode, only the percentage is checked; the per-size quantities are not
        // compared.
        validationResult = PercentValidator.Validate(SplitPercentage, System.Globalization.CultureInfo.CurrentCulture);

        if (!validationResult.IsValid)
        {
          ValidationErrorString = validationResult.ErrorContent.ToString();
          return validationResult;
        }
      }
      else
      {
        // In manual mode no remaining size may exceed the original size. Checks run delivery Size1
        // to Size3, then pickup Size1 to Size3. The first failure returns, and its message names
        // the size through its business-unit alias.
        if (CurrentClientOrderType == ClientOrderType.Simple)
        {
          // DO NOT SORT ORDER: Take QuantityUnit into account.
          if (RemainingDeliveryQuantities.Size1 > DeliveryQuantities.Size1)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderDeliveryQuantityError, BusinessUnitAliasTool.Size1));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }

          if (RemainingDeliveryQuantities.Size2 > DeliveryQuantities.Size2)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderDeliveryQuantityError, BusinessUnitAliasTool.Size2));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }

          if (RemainingDeliveryQuantities.Size3 > DeliveryQuantities.Size3)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderDeliveryQuantityError, BusinessUnitAliasTool.Size3));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }

          // DO NOT SORT ORDER: Take QuantityUnit into account.
          if (RemainingPickupQuantities.Size1 > PickupQuantities.Size1)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderPickupQuantityError, BusinessUnitAliasTool.Size1));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }

          if (RemainingPickupQuantities.Size2 > PickupQuantities.Size2)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderPickupQuantityError, BusinessUnitAliasTool.Size2));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }

          if (RemainingPickupQuantities.Size3 > PickupQuantities.Size3)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderPickupQuantityError, BusinessUnitAliasTool.Size3));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }
        }
        else
        {
          // Every non-Simple type is validated as a transfer order using the single transfer
          // quantity set.
          if (RemainingTransferQuantities.Size1 > TransferQuantities.Size1)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderTransferQuantityError, BusinessUnitAliasTool.Size1));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }

          if (RemainingTransferQuantities.Size2 > TransferQuantities.Size2)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderTransferQuantityError, BusinessUnitAliasTool.Size2));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }

          if (RemainingTransferQuantities.Size3 > TransferQuantities.Size3)
          {
            validationResult = new ValidationResult(false, string.Format(ProjectResources.InvalidSplitOrderTransferQuantityError, BusinessUnitAliasTool.Size3));
            ValidationErrorString = validationResult.ErrorContent.ToString();
            return validationResult;
          }
        }
      }

      if (!validationResult.IsValid)
      {
        ValidationErrorString = validationResult.ErrorContent.ToString();
        return validationResult;
      }

      // Clears the message once the checks here pass, then lets the base class decide the final
      // result.
      ValidationErrorString = string.Empty;
      return base.Validate();
    }

    /// <summary>
    /// Sets each Remaining size to the original size times the percentage over 100, rounded to the
    /// business unit's quantity precision. Example: delivery Size1 7, 50 percent, precision 0 gives
    /// 3.5, which rounds to 3. The change handler then gives the new order 4. It runs in both modes
    /// whenever the mode or percentage changes.
    /// </summary>
    private void UpdateQuantitiesByPercentage()
    {
      // Quantity precision comes from the current region's business unit, so rounding follows that
      // unit's setting.
      int quantityPrecision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision;

      // Only Simple orders use delivery and pickup; any other type is treated as a transfer order.
      if (CurrentClientOrderType == ClientOrderType.Simple)
      {
        Quantities remainingDeliveryQuantities = new Quantities
          {
            // DO NOT SORT ORDER: Take QuantityUnit into account.
            Size1 = CalculatePercentage(DeliveryQuantities.Size1, _splitPercentageValue, quantityPrecision),
            Size2 = CalculatePercentage(DeliveryQuantities.Size2, _splitPercentageValue, quantityPrecision),
            Size3 = CalculatePercentage(DeliveryQuantities.Size3, _splitPercentageValue, quantityPrecision)
          };

        RemainingDeliveryQuantities.Populate(remainingDeliveryQuantities);

        Quantities remainingPickupQuantities = new Quantities
        {
          // DO NOT SORT ORDER: Take QuantityUnit into account.
          Size1 = CalculatePercentage(PickupQuantities.Size1, _splitPercentageValue, quantityPrecision),
          Size2 = CalculatePercentage(PickupQuantities.Size2, _splitPercentageValue, quantityPrecision),
          Size3 = CalculatePercentage(PickupQuantities.Size3, _splitPercentageValue, quantityPrecision)
        };

        RemainingPickupQuantities.Populate(remainingPickupQuantities);
      }
      else
      {
        Quantities remainingTransferQuantities = new Quantities
        {
          // DO NOT SORT ORDER: Take QuantityUnit into account.
          Size1 = CalculatePercentage(TransferQuantities.Size1, _splitPercentageValue, quantityPrecision),
          Size2 = CalculatePercentage(TransferQuantities.Size2, _splitPercentageValue, quantityPrecision),
          Size3 = CalculatePercentage(TransferQuantities.Size3, _splitPercentageValue, quantityPrecision)
        };

        RemainingTransferQuantities.Populate(remainingTransferQuantities);
      }
    }

    /// <summary>
    /// Rounds to the given number of decimals, to the nearest value, with an exact half going to
    /// the lower value. 3.5 at precision 0 gives 3, and 3.6 gives 4. With precision 2, 1.235
    /// becomes 123.5 scaled, then 1.23.
    /// </summary>
    private static decimal RoundDown(decimal value, int precision)
    {
      // The scale factor is built as a double and then converted, so precision 2 gives 100.
      decimal p = (decimal)Math.Pow(10d, precision);
      decimal fractional = Decimal.Floor(value * p);

      // Only a remainder strictly above one half rounds up; exactly 0.5 falls to the else branch.
      if ((value * p) - fractional > 0.5m)
      {
        return (fractional + Decimal.One) / p;
      }
      else
      {
        return fractional / p;
      }
    }

    /// <summary>
    /// Overload for double inputs. Converting to decimal throws OverflowException for NaN, infinity
    /// or values beyond the decimal range. The rounded result is returned as double to fit
    /// Quantities.
    /// </summary>
    private static double CalculatePercentage(double value, decimal percentage, int precision)
    {
      return (double)RoundDown(((decimal)value * percentage) / 100, precision);
    }

    /// <summary>
    /// Overload for decimal inputs; same rounding, result returned as double.
    /// </summary>
    private static double CalculatePercentage(decimal value, decimal percentage, int precision)
    {
      return (double)RoundDown((value * percentage) / 100, precision);
    }

    #region Command Methods - Router

    /// <summary>
    /// Determines if the SplitOrder command can execute.
    /// </summary>
    /// <param name="view">The command parameter, a closable object via Prism.</param>
    /// <returns>Returns true if all Quantity and validation requirments are met.</returns>
    private bool SplitOrderCanExecute(object view)
    {
      // Runs the full Validate on each query, which also updates ValidationErrorString as a side
      // effect.
      return _order != null && Validate().IsValid;
    }

    /// <summary>
    /// Executes the SplitOrder command.
    /// </summary>
    /// <param name="view">The command parameter, a closable object via Prism.</param>
    private void SplitOrderExecute(object view)
    {
      // Stays false if saving throws or returns a different count, keeping the dialog open.
      bool extractSuccessful = false;
      // Shows the application wait state for the copy and save, and ends it when the block exits
      // even on an exception.
      using (new ApplicationWaitService())
      {
        // Remembers the mode in the shared settings before saving, so it persists whether or not
        // the save succeeds.
        _viewSettings.SplitByPercentage = SplitByPercentage;
        // Clears tasks on the loaded order itself before copying, so neither copy carries them.
        // The loaded order stays changed afterwards.
        _order.Tasks = null;
        // Both orders start as deep copies of the same source, so they share every field until the
        // lines below change them.
        Order orderToSplit = _order.DeepCopy();
        Order newOrder = _order.DeepCopy();
        // The new order gets a fresh entity key, an Add action and the user's identifier. The
        // original copy keeps its key and identifier.
        newOrder.EntityKey = DomainEntity.NewEntityKey;
        newOrder.Action = ActionType.Add;
        newOrder.Identifier = NewOrderIdentifier;
        // Must run before the quantities are set below; it reads the copies' planned category
        // values and the dialog's quantity models.
        SplitCategoryQuantities(orderToSplit, newOrder);

        List<Order> splitOrders = new List<Order>();
        if (CurrentClientOrderType == ClientOrderType.Simple)
        {
          // Simple orders get delivery and pickup quantities from the dialog: NewOrder values for
          // the new order, Remaining values for the original.
          SimpleOrder firstOrder = newOrder as SimpleOrder;
          SimpleOrder secondOrder = orderToSplit as SimpleOrder;

          // Set split order quantities
          firstOrder.DeliveryQuantities = new Quantities
          {
            Size1 = (double)NewOrderDeliveryQuantities.Size1,
            Size2 = (double)NewOrderDeliveryQuantities.Size2,
            Size3 = (double)NewOrderDeliveryQuantities.Size3
          };

          firstOrder.PickupQuantities = new Quantities
          {
            Size1 = (double)NewOrderPickupQuantities.Size1,
            Size2 = (double)NewOrderPickupQuantities.Size2,
            Size3 = (double)NewOrderPickupQuantities.Size3
          };

          // Set original order quantities
          secondOrder.DeliveryQuantities = new Quantities
          {
            Size1 = (double)RemainingDeliveryQuantities.Size1,
            Size2 = (double)RemainingDeliveryQuantities.Size2,
            Size3 = (double)RemainingDeliveryQuantities.Size3
          };

          secondOrder.PickupQuantities = new Quantities
          {
            Size1 = (double)RemainingPickupQuantities.Size1,
            Size2 = (double)RemainingPickupQuantities.Size2,
            Size3 = (double)RemainingPickupQuantities.Size3
          };

          // The list is new order first, original second.
          splitOrders.Add(firstOrder);
          splitOrders.Add(secondOrder);
        }
        else
        {
          // Every non-Simple order is handled as a transfer order with one quantity set.
          TransferOrder firstOrder = newOrder as TransferOrder;
          TransferOrder secondOrder = orderToSplit as TransferOrder;

          // Set split order quantities
          firstOrder.Quantities = new Quantities
          {
            Size1 = (double)NewOrderTransferQuantities.Size1,
            Size2 = (double)NewOrderTransferQuantities.Size2,
            Size3 = (double)NewOrderTransferQuantities.Size3
          };

          // Set original order quantities
          secondOrder.Quantities = new Quantities
          {
            Size1 = (double)RemainingTransferQuantities.Size1,
            Size2 = (double)RemainingTransferQuantities.Size2,
            Size3 = (double)RemainingTransferQuantities.Size3
          };

          splitOrders.Add(firstOrder);
          splitOrders.Add(secondOrder);
        }

        // Success means the service returned exactly two orders, one for each half of the split.
        extractSuccessful = _orderDataService.SaveSplitOrders(splitOrders).Count == 2;
      }

      if (extractSuccessful)
      {
        // The dialog closes only on success; a failed save leaves it open with its inputs.
        FireRequestClose(view);
      }
    }

    /// <summary>
    /// Sets each new-order delivery size to original minus remaining, or 0 when remaining is equal
    /// or larger. Original 10 and remaining 4 give 6; remaining 12 gives 0. The sender and changed
    /// property are ignored, so any change recomputes all three sizes.
    /// </summary>
    private void RemainingDeliveryQuantitiesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // DO NOT SORT ORDER: Take QuantityUnit into account.
      Quantities quantities = new Quantities
      {
        Size1 = DeliveryQuantities.Size1 > RemainingDeliveryQuantities.Size1 ? (double)(DeliveryQuantities.Size1 - RemainingDeliveryQuantities.Size1) : 0d,
        Size2 = DeliveryQuantities.Size2 > RemainingDeliveryQuantities.Size2 ? (double)(DeliveryQuantities.Size2 - RemainingDeliveryQuantities.Size2) : 0d,
        Size3 = DeliveryQuantities.Size3 > RemainingDeliveryQuantities.Size3 ? (double)(DeliveryQuantities.Size3 - RemainingDeliveryQuantities.Size3) : 0d
      };

      NewOrderDeliveryQuantities.Populate(quantities);
    }

    /// <summary>
    /// Same rule for pickup quantities: original minus remaining, clamped at 0.
    /// </summary>
    private void RemainingPickupQuantitiesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // DO NOT SORT ORDER: Take QuantityUnit into account.
      Quantities quantities = new Quantities
      {
        Size1 = PickupQuantities.Size1 > RemainingPickupQuantities.Size1 ? (double)(PickupQuantities.Size1 - RemainingPickupQuantities.Size1) : 0d,
        Size2 = PickupQuantities.Size2 > RemainingPickupQuantities.Size2 ? (double)(PickupQuantities.Size2 - RemainingPickupQuantities.Size2) : 0d,
        Size3 = PickupQuantities.Size3 > RemainingPickupQuantities.Size3 ? (double)(PickupQuantities.Size3 - RemainingPickupQuantities.Size3) : 0d
      };

      NewOrderPickupQuantities.Populate(quantities);
    }

    /// <summary>
    /// Same rule for transfer quantities: original minus remaining, clamped at 0.
    /// </summary>
    private void RemainingTransferQuantitiesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // DO NOT SORT ORDER: Take QuantityUnit into account.
      Quantities quantities = new Quantities
      {
        Size1 = TransferQuantities.Size1 > RemainingTransferQuantities.Size1 ? (double)(TransferQuantities.Size1 - RemainingTransferQuantities.Size1) : 0d,
        Size2 = TransferQuantities.Size2 > RemainingTransferQuantities.Size2 ? (double)(TransferQuantities.Size2 - RemainingTransferQuantities.Size2) : 0d,
        Size3 = TransferQuantities.Size3 > RemainingTransferQuantities.Size3 ? (double)(TransferQuantities.Size3 - RemainingTransferQuantities.Size3) : 0d
      };

      NewOrderTransferQuantities.Populate(quantities);
    }

    /// <summary>
    /// Splits the six planned category quantity sets (delivery and pickup, categories 1 to 3)
    /// between the two copies. The original copy keeps a rounded percentage of each size, and the
    /// new copy gets the exact difference.
    /// </summary>
    private void SplitCategoryQuantities(Order orderToSplit, Order newOrder)
    {
      // Uses the same business-unit precision as the dialog's quantity rounding.
      var quantityPrecision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision;
      // Takes copies before the original copy's properties are replaced below. The new order's
      // share is computed from these saved values.
      var originalDeliveryCategory1Quantities = new Quantities(orderToSplit.PlannedDeliveryCategory1Quantities);
      var originalDeliveryCategory2Quantities = new Quantities(orderToSplit.PlannedDeliveryCategory2Quantities);
      var originalDeliveryCategory3Quantities = new Quantities(orderToSplit.PlannedDeliveryCategory3Quantities);
      var originalPickupCategory1Quantities = new Quantities(orderToSplit.PlannedPickupCategory1Quantities);
      var originalPickupCategory2Quantities = new Quantities(orderToSplit.PlannedPickupCategory2Quantities);
      var originalPickupCategory3Quantities = new Quantities(orderToSplit.PlannedPickupCategory3Quantities);

      // by default assume split by percentage then update these values for 
      // correct calculations if not split by percent        
      var deliverySplitPercentage1 = SplitPercentage;
      // Each size gets its own percentage, so in manual mode sizes can split at different ratios.
      var deliverySplitPercentage2 = SplitPercentage;
      var deliverySplitPercentage3 = SplitPercentage;
      var pickupSplitPercentage1 = SplitPercentage;
      var pickupSplitPercentage2 = SplitPercentage;
      var pickupSplitPercentage3 = SplitPercentage;

      // In manual mode each percentage is remaining over original for that size. Remaining 3 of 12
      // gives 25. An original of 0 gives 100, so that size's category quantities all stay with the
      // original order.
      if (!SplitByPercentage)
      {
        if (CurrentClientOrderType == ClientOrderType.Simple)
        {
          deliverySplitPercentage1 = DeliveryQuantities.Size1 > 0 ? (RemainingDeliveryQuantities.Size1 / DeliveryQuantities.Size1) * 100 : 100;
          deliverySplitPercentage2 = DeliveryQuantities.Size2 > 0 ? (RemainingDeliveryQuantities.Size2 / DeliveryQuantities.Size2) * 100 : 100;
          deliverySplitPercentage3 = DeliveryQuantities.Size3 > 0 ? (RemainingDeliveryQuantities.Size3 / DeliveryQuantities.Size3) * 100 : 100;

          pickupSplitPercentage1 = PickupQuantities.Size1 > 0 ? (RemainingPickupQuantities.Size1 / PickupQuantities.Size1) * 100 : 100;
          pickupSplitPercentage2 = PickupQuantities.Size2 > 0 ? (RemainingPickupQuantities.Size2 / PickupQuantities.Size2) * 100 : 100;
          pickupSplitPercentage3 = PickupQuantities.Size3 > 0 ? (RemainingPickupQuantities.Size3 / PickupQuantities.Size3) * 100 : 100;
        }
        else
        {
          deliverySplitPercentage1 = TransferQuantities.Size1 > 0 ? (RemainingTransferQuantities.Size1 / TransferQuantities.Size1) * 100 : 100;
          deliverySplitPercentage2 = TransferQuantities.Size2 > 0 ? (RemainingTransferQuantities.Size2 / TransferQuantities.Size2) * 100 : 100;
          deliverySplitPercentage3 = TransferQuantities.Size3 > 0 ? (RemainingTransferQuantities.Size3 / TransferQuantities.Size3) * 100 : 100;

          // Transfer orders have one quantity set, so pickup categories split at the same per-size
          // percentages as delivery.
          pickupSplitPercentage1 = deliverySplitPercentage1;
          pickupSplitPercentage2 = deliverySplitPercentage2;
          pickupSplitPercentage3 = deliverySplitPercentage3;
        }
      }

      // The original copy keeps each category size times its size percentage, rounded. Category 1
      // Size1 of 5 at 50 percent, precision 0, keeps 2.
      orderToSplit.PlannedDeliveryCategory1Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = CalculatePercentage(originalDeliveryCategory1Quantities.Size1, deliverySplitPercentage1, quantityPrecision),
        Size2 = CalculatePercentage(originalDeliveryCategory1Quantities.Size2, deliverySplitPercentage2, quantityPrecision),
        Size3 = CalculatePercentage(originalDeliveryCategory1Quantities.Size3, deliverySplitPercentage3, quantityPrecision)
      };

      // The same per-size percentages apply to every category, so Size1 of each category splits at
      // deliverySplitPercentage1.
      orderToSplit.PlannedDeliveryCategory2Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = CalculatePercentage(originalDeliveryCategory2Quantities.Size1, deliverySplitPercentage1, quantityPrecision),
        Size2 = CalculatePercentage(originalDeliveryCategory2Quantities.Size2, deliverySplitPercentage2, quantityPrecision),
        Size3 = CalculatePercentage(originalDeliveryCategory2Quantities.Size3, deliverySplitPercentage3, quantityPrecision)
      };

      orderToSplit.PlannedDeliveryCategory3Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = CalculatePercentage(originalDeliveryCategory3Quantities.Size1, deliverySplitPercentage1, quantityPrecision),
        Size2 = CalculatePercentage(originalDeliveryCategory3Quantities.Size2, deliverySplitPercentage2, quantityPrecision),
        Size3 = CalculatePercentage(originalDeliveryCategory3Quantities.Size3, deliverySplitPercentage3, quantityPrecision)
      };

      // Pickup categories follow the same pattern using the pickup percentages.
      orderToSplit.PlannedPickupCategory1Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = CalculatePercentage(originalPickupCategory1Quantities.Size1, pickupSplitPercentage1, quantityPrecision),
        Size2 = CalculatePercentage(originalPickupCategory1Quantities.Size2, pickupSplitPercentage2, quantityPrecision),
        Size3 = CalculatePercentage(originalPickupCategory1Quantities.Size3, pickupSplitPercentage3, quantityPrecision)
      };

      orderToSplit.PlannedPickupCategory2Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = CalculatePercentage(originalPickupCategory2Quantities.Size1, pickupSplitPercentage1, quantityPrecision),
        Size2 = CalculatePercentage(originalPickupCategory2Quantities.Size2, pickupSplitPercentage2, quantityPrecision),
        Size3 = CalculatePercentage(originalPickupCategory2Quantities.Size3, pickupSplitPercentage3, quantityPrecision)
      };

      orderToSplit.PlannedPickupCategory3Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = CalculatePercentage(originalPickupCategory3Quantities.Size1, pickupSplitPercentage1, quantityPrecision),
        Size2 = CalculatePercentage(originalPickupCategory3Quantities.Size2, pickupSplitPercentage2, quantityPrecision),
        Size3 = CalculatePercentage(originalPickupCategory3Quantities.Size3, pickupSplitPercentage3, quantityPrecision)
      };

      // The new copy gets the original category value minus the rounded amount kept, computed in
      // decimal. The two parts add up to the original, so 5 split at 50 percent gives 2 and 3.
      newOrder.PlannedDeliveryCategory1Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = (double)((decimal)originalDeliveryCategory1Quantities.Size1 - (decimal)orderToSplit.PlannedDeliveryCategory1Quantities.Size1),
        Size2 = (double)((decimal)originalDeliveryCategory1Quantities.Size2 - (decimal)orderToSplit.PlannedDeliveryCategory1Quantities.Size2),
        Size3 = (double)((decimal)originalDeliveryCategory1Quantities.Size3 - (decimal)orderToSplit.PlannedDeliveryCategory1Quantities.Size3)
      };

      newOrder.PlannedDeliveryCategory2Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = (double)((decimal)originalDeliveryCategory2Quantities.Size1 - (decimal)orderToSplit.PlannedDeliveryCategory2Quantities.Size1),
        Size2 = (double)((decimal)originalDeliveryCategory2Quantities.Size2 - (decimal)orderToSplit.PlannedDeliveryCategory2Quantities.Size2),
        Size3 = (double)((decimal)originalDeliveryCategory2Quantities.Size3 - (decimal)orderToSplit.PlannedDeliveryCategory2Quantities.Size3)
      };

      newOrder.PlannedDeliveryCategory3Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = (double)((decimal)originalDeliveryCategory3Quantities.Size1 - (decimal)orderToSplit.PlannedDeliveryCategory3Quantities.Size1),
        Size2 = (double)((decimal)originalDeliveryCategory3Quantities.Size2 - (decimal)orderToSplit.PlannedDeliveryCategory3Quantities.Size2),
        Size3 = (double)((decimal)originalDeliveryCategory3Quantities.Size3 - (decimal)orderToSplit.PlannedDeliveryCategory3Quantities.Size3)
      };

      // Pickup categories get the same exact-difference treatment, so no quantity is lost to
      // rounding.
      newOrder.PlannedPickupCategory1Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = (double)((decimal)originalPickupCategory1Quantities.Size1 - (decimal)orderToSplit.PlannedPickupCategory1Quantities.Size1),
        Size2 = (double)((decimal)originalPickupCategory1Quantities.Size2 - (decimal)orderToSplit.PlannedPickupCategory1Quantities.Size2),
        Size3 = (double)((decimal)originalPickupCategory1Quantities.Size3 - (decimal)orderToSplit.PlannedPickupCategory1Quantities.Size3)
      };

      newOrder.PlannedPickupCategory2Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = (double)((decimal)originalPickupCategory2Quantities.Size1 - (decimal)orderToSplit.PlannedPickupCategory2Quantities.Size1),
        Size2 = (double)((decimal)originalPickupCategory2Quantities.Size2 - (decimal)orderToSplit.PlannedPickupCategory2Quantities.Size2),
        Size3 = (double)((decimal)originalPickupCategory2Quantities.Size3 - (decimal)orderToSplit.PlannedPickupCategory2Quantities.Size3)
      };

      newOrder.PlannedPickupCategory3Quantities = new Quantities
      {
        // DO NOT SORT ORDER: Take QuantityUnit into account.
        Size1 = (double)((decimal)originalPickupCategory3Quantities.Size1 - (decimal)orderToSplit.PlannedPickupCategory3Quantities.Size1),
        Size2 = (double)((decimal)originalPickupCategory3Quantities.Size2 - (decimal)orderToSplit.PlannedPickupCategory3Quantities.Size2),
        Size3 = (double)((decimal)originalPickupCategory3Quantities.Size3 - (decimal)orderToSplit.PlannedPickupCategory3Quantities.Size3)
      };
    }
    #endregion
  }
}
