/*
 * Maps an order search result to an Order entity and takes its display text from the order state.
 * The state travels as the string OrderState_State and is exposed here as the OrderState enum,
 * which the entity receives through the getter.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class OrderSearchResult
    {
        #region Properties (1)

        /// <summary>
        /// Gets the Information
        /// </summary>
        public override string Information
        {
            get { return (State.ToLocalizedString()); }
        }

        #endregion Properties

        #region Methods (2)

        protected override void PopulateDomainEntity()
        {
            Entity = new Order
            {
                Identifier = Identifier,
                BeginDate = BeginDate,
                EntityKey = EntityKey,
                State = State,
                Tasks = Tasks
            };
        }


        /// <summary>
        /// Gets or sets the State
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public OrderState State
        {
            get
            {
                OrderState result;
                // If the string is null or names no OrderState member, TryParse fails and result
                // stays at the enum's zero value.
                System.Enum.TryParse(OrderState_State, out result);
                return result;
            }

            set { OrderState_State = value.ToString(); }
        }


        #endregion Methods
    }
}
