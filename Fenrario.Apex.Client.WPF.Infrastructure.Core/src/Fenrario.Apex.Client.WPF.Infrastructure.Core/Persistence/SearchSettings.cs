/*
 * Keeps the search history age limit and a tree list layout string, defaulting to 30 days with no
 * layout.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
	[DataContract]
	public class SearchSettings : SerializableObject
	{
		[DataMember]
		public int HistoryMaxAgeDayCount { get; set; }

	    [DataMember]
	    public string TreeListLayoutXML { get; set; }

		public override void SetDefaults()
		{
			// TreeListLayoutXML is not set, so it stays null.
			this.HistoryMaxAgeDayCount = 30;
		}


		protected override int CurrentSchemaVersion
		{
			get
			{
				return 1;
			}
		}
	}
}
