using System;

namespace Dralanix.Neuro
{
	/// <summary>
	/// Ein Muster: ein Pixel je double (0 oder 1) und die erwartete Ausgabe
	/// </summary>
	[Serializable()]
	public class DatenMuster
	{
		#region variables
		double[] _pixel_arr;
		QStyle _style;
		int _output_d;						//Erwartete Ausgabe 0-255
		#endregion
		#region Const
		public DatenMuster() : this(QStyle.q4x4)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public DatenMuster(QStyle style)
		{
			_style = style;
			_pixel_arr = new double[(int)style];
		}
		#endregion
		#region Publics
		public double this[int index]
		{
			get{ return _pixel_arr[index]; }
			set{ _pixel_arr[index] = value; }
		}
		public int OutputD
		{
			get{ return _output_d; }
			set{ _output_d = value; }
		}
		public QStyle Style
		{
			get{ return _style; }
		}
		#endregion
	}
}
