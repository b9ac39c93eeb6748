/*
 * Models a jurisdiction as a name paired with a country, with equality and hashing over both
 * values.
 */
namespace Fenrario.Base.Regional
{
    public class Jurisdiction : System.IEquatable<Jurisdiction>
    {
        public Jurisdiction(string name, Country country)
        {
            Name = name ?? string.Empty;
            Country = country ?? Country.Empty;
        }

        /// <summary>
        /// A null locality gives an empty name and Country.Empty, through the null guards in the
        /// main constructor.
        /// </summary>
        public Jurisdiction(Locality locality) : this(locality?.AdminDivision1, locality?.Country) { }

        protected Jurisdiction() { }

        public string Name { get; }

        public Country Country { get; }

        public bool Equals(Jurisdiction other)
        {
            // A null other makes Name.Equals(null) false, so the result is false and Country is
            // never compared.
            if (Name.Equals(other?.Name))
                return Country.Equals(other?.Country);
            return false;
        }

        public override int GetHashCode()
        {
            return (Name.GetHashCode() * 31) ^ Country.GetHashCode();
        }
    }
}
