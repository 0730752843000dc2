using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Dralanix.Neuro;
using Xunit;

namespace Tests
{
	public class DateiTests
	{
		// the program reaches Save and Open through the file dialogs
		static object Rufe(string name, params object[] args)
		{
			return typeof(DatenFile).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
		}

		[Fact]
		public void NetzUndMuster_GespeichertUndGeoeffnet_KommenGleichZurueck()
		{
			string datei = Path.GetTempFileName();
			DatenNetz dn = new DatenNetz(25, 10, 8);
			dn.MusterItems.Add(NetzTests.Muster(65, 0, 7));
			dn.MusterItems.Add(NetzTests.Muster(200, 15));

			Rufe("Save", datei, dn);
			DatenNetz netz = (DatenNetz)Rufe("Open", datei);

			Assert.Equal(new[] { 25, 10, 8 }, new[] { netz.InputSize, netz.HiddenSize, netz.OutputSize });
			Assert.Equal(dn.Gewichte1_2, netz.Gewichte1_2);
			Assert.Equal(2, netz.MusterItems.Count);
			Assert.Equal(new[] { 65, 200 }, new[] { netz.MusterItems[0].OutputD, netz.MusterItems[1].OutputD });
			Assert.Equal(new double[] { 1, 1, 0 }, new[] { netz.MusterItems[0][7], netz.MusterItems[1][15], netz.MusterItems[1][7] });

			DatenMuster dm = new DatenMuster(QStyle.q3x3);
			dm[4] = 1;
			dm.OutputD = 9;
			Rufe("Save", datei, dm);
			DatenMuster muster = (DatenMuster)Rufe("Open", datei);
			File.Delete(datei);

			Assert.Equal(QStyle.q3x3, muster.Style);
			Assert.Equal(9, muster.OutputD);
			Assert.Equal(new double[] { 0, 1, 0 }, new[] { muster[3], muster[4], muster[5] });
		}

		[Fact]
		public void DateiFehler_ZeigenDieFehlerbox_UndOeffnenGibtNull()
		{
			string datei = Path.GetTempFileName();
			int boxen = 0;
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach(Form f in Application.OpenForms)
					if(f.Text == "Fehler" && f.Visible) { boxen++; f.Close(); return; }
			};
			timer.Start();

			File.WriteAllText(datei, "kein Netz");
			Assert.Null(Rufe("Open", datei));
			Assert.Equal(1, boxen);

			// only the types of a net or a pattern are read
			using(Stream s = File.Create(datei))
				new BinaryFormatter().Serialize(s, new Hashtable());
			Assert.Null(Rufe("Open", datei));
			Assert.Equal(2, boxen);

			Rufe("Save", datei, new DatenMuster());
			Assert.Null(Rufe("OpenNetz", datei));
			Assert.Equal(3, boxen);

			// a folder can't be written as a file
			Rufe("Save", Path.GetTempPath(), new DatenMuster());
			Assert.Equal(4, boxen);
			timer.Stop();
			File.Delete(datei);
		}
	}
}
