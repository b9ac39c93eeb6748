/*
 * Holds three independent Boolean flags, for a delivery description, a delivery image and an
 * image, and exchanges them as a data contract. Each flag defaults to false.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name="SignatureCapturePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class SignatureCapturePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [DataMember()]
        public Boolean DeliveryDescription
        {
            get { return _DeliveryDescription; }
            set { _DeliveryDescription = value; }
        }
        [OptionalField]
        private Boolean _DeliveryDescription;
        /// <summary>
        /// DeliveryImage and Image use separate fields, so enabling one leaves the other unchanged.
        /// </summary>
        [DataMember()]
        public Boolean DeliveryImage
        {
            get { return _DeliveryImage; }
            set { _DeliveryImage = value; }
        }
        [OptionalField]
        private Boolean _DeliveryImage;
        [DataMember()]
        public Boolean Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        [OptionalField]
        private Boolean _Image;
    }
}
