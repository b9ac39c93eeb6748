/*
 * Holds a point as integer latitude and longitude that serializes as a data contract, converts to
 * and from the spatial library's coordinate type, and supports equality, hashing and ordering so
 * points can be used as keys or sorted.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract(Name = "Coordinate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Coordinate : DataTransferObject, IComparable, IMappable
    {
        [DataMember]
        public int Latitude { get; set; }

        [DataMember]
        public int Longitude { get; set; }

        public Coordinate()
        {
        }

        public Coordinate(int latitude, int longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Copies both integer components across unchanged.
        /// </summary>
        public Coordinate(Fenrario.Base.Spatial.Coordinate spatialCoordinate)
        {
            Latitude = spatialCoordinate.Latitude;
            Longitude = spatialCoordinate.Longitude;
        }

        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        public Fenrario.Base.Spatial.Coordinate ToSpatial()
        {
            // The spatial constructor is given longitude first, then latitude.
            return new Fenrario.Base.Spatial.Coordinate(this.Longitude, this.Latitude);
        }

        public override bool Equals(object obj)
        {
            Coordinate item = obj as Coordinate;
            if (item == null)
            {
                return false;
            }
            if (this.Longitude == item.Longitude && this.Latitude == item.Latitude)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // XOR keeps equal coordinates hashing equal; for example (3, 5) and (5, 3) both hash
            // to 6, so swapped pairs collide but still compare unequal.
            return this.Longitude ^ this.Latitude;
        }

        public int CompareTo(object obj)
        {
            Coordinate other = obj as Coordinate;
            if (other == null)
            {
                throw new ArgumentException("Object is not a Coordinate");
            }
            // Orders by longitude first and falls back to latitude only on a tie; a null or
            // non-Coordinate argument throws ArgumentException.
            if (this.Longitude != other.Longitude)
            {
                return this.Longitude.CompareTo(other.Longitude);
            }
            return this.Latitude.CompareTo(other.Latitude);
        }

        // IMappable Members
        public string MapDescription
        {
            get
            {
                return ToString();
            }
        }
    }
}
