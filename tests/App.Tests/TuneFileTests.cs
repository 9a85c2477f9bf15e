using System.IO;
using ns15;
using ns60;
using Xunit;

namespace App.Tests
{
	public class TuneFileTests
	{
		private static DeviceList MakeTune()
		{
			DeviceList tune = new DeviceList("test 1.0");
			Device ecm = new Device(ItemKind.const_39, ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			ecm.ilist_0.Add(new ModuleEntry(0x0, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }));
			ecm.ilist_0.Add(new ModuleEntry(0x8000, new byte[] { 0xFF, 0xFE }));
			tune.ilist_0.Add(ecm);
			tune.readInfo.ushort_0 = 7;
			tune.readInfo.ilist_0.Add(0x1234);
			tune.settings[SettingKey.Note] = "first note";
			tune.settings[(SettingKey)3] = "99";
			return tune;
		}

		private static DeviceList Open(string path)
		{
			ParseResult<DeviceList>.ParseOutcome outcome = new ModuleExporter().method_1(File.ReadAllBytes(path));
			Assert.Equal(ParseStatus.const_0, outcome.enum19_0);
			return outcome.gparam_0;
		}

		[Fact]
		public void EditedByteSurvivesSaveAndReopen()
		{
			string path = Path.GetTempFileName();
			try
			{
				Assert.True(new ModuleExporter().WriteFile(MakeTune(), path));
				ProjectModel project = new ProjectModel(Open(path));

				Device ecm = EditorUtilities.FindDevice(project.class3179_0, ModuleKind.const_4);
				Assert.Equal("1G1YY22G965100001", ecm.GetVin());
				Assert.Equal("SN42", ecm.GetSerial());
				Assert.Equal("12345678", ecm.GetOperatingSystem());
				Assert.Equal(ItemKind.const_39, ecm.GetItemKind());
				Assert.Equal(0x8000u, ecm.ilist_0[1].address);
				Assert.Equal(new byte[] { 0xFF, 0xFE }, ecm.ilist_0[1].data);
				Assert.Equal(7, project.class3179_0.readInfo.ushort_0);
				Assert.Equal(new uint[] { 0x1234 }, project.class3179_0.readInfo.ilist_0);
				Assert.Equal("first note", project.class3179_0.settings[SettingKey.Note]);
				Assert.Equal("99", project.class3179_0.settings[(SettingKey)3]);
				Assert.Equal("test 1.0", project.class3179_0.creator);

				project.ilist_0[0].master.device.ilist_0[0].data[3] = 0xAB;
				Assert.True(new ModuleExporter().WriteFile(project.class3179_0, path));

				DeviceList reopened = Open(path);
				Assert.Equal(new byte[] { 1, 2, 3, 0xAB, 5, 6, 7, 8 }, reopened.ilist_0[0].ilist_0[0].data);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ShortOrDamagedFileIsRefused()
		{
			byte[] data;
			using (MemoryStream stream = new MemoryStream())
			{
				new ModuleExporter().Write(MakeTune(), stream);
				data = stream.ToArray();
			}
			ModuleExporter exporter = new ModuleExporter();
			for (int length = 0; length < data.Length; length++)
			{
				byte[] part = new byte[length];
				System.Array.Copy(data, part, length);
				Assert.NotEqual(ParseStatus.const_0, exporter.method_1(part).enum19_0);
			}
			byte[] damaged = (byte[])data.Clone();
			damaged[0] = 0x7F;
			Assert.NotEqual(ParseStatus.const_0, exporter.method_1(damaged).enum19_0);
		}
	}
}
