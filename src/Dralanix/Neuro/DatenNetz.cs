/*
 * Holds the state of a three-layer net: activation arrays for input, hidden and output, a weight
 * matrix between each pair of adjacent layers, one bias per hidden and output neuron, and the
 * pattern collection. The lengths of the layer arrays define the sizes. Setting any size calls
 * SizeChanged, which reallocates both matrices and both bias arrays and reinitialises them, so
 * trained weights are lost. The properties return the arrays themselves, so DatenNetzBerechnen
 * writes activations and weights straight into this object. The Serializable attribute lets
 * DatenFile write the whole object, patterns included.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dralanix.Neuro
{
	/// <summary>
	/// Holds all information about Net and Algorithem
	/// </summary>
	[Serializable()]
	public class DatenNetz
	{
		#region variables
		double[] _input_arr;
		double[] _hidden_arr;
		double[] _output_arr;

		/// <summary>
		/// Indexed [input, hidden]: one row per input neuron.
		/// </summary>
		double[,] _zwischen1_2;				//weigthed Link between input-> Hidden
		/// <summary>
		/// Indexed [hidden, output]: one row per hidden neuron.
		/// </summary>
		double[,] _zwischen2_3;				//weigthed Link between Hidden-> Output
		
		double[] _bias_h;
		double[] _bias_o;

		DatenMusterCollection _dms = new DatenMusterCollection();
		#endregion
		#region Const
		public DatenNetz()
		{
			// Default shape is 16 inputs, 16 hidden neurons and 8 outputs.
			INIT_VARS(16, 16, 8);
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public DatenNetz(int input_size, int hidden_size, int output_size)
		{
			INIT_VARS(input_size, hidden_size, output_size);
		}
		
		///Init V
		private void INIT_VARS(int input_size, int hidden_size, int output_size)
		{
			_input_arr = new double[input_size];
			_hidden_arr = new double[hidden_size];
			_output_arr = new double[output_size];

			//Event Link
			SizeChanged(this, null);
		}
		#endregion

		#region sets and init
		/// <summary>
		/// Einige initialisierungen
		/// </summary>
		private void SizeChanged(object sender, object who)
		{
			// Dimensions come from the current layer array lengths, so the layer arrays must be
			// assigned before this runs.
			_zwischen1_2 = new double[_input_arr.Length,_hidden_arr.Length];
			_zwischen2_3 = new double[_hidden_arr.Length,_output_arr.Length];

			_bias_h = new double[_hidden_arr.Length];
			_bias_o = new double[_output_arr.Length];

			// Random weights for both matrices, then every bias is set to 0.1.
			INIT_Zwischen();
		}
		/// <summary>
		/// Initialisierung
		/// </summary>
		public void INIT_Zwischen()
		{
			ResetZwischen();
			ResetBias();
		}
		#endregion
		#region Publics
		public double[,] Gewichte1_2
		{
			get{ return _zwischen1_2; }
			set{ _zwischen1_2 = value; }
		}
		public double[,] Gewichte2_3
		{
			get{ return _zwischen2_3; }
			set{ _zwischen2_3 = value; }
		}

		public double[] BIAS_H
		{
			get { return _bias_h; }
			set { _bias_h = value; }
		}
		public double[] BIAS_O
		{
			get { return _bias_o; }
			set { _bias_o = value; }
		}
		#endregion

		#region Category Size
		/// <summary>
		/// 0 bit 255 --> 9
		/// </summary>
		[Category("Size")]
		public int InputSize
		{
			get{ return this._input_arr.Length; }
			set
			{ 
				// The new input array holds zeros; SizeChanged then rebuilds the matrices. For
				// example, InputSize = 9 with 16 hidden neurons gives a fresh random 9x16 matrix.
				_input_arr = new double[value];
				SizeChanged(this,_input_arr);
			}
		}
		[Category("Size")]
		public int HiddenSize
		{
			get{ return this._hidden_arr.Length; }
			set
			{
				_hidden_arr = new double[value];
				SizeChanged(this,_hidden_arr);
			}
		}
		[Category("Size")]
		public int OutputSize
		{
			get{ return _output_arr.Length; }
			set
			{ 
				_output_arr = new double[value];
				SizeChanged(this,_output_arr);
			}
		}
		#endregion

		#region Category Value
		[Category("Value")]
		public double[] Input
		{
			get{ return this._input_arr; }
			set{ this._input_arr = value; }
		}
		[Category("Value")]
		public double[] Hidden
		{
			get{ return _hidden_arr; }
			set{ this._hidden_arr = value; }
		}
		[Category("Value")]
		public double[] Output
		{
			get{ return this._output_arr; }
			set{ this._output_arr = value; }
		}
		#endregion
		#region Category Muster
		[Category("Muster")]
		public DatenMusterCollection MusterItems
		{
			get
			{ 
				return _dms;
			}
			set
			{
				// Null is ignored, so the net keeps its current collection.
				if(value!=null)
					_dms = value;
			}
		}
		#endregion
		#region methods
		/// <summary>
		/// Statndartinitialisierung
		/// </summary>
		internal void ResetBias()
		{
			// The bias arrays are reallocated rather than refilled, so arrays fetched earlier
			// through BIAS_H or BIAS_O are no longer the net's biases.
			this._bias_h = new double[_hidden_arr.Length];
			this._bias_o = new double[_output_arr.Length];
			
			for(int i=0;i<_bias_h.Length;i++)
				_bias_h[i] = 0.1;

			for(int i=0;i<_bias_o.Length;i++)
				_bias_o[i] = 0.1;
		}
		internal void ResetZwischen()
		{
			System.Random r = new Random();

			//input zu hidden
			for(int i=0;i<_input_arr.Length;i++)
			{
				for(int j=0;j<_hidden_arr.Length;j++)
				{
					// The magnitude lies in [0.1, 1.1), so no weight starts at zero. For example,
					// a draw of 0.25 gives 0.35, and a second draw of 0.8 (> 0.5) turns it into
					// -0.35.
					double gewicht = r.NextDouble()+0.1;
					bool negativ = r.NextDouble()>0.5;
				
                    if(negativ)
    					gewicht*=-1;								
					
					_zwischen1_2[i,j] = gewicht;
				}
			}
			
			//hidden zu output
			for(int i=0;i<_hidden_arr.Length;i++)
			{
				for(int j=0;j<_output_arr.Length;j++)
				{
					double gewicht = r.NextDouble()+0.1;
					bool negativ = r.NextDouble()>0.5;
				
					if(negativ)
						gewicht*=-1;								
					

					_zwischen2_3[i,j] = gewicht;
				}
			}

		}
		#endregion
	}
}
