using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Viewport", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Viewport : DataTransferObject
    {
        [OptionalField]
        private Coordinate LowerRightField;

        [OptionalField]
        private Coordinate UpperLeftField;

        [DataMember]
        public Coordinate LowerRight
        {
            get { return LowerRightField; }
            set { LowerRightField = value; }
        }

        [DataMember]
        public Coordinate UpperLeft
        {
            get { return UpperLeftField; }
            set { UpperLeftField = value; }
        }

        #region Constructor(s)

        public Viewport()
        {
        }
        
        public Viewport(Coordinate upperLeft, Coordinate lowerRight)
        {
            UpperLeft = upperLeft;
            LowerRight = lowerRight;
        }

        /// <summary>
        /// Creates a DataTransferObjectViewport from the spatial viewport
        /// </summary>
        public Viewport(Base.Spatial.Viewport spatialViewport)
        {
            UpperLeft = new Coordinate(spatialViewport.UpperLeft);
            LowerRight = new Coordinate(spatialViewport.LowerRight);
        }

        #endregion

        #region Method(s)

        public Base.Spatial.Viewport ToSpatial()
        {
            return new Base.Spatial.Viewport(UpperLeft.ToSpatial(), LowerRight.ToSpatial());
        }

        #endregion


    }
}
