namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Simple wrapper class that allows distinguishing between empty route identifier string and "Unassigned" 
    /// string marking all orders that the system considers assigned, but doesn't have routing sesisons for. The 
    /// reason why conveying that difference matters is because the user is not allowed to edit "Unassigned" field 
    /// in the picker, but has no control with regard to which orders were marked as routed by system because versions 
    /// in which users were allowed to do that has been discontinued. This class allows for maintenance of marking orders 
    /// as routed, at the same time giving the user appropriate access levels that fit the current situation.
    /// </summary>
    public class DailyOrderContainerRouteIdentifierWrapper : System.IComparable
    {
        public DailyOrderContainerRouteIdentifierWrapper()
        {

        }
        public DailyOrderContainerRouteIdentifierWrapper(string identifier, bool isUnassigned)
        {
            Identifier = identifier;
            IsUnassigned = isUnassigned;

        }
        /// <summary>
        /// If bool IsUnassigned = true, the Identifier string should be empty.
        /// </summary>
        public string Identifier { get; set; }
        /// <summary>
        /// Use this bool to check whether this instance refers to true "Unassiged" state, or an empty one
        /// given that they look identical to the user.
        /// </summary>
        public bool IsUnassigned { get; set; }

        /// <summary>
        /// Returns Identifier as is, so the unassigned and empty cases show the same text; it is
        /// null when Identifier was never set.
        /// </summary>
        public override string ToString()
        {
            return Identifier;
        }

        /// <summary>
        /// Compares by Identifier alone, using string.CompareTo, so the order follows the current
        /// culture. IsUnassigned is ignored, so an unassigned wrapper and an empty one with the
        /// same Identifier compare equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument also fails this cast and reaches the ArgumentException below.
            var dcrWrapper = obj as DailyOrderContainerRouteIdentifierWrapper;
            if (dcrWrapper != null)
            {
                if (dcrWrapper.Identifier != null && this.Identifier != null)
                {
                    return this.Identifier.CompareTo(dcrWrapper.Identifier);
                }
                else if (dcrWrapper.Identifier == null && this.Identifier == null)
                {
                    return 0;
                }
                else if (this.Identifier != null && dcrWrapper.Identifier == null)
                {
                    return -1;
                }
                else if (this.Identifier == null && dcrWrapper.Identifier != null)
                {
                    return 1;
                }
                else
                    return 0;

            }
            else
                throw new System.ArgumentException("Object is not a DailyOrderContainerRouteIdentifierWrapper");
        }
    }
}
