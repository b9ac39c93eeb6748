/*
 * Tests CSV export and two model rules. It checks that a CSV writer and the export serializer put
 * the parent values of an export item on one line, separated by the template's delimiter and ended
 * by Environment.NewLine, and that a field holding a line break is quoted. It also checks how a
 * compartment's maximum capacity follows its equipment type's capacity, and how strategic routing
 * sessions sort by description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools.Export;
using Fenrario.Apex.Client.Common.Core.Tools.Export.Writers;
using Fenrario.Apex.Client.Tests.Dispatching;
using Xunit;

namespace Fenrario.Apex.Client.Tests.CommonCore
{
	public class CsvWriterAndModelTests
	{
		[Fact]
		public void AValueWithALineBreakStaysInOneCsvField()
		{
			var item = new ExportItem();
			item.Parents.Add(new ExportProperty(null, "O1"));
			item.Parents.Add(new ExportProperty(null, "Ring twice\nthen wait"));
			var writer = new CsvWriter(new EntityExportFileTemplate { Delimiter = ',' });

			writer.AddItem(item);

			// The line break stays inside the quoted field, so the item is still one record; only
			// the record ends with Environment.NewLine.
			Assert.Equal("O1,\"Ring twice\nthen wait\"" + Environment.NewLine, writer.Write(out _));
		}

		[Fact]
		public void TheSerializerSeparatesValuesByTheTemplatesDelimiter()
		{
			var item = new ExportItem();
			item.Parents.Add(new ExportProperty(null, "O1"));
			item.Parents.Add(new ExportProperty(null, "North"));
			var serializer = new ExportSerializer<Order>(new EntityExportFileTemplate { Delimiter = ';', ExportFileType = TransferExportFileTypeDto.CSV });

			// The serializer picks the CSV writer from the file type and uses the template's
			// semicolon.
			Assert.Equal("O1;North" + Environment.NewLine, serializer.Write(new[] { item }, out _, null));
		}

		[Fact]
		public void ACompartmentsMaximumCapacityFollowsTheCapacityOfItsEquipmentType()
		{
			var compartment = new EquipmentTypeCompartment { MaximumPercentCapacity = 50 };
			// Without an equipment type capacity there is nothing to take a percentage of, so
			// Size1 is 0.
			Assert.Equal(0, compartment.MaxCapacity.Size1);

			compartment.EquipmentTypeCapacity = new Quantities { Size1 = 200, Size2 = 100, Size3 = 10 };
			// 50 percent of Size1 200 is 100.
			Assert.Equal(100, compartment.MaxCapacity.Size1);

			compartment.MaximumPercentCapacity = 25;
			// Changing the percentage recomputes the capacity: 25 percent of 200 is 50.
			Assert.Equal(50, compartment.MaxCapacity.Size1);
		}

		[Fact]
		public void StrategicSessionsWithoutADescriptionSortFirst()
		{
			NoImages.Install();
			var sessions = new List<StrategicRoutingSession>
			{
				new StrategicRoutingSession(),
				new StrategicRoutingSession { Description = "North" },
				new StrategicRoutingSession { Description = "East" },
			};

			sessions.Sort();

			// A session without a description sorts before any with one; the rest sort
			// alphabetically.
			Assert.Equal(new[] { null, "East", "North" }, sessions.Select(s => s.Description));
		}
	}
}
