using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;
using System.Drawing.Design;
using System.Diagnostics;

namespace WindowsApplication1
{
	/// <summary>
	/// A Designer used at design time of the viewer control.
	/// Its job is to ensure properties will not be accessible
	/// when the control is in the container
	/// </summary>
	public class NeuroViewDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		static readonly string[] unneededProperties = new string[] {"CausesValidation",
																	   "ImeMode",
																	   "AccessibleDescription",
																	   "AccessibleName",
																	   "AccessibleRole",
																	   "AllowDrop",
																	   "Locked",
																	   "AutoScroll",
																	   "AutoScrollMargin",
																	   "AutoScrollMinSize",
																	   "BorderStyle",
																	   "DockPadding",
																	   "ContextMenu",				   
																	   "Padding",
																	   "RightToLeft",
																	   "Tag",
																   };
		
		/// <summary>
		/// Runs before the property grid lists the control's properties at design time. Base goes
		/// first so its entries exist when they are removed.
		/// </summary>
		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);

			 foreach (string propertyName in unneededProperties) {
				 Debug.WriteLine("Hidding Property {0}", propertyName);
				 // IDictionary.Remove does nothing for a name that isn't present, so the list may
				 // name properties the control lacks.
				 properties.Remove(propertyName);
			 }
		}
	}
}
