using Dralanix.Neuro;
using System;
using System.Collections;
using System.Windows.Forms;

namespace Dralanix.Neuro
{
	/// <summary>
	/// Trains and evaluates the Net
	/// </summary>
	public class DatenNetzBerechnen
	{
		public event EventHandler Step;
		public event EventHandler Progress;

		#region variables
		bool IsToAbort;
		ArrayList _D = new ArrayList(); //Erwartete Ausgabe
		ArrayList _Y = new ArrayList(); //Reale Ausgabe
												
		DatenNetz _dn = null;			//Net
		
		double QSUM = 0;				//Quadratisch Fehler
		#endregion
			
		public DatenNetzBerechnen(DatenNetz dn)
		{
			_dn = dn;
		}
		/// <summary>
		/// Abbrechen
		/// </summary>
		public void Abort()
		{
			IsToAbort = true;
		}
		/// <summary>
		/// Runs at most 1000 epochs over all patterns. It stops once the summed squared error is
		/// below 0.04 or Abort was called.
		/// </summary>
		public void Berechne()
		{
			IsToAbort = false;
			//Lernen
			for(int i=0;i<1000;i++)
			{
				QSUM = 0;
				//reize Den Ganzen Spaß durch
				for(int j=0;j<_dn.MusterItems.Count;j++)
				{
					// DoEvents keeps the UI responsive so an Abort click can land. The flag is
					// only checked at the end of an epoch.
					Application.DoEvents();
					DatenMuster dm = _dn.MusterItems[j];
					
					Rechne_Forward(dm);
					Application.DoEvents();
					Backprop(dm);
					Application.DoEvents();
					// Output still holds this pattern's forward pass, because Backprop changes
					// weights but not Output.
					QSUM += QFeheler(IntToDoubleArr(dm.OutputD),_dn.Output);
				}
				//Invoke Event
				OnStep();
				
				// The sender becomes an int percent, for example i = 250 gives 25.
				OnProgress((double)i/1000);
				
				if(QSUM < 0.04 || IsToAbort)
					break;

				// Weights are rounded to 3 decimals, for example 0.45678 becomes 0.457. Updates
				// below 0.0005 can vanish.
				Round();
			}
		}
		/// <summary>
		/// Rundet auf gegebene stelle des Knoten
		/// </summary>
		private void Round()
		{
			int stellen = 3;
			
			for(int i=0;i<_dn.HiddenSize;i++)
				for(int j=0;j<_dn.InputSize;j++)
					_dn.Gewichte1_2[j,i] = Math.Round(_dn.Gewichte1_2[j,i],stellen);

			for(int j=0;j<_dn.OutputSize;j++)
				for(int i=0;i<_dn.HiddenSize;i++)
					_dn.Gewichte2_3[i,j] = Math.Round(_dn.Gewichte2_3[i,j],stellen);
		}

