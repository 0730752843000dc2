using System;
using System.Windows.Forms;
using Dralanix.Neuro;
using WindowsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class FensterTests
	{
		static T Finde<T>(Control c, string name) where T : Control
		{
			return (T)c.Controls.Find(name, true)[0];
		}

		[Fact]
		public void DreiMuster_Hinzugefuegt_Gelernt_UndJedesWirdAlsSeinCodeErkannt()
		{
			DarkNeuromatik form = new DarkNeuromatik();
			form.Show();
			NeuroViewer nv = Finde<NeuroViewer>(form, "neuroViewer1");
			NumericUpDown code = Finde<NumericUpDown>(form, "numericUpDown1");
			Label ausgabe = Finde<Label>(form, "labelAusgabe");
			DatenNetz dn = (DatenNetz)Finde<PropertyGrid>(form, "propertyGrid1").SelectedObject;
			DatenMuster[] muster = { NetzTests.Muster(1, 0, 1, 2, 3), NetzTests.Muster(2, 0, 4, 8, 12), NetzTests.Muster(4, 0, 5, 10, 15) };

			foreach(DatenMuster dm in muster)
			{
				for(int i=0;i<16;i++)
					nv.Muster[i] = dm[i];
				code.Value = dm.OutputD;
				Finde<Button>(form, "buttonHinzufuegen").PerformClick();
			}
			Assert.Equal(3, dn.MusterItems.Count);
			Assert.Equal(0, nv.Muster[0]);

			string erkannt = "";
			// a run may end in a local minimum of its random start weights; a user starts anew
			for(int versuch = 0; versuch < 3 && erkannt != "1 2 4 "; versuch++)
			{
				dn.INIT_Zwischen();
				Finde<Button>(form, "buttonLernen").PerformClick();
				Assert.StartsWith("Fehler: ", ausgabe.Text);
				Assert.True(Finde<ProgressBar>(form, "progressBar1").Value > 0);
				erkannt = "";
				foreach(DatenMuster dm in muster)
				{
					nv.Muster = dm;
					Finde<Button>(form, "buttonErkennen").PerformClick();
					erkannt += ausgabe.Text.Replace("Erkannt: ", "") + " ";
				}
			}
			form.Close();

			Assert.Equal("1 2 4 ", erkannt);
		}

		[Fact]
		public void ViewerTesten_OeffnetTMPFormMitDemViewerImPropertyGrid()
		{
			DarkNeuromatik form = new DarkNeuromatik();
			form.Show();
			ToolStripMenuItem datei = (ToolStripMenuItem)form.MainMenuStrip.Items["dateiToolStripMenuItem"];

			datei.DropDownItems["viewerTestenToolStripMenuItem"].PerformClick();

			Form tmp = null;
			foreach(Form f in Application.OpenForms)
				if(f is TMPForm) tmp = f;
			Assert.NotNull(tmp);
			Assert.IsType<NeuroViewer>(Finde<PropertyGrid>(tmp, "propertyGrid1").SelectedObject);
			tmp.Close();
			form.Close();
		}
	}
}
