using System.IO;
using App.Archives;
using ns10;
using ns15;
using ns36;
using ns45;
using ns49;
using ns60;
using ns62;
using Xunit;

namespace App.Tests
{
	public class CoreTests
	{
		/// <summary>
		/// A tune of one ECM whose software number the shipped Editor.HPTdb defines.
		/// </summary>
		private static DeviceList MakeTune()
		{
			DeviceList tune = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			byte[] memory = new byte[0x100];
			for (int i = 0; i < memory.Length; i++)
			{
				memory[i] = (byte)i;
			}
			ecm.ilist_0.Add(new ModuleEntry(0x8000, memory));
			tune.ilist_0.Add(ecm);
			return tune;
		}

		private static DeviceList Open(string path)
		{
			ParseResult<DeviceList>.ParseOutcome outcome = new ModuleExporter().method_1(File.ReadAllBytes(path));
			Assert.Equal(ParseStatus.const_0, outcome.enum19_0);
			return outcome.gparam_0;
		}

		private static EditorDatabaseCache<EditorRecord> ShippedDatabase()
		{
			return new EditorDatabaseCache<EditorRecord>(DatabaseSchema.class907_8, new DatabaseOptions(), Path.Combine(EditorUtilities.GetProgramFolder(), "Editor.HPTdb"));
		}

		[Fact]
		public void TableValueEditedThroughTheDatabaseSurvivesSaveAndReopen()
		{
			string path = Path.GetTempFileName();
			try
			{
				Assert.True(new ModuleExporter().WriteFile(MakeTune(), path));
				ProjectModel project = new ProjectModel(Open(path), ShippedDatabase());
				DataModel model = project.ilist_0[0].master;

				DataSource spark = EditorUtilities.FindTable(model, 100);
				Assert.Equal("deg", spark.unit);
				Assert.Equal(new double[] { 800, 1600, 2400, 3200 }, spark.rowAxis);
				Assert.Equal("kPa", spark.columnAxisUnit);
				// Row 1, column 2 is byte 0x10 + 6 = 0x16 of the segment: 22 * 0.5 - 10.
				Assert.Equal(1.0, spark.GetValue(model.device, 1, 2));
				spark.SetValue(model.device, 1, 2, 12.5);
				Assert.True(new ModuleExporter().WriteFile(project.class3179_0, path));

				ProjectModel reopened = new ProjectModel(Open(path), ShippedDatabase());
				DataModel again = reopened.ilist_0[0].master;
				Assert.Equal(12.5, EditorUtilities.FindTable(again, 100).GetValue(again.device, 1, 2));
				Assert.Equal(1.0, EditorUtilities.FindTable(again, 100).GetValue(again.device, 1, 1) + 0.5);
				Assert.True(EditorUtilities.HasItem(again, 101));
				Assert.False(EditorUtilities.HasItem(again, 999));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void HistoryKeepsEarlierVersionsThroughSaveAndReopen()
		{
			DeviceList earlier = MakeTune();
			byte[] earlierBytes;
			using (MemoryStream stream = new MemoryStream())
			{
				new ModuleExporter().Write(earlier, stream);
				earlierBytes = stream.ToArray();
			}
			DeviceList tune = MakeTune();
			tune.ilist_0[0].ilist_0[0].data[5] = 0xEE;
			System.DateTime when = new System.DateTime(2020, 5, 17, 10, 30, 0, System.DateTimeKind.Utc);
			tune.timestampedList_0.Add(new LogEvent(1, when, Class889.all, "saved", earlierBytes));
			string path = Path.GetTempFileName();
			try
			{
				Assert.True(new ModuleExporter().WriteFile(tune, path));
				DeviceList reopened = Open(path);

				LogEvent[] events = EditorUtilities.GetHistoryEvents(reopened.timestampedList_0);
				Assert.Single(events);
				Assert.Equal(1, events[0].GetId());
				Assert.Equal(when, events[0].GetTimestamp());
				Assert.Equal("saved", events[0].GetMessage());
				Assert.Equal(tune.timestampedList_0.GetCreatedUtc(), reopened.timestampedList_0.GetCreatedUtc());
				Assert.Equal(0xEE, reopened.ilist_0[0].ilist_0[0].data[5]);
				Assert.Equal(5, EditorUtilities.GetHistoryVersion(reopened, 0).ilist_0[0].ilist_0[0].data[5]);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void DatabaseOfAnotherVersionOrCutShortIsRefused()
		{
			byte[] data = File.ReadAllBytes(Path.Combine(EditorUtilities.GetProgramFolder(), "Editor.HPTdb"));
			string path = Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(path, data);
				Assert.NotEmpty(new EditorDatabaseCache<EditorRecord>(DatabaseSchema.class907_8, new DatabaseOptions(), path).FindByName("12345678"));

				byte[] otherVersion = (byte[])data.Clone();
				otherVersion[0] = 4;
				File.WriteAllBytes(path, otherVersion);
				Assert.Equal(0, new EditorDatabaseCache<EditorRecord>(DatabaseSchema.class907_8, new DatabaseOptions(), path).CountItems());

				byte[] cut = new byte[data.Length - 3];
				System.Array.Copy(data, cut, cut.Length);
				File.WriteAllBytes(path, cut);
				Assert.Throws<EndOfStreamException>(() => new EditorDatabaseCache<EditorRecord>(DatabaseSchema.class907_8, new DatabaseOptions(), path).CountItems());
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
