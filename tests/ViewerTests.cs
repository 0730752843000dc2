using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using Dralanix.Neuro;
using Xunit;

namespace Tests
{
	public class ViewerTests
	{
		[Fact]
		public void Klick_SchaltetDasPixelUnterIhmUm()
		{
			NeuroViewer nv = new NeuroViewer();
			nv.ClientSize = new System.Drawing.Size(400, 400);
			nv.Style = QStyle.q4x4;
			MethodInfo klick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
			MouseEventArgs zeile1spalte2 = new MouseEventArgs(MouseButtons.Left, 1, 250, 150, 0);

			klick.Invoke(nv, new object[] { zeile1spalte2 });
			Assert.Equal(1, nv.Muster[6]);
			Assert.Equal(0, nv.Muster[9]);

			klick.Invoke(nv, new object[] { zeile1spalte2 });
			Assert.Equal(0, nv.Muster[6]);
		}

		[Fact]
		public void ImDesigner_SindDieUnnoetigenEigenschaftenVerborgen()
		{
			DesignSurface surface = new DesignSurface();
			surface.BeginLoad(typeof(Form));
			IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));

			NeuroViewer nv = (NeuroViewer)host.CreateComponent(typeof(NeuroViewer));
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(nv);

			Assert.Null(props["Tag"]);
			Assert.Null(props["AllowDrop"]);
			Assert.NotNull(props["Style"]);
			surface.Dispose();
		}
	}
}
