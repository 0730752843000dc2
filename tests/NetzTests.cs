using System;
using Dralanix.Neuro;
using Xunit;

namespace Tests
{
	public class NetzTests
	{
		internal static DatenMuster Muster(int code, params int[] gesetzt)
		{
			DatenMuster dm = new DatenMuster(QStyle.q4x4);
			foreach(int i in gesetzt)
				dm[i] = 1;
			dm.OutputD = code;
			return dm;
		}

		[Fact]
		public void Berechne_LerntVierMuster_UndKlassifiziereGibtJedemSeinenCode()
		{
			DatenMuster[] muster = { Muster(65, 0, 1, 2, 3), Muster(66, 0, 4, 8, 12), Muster(67, 0, 5, 10, 15), Muster(88, 3, 6, 9, 12) };
			DatenNetz dn = new DatenNetz();
			foreach(DatenMuster dm in muster)
				dn.MusterItems.Add(dm);
			DatenNetzBerechnen dnb = new DatenNetzBerechnen(dn);

			// a run may end in a local minimum of its random start weights; a user starts anew
			for(int versuch = 0; versuch < 3; versuch++)
			{
				dn.INIT_Zwischen();
				dnb.Berechne();
				if(dnb.QFehler < 0.04)
					break;
			}

			Assert.InRange(dnb.QFehler, 0, 0.04);
			foreach(DatenMuster dm in muster)
				Assert.Equal(dm.OutputD, dnb.Klassifiziere(dm));
		}

		[Fact]
		public void Abort_AusStep_BeendetBerechneNachDerErstenRunde_DieDieGewichteDerGesetztenPixelLernt()
		{
			DatenNetz dn = new DatenNetz();
			dn.MusterItems.Add(Muster(65, 0, 1, 2, 3));
			dn.MusterItems.Add(Muster(66, 0, 4, 8, 12));
			DatenNetzBerechnen dnb = new DatenNetzBerechnen(dn);
			int steps = 0;
			dnb.Step += delegate { steps++; dnb.Abort(); };
			double[,] vorher = (double[,])dn.Gewichte1_2.Clone();

			dnb.Berechne();

			Assert.Equal(1, steps);
			Assert.True(dnb.QFehler > 0.04);
			// input -> hidden learns from the pixels that are set: 1 is, 5 is in neither pattern
			Assert.NotEqual(vorher[1, 0], dn.Gewichte1_2[1, 0]);
			Assert.Equal(vorher[5, 0], dn.Gewichte1_2[5, 0]);

			// each pass, classifying or learning, starts from the bias alone, once a node: with no weights every node gives NET(bias)
			dn.Gewichte1_2 = new double[16, 16];
			dn.Gewichte2_3 = new double[16, 8];
			double[] erwartet = { dnb.NET(dn.BIAS_H[3]), dnb.NET(dn.BIAS_O[7]) };
			dnb.Klassifiziere(dn.MusterItems[0]);
			Assert.Equal(erwartet, new[] { dn.Hidden[3], dn.Output[7] });
			dn.MusterItems.RemoveAt(1);
			dnb.Berechne();
			Assert.Equal(erwartet, new[] { dn.Hidden[3], dn.Output[7] });
		}
	}
}
