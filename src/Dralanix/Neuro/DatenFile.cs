using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dralanix.Neuro
{
	public enum DatenFileType { NETZ,MUSTER }
	
	
	public class DatenFile
	{
		internal static void SaveDlg(DatenNetz dn)
		{
			SaveFileDialog dlg = new SaveFileDialog();

			dlg.DefaultExt = ".netz";   //for Save
			dlg.Filter = "Netz (*.netz)|*.netz" + "|All files (*.*)|*.*";

			if(dlg.ShowDialog()==DialogResult.OK)
				Save(dlg.FileName, dn);
		}
		internal static void SaveDlg(DatenMuster dp)
		{
			SaveFileDialog dlg = new SaveFileDialog();

			dlg.DefaultExt = ".muster";   //for Save
			dlg.Filter = "Muster (*.muster)|*.muster" + "|All files (*.*)|*.*";

			if(dlg.ShowDialog()==DialogResult.OK)
				Save(dlg.FileName, dp);
		}
		internal static DatenMuster OpenDlgMuster()
		{
			DatenMuster dp = null;

			OpenFileDialog dlg = new OpenFileDialog();
			
			dlg.DefaultExt = ".muster";
			dlg.Filter = "Muster (*.muster)|*.muster";
			dlg.Filter = dlg.Filter + "|All files (*.*)|*.*";
			if(dlg.ShowDialog()==DialogResult.OK)
			{
				dp = OpenMuster(dlg.FileName);
			}
			return dp;
		}
		internal static DatenNetz OpenDlgNetz()
		{
			DatenNetz dn = null;

			OpenFileDialog dlg = new OpenFileDialog();
			
			dlg.DefaultExt = ".netz";
			dlg.Filter = "Netz (*.netz)|*.netz";
			dlg.Filter = dlg.Filter + "|All files (*.*)|*.*";
			if(dlg.ShowDialog()==DialogResult.OK)
			{
				dn = OpenNetz(dlg.FileName);
			}
			return dn;
		}
		
		private static DatenNetz OpenNetz(string filename)
		{
			return (DatenNetz)Open(filename);
		}

		private static DatenMuster OpenMuster(string filename)
		{
			return (DatenMuster)Open(filename);
		}

		private static void Save(string filename, object tosave)
		{
			Stream stream = null;
			try
			{ 
				IFormatter formatter = new BinaryFormatter();
				stream = new FileStream(filename + "",FileMode.OpenOrCreate, FileAccess.ReadWrite);
				formatter.Serialize(stream, tosave); 
				
			} 
			catch(IOException ex)
			{ 
				Console.Out.WriteLine("Fehler beim Dateispeichern: "+ex); 
			
			}
			finally { if(stream!=null) stream.Close(); }
		}
		private static object Open(string filename)
		{
			object ret=null;
			
			FileStream fs=null;
			try
			{
				IFormatter formatter = new BinaryFormatter();
				FileStream stream = new FileStream(filename,FileMode.Open);
				fs = stream;
				ret = formatter.Deserialize(stream);
			}
			catch (SerializationException ex)
			{
				MessageBox.Show("Datei ist ein Altes Format\r\n"+ex.ToString(),"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Fehler beim Datei lesen\r\n"+ex.ToString(),"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally { if(fs!=null) fs.Close(); }
			return ret;
		}
	}
}
