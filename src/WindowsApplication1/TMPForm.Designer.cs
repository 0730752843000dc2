using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Dralanix.Neuro;
using System.Drawing.Imaging;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for TMPForm.
	/// </summary>
	public class TMPForm : System.Windows.Forms.Form
	{
		private NeuroViewer neuroViewer1;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public TMPForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		private void TMPForm_Load(object sender, EventArgs e)
		{
			propertyGrid1.SelectedObject = neuroViewer1;
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TMPForm));
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.neuroViewer1 = new Dralanix.Neuro.NeuroViewer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.neuroViewer1)).BeginInit();
			this.SuspendLayout();
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Location = new System.Drawing.Point(452, 13);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(220, 389);
			this.propertyGrid1.TabIndex = 1;
			// 
			// neuroViewer1
			// 
			this.neuroViewer1.Location = new System.Drawing.Point(12, 12);
			this.neuroViewer1.Name = "neuroViewer1";
			this.neuroViewer1.Size = new System.Drawing.Size(300, 300);
			this.neuroViewer1.TabIndex = 0;
			this.neuroViewer1.TabStop = false;
			// 
			// TMPForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 414);
			this.Controls.Add(this.propertyGrid1);
			this.Controls.Add(this.neuroViewer1);
			this.Name = "TMPForm";
			this.Text = "TMPForm";
			this.Load += new System.EventHandler(this.TMPForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.neuroViewer1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
