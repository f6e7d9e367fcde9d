using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SerialPortRepeatAndLog
{
	[DesignerGenerated()]
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		[AccessedThroughProperty("SerialPort1")]
		private System.IO.Ports.SerialPort withEventsField_SerialPort1;
		[AccessedThroughProperty("SerialPort2")]
		private System.IO.Ports.SerialPort withEventsField_SerialPort2;
		[AccessedThroughProperty("GroupBox1")]
		private System.Windows.Forms.GroupBox _GroupBox1;
		[AccessedThroughProperty("C1Num")]
		private System.Windows.Forms.TextBox _C1Num;
		[AccessedThroughProperty("GroupBox2")]
		private System.Windows.Forms.GroupBox _GroupBox2;
		[AccessedThroughProperty("C2Num")]
		private System.Windows.Forms.TextBox _C2Num;
		[AccessedThroughProperty("Label1")]
		private System.Windows.Forms.Label _Label1;
		[AccessedThroughProperty("Label2")]
		private System.Windows.Forms.Label _Label2;
		[AccessedThroughProperty("Button1")]
		private System.Windows.Forms.Button _Button1;
		[AccessedThroughProperty("GroupBox3")]
		private System.Windows.Forms.GroupBox _GroupBox3;
		[AccessedThroughProperty("Button2")]
		private System.Windows.Forms.Button _Button2;
		[AccessedThroughProperty("FileName")]
		private System.Windows.Forms.TextBox _FileName;
		[AccessedThroughProperty("SaveFileDialog1")]
		private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;
		[AccessedThroughProperty("TextBox1")]
		private System.Windows.Forms.TextBox _TextBox1;
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.SerialPort2 = new System.IO.Ports.SerialPort(this.components);
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.C1Num = new System.Windows.Forms.TextBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.C2Num = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Button2 = new System.Windows.Forms.Button();
			this.FileName = new System.Windows.Forms.TextBox();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// SerialPort1
			// 
			this.SerialPort1.BaudRate = 38400;
			// 
			// SerialPort2
			// 
			this.SerialPort2.BaudRate = 38400;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.C1Num);
			this.GroupBox1.Location = new System.Drawing.Point(9, 66);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(154, 51);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "GPS Port";
			// 
			// C1Num
			// 
			this.C1Num.Location = new System.Drawing.Point(6, 19);
			this.C1Num.Name = "C1Num";
			this.C1Num.Size = new System.Drawing.Size(142, 20);
			this.C1Num.TabIndex = 0;
			this.C1Num.Text = "40";
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.C2Num);
			this.GroupBox2.Location = new System.Drawing.Point(169, 66);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(154, 51);
			this.GroupBox2.TabIndex = 1;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Application Port";
			// 
			// C2Num
			// 
			this.C2Num.Location = new System.Drawing.Point(6, 19);
			this.C2Num.Name = "C2Num";
			this.C2Num.Size = new System.Drawing.Size(142, 20);
			this.C2Num.TabIndex = 0;
			this.C2Num.Text = "41";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.ForeColor = System.Drawing.Color.Red;
			this.Label1.Location = new System.Drawing.Point(12, 120);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(124, 13);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "Error: Numbers Only!";
			this.Label1.Visible = false;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label2.ForeColor = System.Drawing.Color.Red;
			this.Label2.Location = new System.Drawing.Point(172, 120);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(124, 13);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "Error: Numbers Only!";
			this.Label2.Visible = false;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(337, 71);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(94, 47);
			this.Button1.TabIndex = 4;
			this.Button1.Text = "Open Ports";
			this.Button1.UseVisualStyleBackColor = true;
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.Button2);
			this.GroupBox3.Controls.Add(this.FileName);
			this.GroupBox3.Location = new System.Drawing.Point(9, 9);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(314, 51);
			this.GroupBox3.TabIndex = 5;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Log file";
			// 
			// Button2
			// 
			this.Button2.Location = new System.Drawing.Point(277, 20);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(30, 19);
			this.Button2.TabIndex = 2;
			this.Button2.Text = "...";
			this.Button2.UseVisualStyleBackColor = true;
			// 
			// FileName
			// 
			this.FileName.Location = new System.Drawing.Point(6, 19);
			this.FileName.Name = "FileName";
			this.FileName.Size = new System.Drawing.Size(265, 20);
			this.FileName.TabIndex = 1;
			this.FileName.Text = "C:\\GPS.LOG";
			// 
			// TextBox1
			// 
			this.TextBox1.Location = new System.Drawing.Point(9, 136);
			this.TextBox1.Multiline = true;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBox1.Size = new System.Drawing.Size(422, 118);
			this.TextBox1.TabIndex = 6;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(442, 266);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Form1";
			this.Text = "Port replicator and logger";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual System.IO.Ports.SerialPort SerialPort1 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return withEventsField_SerialPort1; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set {
				if (withEventsField_SerialPort1 != null) {
					withEventsField_SerialPort1.DataReceived -= SerialPort1_DataReceived;
				}
				withEventsField_SerialPort1 = value;
				if (withEventsField_SerialPort1 != null) {
					withEventsField_SerialPort1.DataReceived += SerialPort1_DataReceived;
				}
			}
		}
		internal virtual System.IO.Ports.SerialPort SerialPort2 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return withEventsField_SerialPort2; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set {
				if (withEventsField_SerialPort2 != null) {
					withEventsField_SerialPort2.DataReceived -= SerialPort2_DataReceived;
				}
				withEventsField_SerialPort2 = value;
				if (withEventsField_SerialPort2 != null) {
					withEventsField_SerialPort2.DataReceived += SerialPort2_DataReceived;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox1 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _GroupBox1; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _GroupBox1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox C1Num {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _C1Num; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set {
				if (_C1Num != null) {
					_C1Num.TextChanged -= C1Num_TextChanged;
				}
				_C1Num = value;
				if (_C1Num != null) {
					_C1Num.TextChanged += C1Num_TextChanged;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox2 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _GroupBox2; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _GroupBox2 = value; }
		}
		internal virtual System.Windows.Forms.TextBox C2Num {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _C2Num; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set {
				if (_C2Num != null) {
					_C2Num.TextChanged -= C2Num_TextChanged;
				}
				_C2Num = value;
				if (_C2Num != null) {
					_C2Num.TextChanged += C2Num_TextChanged;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label1 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _Label1 = value; }
		}
		internal virtual System.Windows.Forms.Label Label2 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _Label2 = value; }
		}
		internal virtual System.Windows.Forms.Button Button1 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _Button1; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set {
				if (_Button1 != null) {
					_Button1.Click -= Button1_Click;
				}
				_Button1 = value;
				if (_Button1 != null) {
					_Button1.Click += Button1_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox3 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _GroupBox3; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _GroupBox3 = value; }
		}
		internal virtual System.Windows.Forms.Button Button2 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _Button2; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set {
				if (_Button2 != null) {
					_Button2.Click -= Button2_Click;
				}
				_Button2 = value;
				if (_Button2 != null) {
					_Button2.Click += Button2_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.TextBox FileName {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _FileName; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _FileName = value; }
		}
		internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _SaveFileDialog1; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _SaveFileDialog1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox TextBox1 {
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			get { return _TextBox1; }
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			set { _TextBox1 = value; }
		}
	}
}
