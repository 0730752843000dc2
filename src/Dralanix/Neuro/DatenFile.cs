/*
 * Saves and loads nets and pattern sets as binary-serialized files, chosen through Windows Forms
 * file dialogs. Each dialog method sets the filter for its extension and then calls Save, OpenNetz
 * or OpenMuster; if the user cancels, nothing is written and the open methods return null. Loading
 * goes through Open, whose binder resolves only a fixed list of type names, and then Pruefe checks
 * the root object's type. Read, write and type errors are shown in a message box instead of being
 * thrown, so callers see only null or no effect.
 */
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

			// Save runs only when the user confirms; cancelling writes no file.
			if(dlg.ShowDialog()==DialogResult.OK)
				Save(dlg.FileName, dn);
			dlg.Dispose();
		}
		internal static void SaveDlg(DatenMuster dp)
		{
			SaveFileDialog dlg = new SaveFileDialog();

			dlg.DefaultExt = ".muster";   //for Save
			dlg.Filter = "Muster (*.muster)|*.muster" + "|All files (*.*)|*.*";

			if(dlg.ShowDialog()==DialogResult.OK)
				Save(dlg.FileName, dp);
			dlg.Dispose();
		}
		internal static DatenMuster OpenDlgMuster()
		{
			DatenMuster dp = null;

			OpenFileDialog dlg = new OpenFileDialog();
			
			dlg.DefaultExt = ".muster";
			dlg.Filter = "Muster (*.muster)|*.muster";
			// The appended "All files" entry lets any file be picked; its content is still checked
			// after reading.
			dlg.Filter = dlg.Filter + "|All files (*.*)|*.*";
			if(dlg.ShowDialog()==DialogResult.OK)
			{
				dp = OpenMuster(dlg.FileName);
			}
			dlg.Dispose();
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
			dlg.Dispose();
			return dn;
		}
		
		private static DatenNetz OpenNetz(string filename)
		{
			// Open returns null after it has already reported a failure, and Pruefe passes that
			// null through, so no second message appears.
			return (DatenNetz)Pruefe(Open(filename), typeof(DatenNetz));
		}

		private static DatenMuster OpenMuster(string filename)
		{
			return (DatenMuster)Pruefe(Open(filename), typeof(DatenMuster));
		}
		/// <summary>
		/// Gibt das Geöffnete zurück, wenn es vom erwarteten Typ ist, sonst zeigt es den Fehler und gibt null
		/// </summary>
		private static object Pruefe(object geoeffnet, Type erwartet)
		{
			// Null counts as accepted because Open has already shown its own error.
			// IsInstanceOfType also accepts subclasses of the expected type.
			if(geoeffnet==null || erwartet.IsInstanceOfType(geoeffnet))
				return geoeffnet;
			MessageBox.Show("Datei ist kein "+erwartet.Name,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			return null;
		}

		private static void Save(string filename, object tosave)
		{
			Stream stream = null;
			try
			{ 
				IFormatter formatter = new BinaryFormatter();
				// FileMode.Create overwrites an existing file here, before serialization starts.
				stream = new FileStream(filename,FileMode.Create, FileAccess.ReadWrite);
				formatter.Serialize(stream, tosave); 
				
			} 
			catch(Exception ex)
			{ 
				MessageBox.Show("Fehler beim Dateispeichern\r\n"+ex.ToString(),"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			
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
				// The binder is set before Deserialize so that every type name in the stream is
				// resolved through DatenBinder.
				formatter.Binder = new DatenBinder();
				fs = new FileStream(filename,FileMode.Open,FileAccess.Read);
				ret = formatter.Deserialize(fs);
			}
			catch (SerializationException ex)
			{
				// This catch also receives the exception DatenBinder throws for a type outside its
				// list, so such files show this message as well.
				MessageBox.Show("Datei ist ein Altes Format\r\n"+ex.ToString(),"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Fehler beim Datei lesen\r\n"+ex.ToString(),"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally { if(fs!=null) fs.Close(); }
			return ret;
		}
		/// <summary>
		/// Lässt beim Lesen nur die Typen eines Netzes oder Musters zu
		/// </summary>
		private class DatenBinder : SerializationBinder
		{
			/// <summary>
			/// Matching compares only full type names; BindToType never reads assemblyName, so the
			/// assembly recorded in the file does not affect binding.
			/// </summary>
			static Type[] _erlaubt = { typeof(DatenNetz), typeof(DatenMusterCollection), typeof(DatenMuster), typeof(QStyle), typeof(System.Collections.ArrayList) };

			public override Type BindToType(string assemblyName, string typeName)
			{
				foreach(Type t in _erlaubt)
					if(t.FullName == typeName)
						return t;
				// Throwing here aborts the whole Deserialize call, and Open catches the exception.
				throw new SerializationException("Typ ist nicht erlaubt: "+typeName);
			}
		}
	}
}
