using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dralanix.Neuro
{
	/// <summary>
	/// Zeigt ein Muster als Raster; ein Klick schaltet das Pixel darunter um
	/// </summary>
	[Designer(typeof(WindowsApplication1.NeuroViewDesigner))]
	public class NeuroViewer : UserControl, ISupportInitialize
	{
		#region variables
		DatenMuster _dm = new DatenMuster();
		#endregion
		#region Const
		public NeuroViewer()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public NeuroViewer(IContainer container) : this()
		{
			container.Add(this);
		}
		#endregion
		#region Publics
		public DatenMuster Muster
		{
			get{ return _dm; }
			set
			{
				_dm = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Setzen beginnt ein neues leeres Muster
		/// </summary>
		public QStyle Style
		{
			get{ return _dm.Style; }
			set{ Muster = new DatenMuster(value); }
		}
		#endregion
		#region ISupportInitialize
		public void BeginInit()
		{
		}
		public void EndInit()
		{
			Invalidate();
		}
		#endregion
		#region methods
		/// <summary>
		/// Zellen je Seite
		/// </summary>
		private int Seite
		{
			get{ return (int)Math.Sqrt((int)Style); }
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int n = Seite;
			float w = (float)ClientSize.Width / n;
			float h = (float)ClientSize.Height / n;

			for(int i=0;i<n*n;i++)
			{
				float x = (i % n) * w;
				float y = (i / n) * h;
				if(_dm[i] > 0)
					e.Graphics.FillRectangle(Brushes.Black, x, y, w, h);
				e.Graphics.DrawRectangle(Pens.Gray, x, y, w, h);
			}
		}
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int n = Seite;
			int i = e.Y * n / ClientSize.Height * n + e.X * n / ClientSize.Width;

			_dm[i] = 1 - _dm[i];
			Invalidate();
		}
		#endregion
	}
}
