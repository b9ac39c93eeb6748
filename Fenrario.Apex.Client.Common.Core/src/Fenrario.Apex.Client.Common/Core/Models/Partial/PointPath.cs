using System.Linq;
using System.Collections.Generic;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Provides additional logic for the model
	/// </summary>
	public partial class PointPath
	{
		/// <summary>
		/// Initializes a new point path model instance.
		/// </summary>
		/// <param name="path">The spatial point path to construct the model point path based on.</param>
		public PointPath(Fenrario.Base.Spatial.PointPath path)
		{
			Points = new Coordinate[path.NumberOfPoints];

			for (int p = 0; p < path.NumberOfPoints; p++)
			{
				// Each spatial point is converted into a new Coordinate at the same index.
				Points[p] = new Coordinate(path[p]);
			}
		}

		/// <summary>
		/// Initializes a new point path model instance.
		/// </summary>
		/// <param name="coordinates">An enumeration of coordinates to construct the model point path based on.</param>
		public PointPath(IEnumerable<Coordinate> coordinates)
		{
			// The sequence is enumerated once here; a null sequence throws.
			Points = coordinates.ToArray();
		}

		/// <summary>
		/// Converts a point path model object into a point path spatial object.
		/// </summary>
		/// <returns>An equivalent point path spatial object.</returns>
		public Fenrario.Base.Spatial.PointPath ToSpatial()
		{
			var path = new Fenrario.Base.Spatial.PointPath(Points.Length);

			// Points are added in array order, so the spatial path keeps the model's order.
			foreach (var point in Points)
			{
				path.Add(point.ToSpatial());
			}

			return path;
		}
	}
}