		private void OnProgress(double p)
		{
			if(Progress!=null) Progress(((int)(p*100)),EventArgs.Empty);
		}
		public double NET(double toEXP)
		{
			// Logistic sigmoid with a result in (0, 1), for example NET(0) = 0.5.
			return 1 / (1 + Math.Exp(-toEXP));
		}
		private void Rechne_Forward(DatenMuster dm)
		{
			//Muster -> Input
			for(int j=0;j<_dn.InputSize;j++)
				_dn.Input[j] = dm[j];

			//Input -> Hidden
			for(int i=0;i<_dn.HiddenSize;i++)
			{
				_dn.Hidden[i] = _dn.BIAS_H[i];
				for(int j=0;j<_dn.InputSize;j++)
				{
					_dn.Hidden[i] += _dn.Gewichte1_2[j,i] * dm[j];
				}
				_dn.Hidden[i] = NET(_dn.Hidden[i]);
			}
			
			//Hdiden -> Output
			for(int j=0;j<_dn.OutputSize;j++)
			{
				_dn.Output[j] = _dn.BIAS_O[j];
				for(int i=0;i<_dn.HiddenSize;i++)
				{
					_dn.Output[j] += _dn.Gewichte2_3[i,j] * _dn.Hidden[i];
				}
				_dn.Output[j] = NET(_dn.Output[j]);
			}
		}
		private void Backprop(DatenMuster dm)
		{
			//schritt 1 : berechnung der Deltas
			double[] outmap = IntToDoubleArr(dm.OutputD);
			double[] deltaO = new double[_dn.OutputSize];
			double[] deltaH = new double[_dn.HiddenSize];
		
			//deltas(hiddne_to_output)
			for(int i=0;i<_dn.OutputSize;i++)
				deltaO[i] = (outmap[i]-_dn.Output[i]) * _dn.Output[i] *(1-_dn.Output[i]);
			
			//Gewights Berichtigen
			//Weight ausgehend vom Hidden Layer
			for(int i=0;i<_dn.OutputSize;i++)
			{
				for(int j=0;j<_dn.HiddenSize;j++)
				{
					// These weights are updated before deltaH is computed below, so deltaH uses
					// the new weights. Reordering the steps changes the results.
					_dn.Gewichte2_3[j,i] = _dn.Gewichte2_3[j,i] + _dn.Hidden[j] * deltaO[i];
				}
				
				// Bias Knoten Updaten
				_dn.BIAS_O[i] = _dn.BIAS_O[i] + deltaO[i] * _dn.BIAS_O[i];
			}
			
			//deltas(input_to_hiddne)
			for(int i=0;i<_dn.HiddenSize;i++)
			{
				double Summe=0;
				for(int j=0;j<deltaO.Length;j++)
				{
					Summe+= deltaO[j] * _dn.Gewichte2_3[i,j];
				}
				deltaH[i] = Summe * _dn.Hidden[i] * (1-_dn.Hidden[i]);
			}
			for(int i=0;i<_dn.HiddenSize;i++)
			{
				for(int j=0;j<_dn.InputSize;j++)
				{
					_dn.Gewichte1_2[j,i] = _dn.Gewichte1_2[j,i] + deltaH[i] * _dn.Input[j];
				}
				//Bias
				_dn.BIAS_H[i] = _dn.BIAS_H[i] + deltaH[i] * _dn.BIAS_H[i];
			}
		}
		/// <summary>
		/// eine Liste von DOUBLE in INT umwandeln - mit Schwellwert 0.8
		/// </summary>
		/// <param name="arg"></param>
		private int DoubleArrToInt(double[] arg)
		{
			int ret = 0;
			int erg = 0;

			// arg[i] becomes bit i. Scanning from the top shifts once too often, and the final
			// shift undoes it. For example [1,0,1] with values above 0.8 gives 5.
			for (int i = arg.Length - 1; i >= 0;i--) 
			{
				double t = arg[i];
				//Die Schwellwert des Neurones ist 0.8
				if (t > 0.8)
					ret = 1;
				else
					ret = 0;

				erg = erg | ret;
				erg = erg << 1;
			}

			erg = erg >> 1;

			return erg;
		}
		/// <summary>
		/// Konvertiert eine Integer Zahl in die Zahlenreihe in Binär
		/// </summary>
		private double[] IntToDoubleArr(int arg)
		{
			// The result is always 8 long. Backprop reads outmap up to OutputSize and QFeheler
			// reads Output up to 8, so OutputSize must be 8.
			double[] ret = new double[8];
			
			///Shift Bits nach rechts	
			for(int i=0;i<8;i++)
				ret[i] = (arg & 1<<i)>>i;

			return ret;
		}
		/// <summary>
		/// Ein Teststück
		/// </summary>
		public void TEST()
		{
			int PIXEL = 123;
			double[] toBIN = IntToDoubleArr(PIXEL);
			
			int test = DoubleArrToInt(toBIN);
			
			//ist richtige Wert ??
			if(test == PIXEL) PIXEL++;
			
			//siekieren
			double[] ys = IntToDoubleArr(255);
			double[] ds = IntToDoubleArr( 0 );
			
			double Q = QFeheler(ys,ds);
			Q += 0.1;
		}
		/// <summary>
		/// Fehler Bestimmung
		/// </summary>
		private double QFeheler(double[] Ys, double[] Ds)
		{
			double ret=0;
			
			// Ds must be at least as long as Ys. For example 255 against 0 gives 8.
			for(int i=0;i<Ys.Length;i++)
				ret += Math.Pow((Ys[i] - Ds[i]),2);
		
			return ret;
		}
		/// <summary>
		/// Teert die Event des DatenNetz
		/// </summary>
		private void OnStep()
		{
			if(Step!=null) Step(this,EventArgs.Empty);
		}
		/// <summary>
		/// Gibt Wert des QFehlers wider
		/// </summary>
		public double QFehler
		{
			get
			{
				return QSUM;
			}
		}
		/// <summary>
		/// Same pass as Rechne_Forward, but it reads the pattern directly and leaves Input
		/// unchanged. Hidden and Output are overwritten.
		/// </summary>
		internal int Klassifiziere(DatenMuster dm)
		{
			//Input -> Hidden
			for (int i = 0; i < _dn.HiddenSize; i++)
			{
				_dn.Hidden[i] = _dn.BIAS_H[i];
				for (int j = 0; j < _dn.InputSize; j++)
				{
					_dn.Hidden[i] += _dn.Gewichte1_2[j, i] * dm[j];
				}
				_dn.Hidden[i] = NET(_dn.Hidden[i]);
			}

			//Hdiden -> Output
			for (int j = 0; j < _dn.OutputSize; j++)
			{
				_dn.Output[j] = _dn.BIAS_O[j];
				for (int i = 0; i < _dn.HiddenSize; i++)
				{
					_dn.Output[j] += _dn.Gewichte2_3[i, j] * _dn.Hidden[i];
				}
				_dn.Output[j] = NET(_dn.Output[j]);
			}

			return DoubleArrToInt(_dn.Output);
		}
	}
}
