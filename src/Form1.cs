/*
 * Relays serial traffic in both directions between two COM ports and logs it to a file. Button1
 * toggles the session: it opens the first port, then the second, then creates the log, and any
 * failure closes whichever ports are open and returns. Each DataReceived handler reads what is
 * buffered, forwards it to the other port, and appends it to the log with a tag whenever the
 * sending side changes. It then echoes the text into TextBox1 through BeginInvoke.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SerialPortRepeatAndLog
{
	public partial class Form1
	{
		public Form1()
		{
			// An empty value differs from both tags, so the first chunk from either side is always
			// tagged; opening the ports empties it again, so each new log begins with its tag.
			LastTalker = "";
			InitializeComponent();
			FormClosing += Form1_FormClosing;
		}
		private FileStream FS;
		private StreamWriter SW;
		private string LastTalker;
		// The two ports' DataReceived handlers run on separate threads and share SW and LastTalker.
		private readonly object LogLock = new object();
		/// <summary>
		/// The text is parsed as a decimal and narrowed to Int16 only to see whether it throws, so
		/// "abc" or "40000" shows the label. Opening the ports does not consult this check.
		/// </summary>
		private void C1Num_TextChanged(object sender, System.EventArgs e)
		{
			if (C1Num.Text == "") {
				Label1.Visible = false;
			} else {
				try {
					Label1.Visible = false;
					Convert.ToInt16(Conversions.ToDecimal(C1Num.Text));
				} catch (Exception) {
					Label1.Text = "Error: Numbers Only!";
					Label1.Visible = true;
				}
			}
		}
		private void C2Num_TextChanged(object sender, System.EventArgs e)
		{
			if (C2Num.Text == "") {
				Label2.Visible = false;
			} else {
				try {
					Label2.Visible = false;
					Convert.ToInt16(Conversions.ToDecimal(C2Num.Text));
				} catch (Exception) {
					Label2.Text = "Error: Numbers Only!";
					Label2.Visible = true;
				}
			}
		}
		/// <summary>
		/// The open branch runs only when both ports are closed; if either is open, the click
		/// closes everything instead.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if (!SerialPort1.IsOpen && !SerialPort2.IsOpen) {
				try {
					SerialPort1.Encoding = System.Text.Encoding.Default;
					SerialPort1.PortName = "COM" + C1Num.Text;
					SerialPort1.Open();
				} catch (Exception) {
					Interaction.MsgBox("Error opening GPS COM port", MsgBoxStyle.OkOnly);
					if (SerialPort1.IsOpen) {
						SerialPort1.Close();
					}
					if (SerialPort2.IsOpen) {
						SerialPort2.Close();
					}
					return;
				}

				try {
					SerialPort2.Encoding = System.Text.Encoding.Default;
					SerialPort2.PortName = "COM" + C2Num.Text;
					SerialPort2.Open();
				} catch (Exception) {
					Interaction.MsgBox("Error opening application COM port", MsgBoxStyle.OkOnly);
					if (SerialPort1.IsOpen) {
						SerialPort1.Close();
					}
					if (SerialPort2.IsOpen) {
						SerialPort2.Close();
					}
					return;
				}

				try {
					// FileMode.Create truncates an existing file, so each open starts a fresh log.
					FS = new FileStream(FileName.Text, FileMode.Create);
					SW = new StreamWriter(FS, System.Text.Encoding.Default);
					LastTalker = "";
				} catch (Exception) {
					Interaction.MsgBox("Error opening file", MsgBoxStyle.OkOnly);
					if (SerialPort1.IsOpen) {
						SerialPort1.Close();
					}
					if (SerialPort2.IsOpen) {
						SerialPort2.Close();
					}
					return;
				}
				Button1.Text = "Close Ports";
			} else {
				if (SerialPort1.IsOpen) {
					SerialPort1.Close();
				}
				if (SerialPort2.IsOpen) {
					SerialPort2.Close();
				}
				// Closing the writer also closes the FileStream beneath it.
				SW.Close();
				Button1.Text = "Open Ports";
			}
		}
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window with a port open closes the ports and the log, as "Close Ports" does.
			if (SerialPort1.IsOpen || SerialPort2.IsOpen) {
				Button1_Click(sender, e);
			}
		}
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK) {
				FileName.Text = SaveFileDialog1.FileName;
			}
		}
		/// <summary>
		/// Text is decoded with the Default encoding set at open. For example, GPS chunks "$GP" and
		/// "GGA" followed by APP chunk "X" are logged as "GPS:$GPGGAAPP:X".
		/// </summary>
		private void SerialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			string sTestString;
			try {
				sTestString = SerialPort1.ReadExisting();
				SerialPort2.Write(sTestString);
				lock (LogLock) {
					if (LastTalker != "GPS") {
						SW.Write("GPS:" + sTestString);
						LastTalker = "GPS";
					} else {
						SW.Write(sTestString);
					}
				}
				// The handler runs off the UI thread, so the append is queued on it without
				// waiting. A failure in the read, forward or log step prints "COM ERROR!" instead.
				TextBox1.BeginInvoke(new Action<string>(TextBox1.AppendText), sTestString.Normalize());
			} catch (Exception) {
				TextBox1.BeginInvoke(new Action<string>(TextBox1.AppendText), "COM ERROR!");
			}
		}
		/// <summary>
		/// Mirrors the GPS handler with the ports swapped and the tag "APP".
		/// </summary>
		private void SerialPort2_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			string sTestString;
			try {
				sTestString = SerialPort2.ReadExisting();
				SerialPort1.Write(sTestString);
				lock (LogLock) {
					if (LastTalker != "APP") {
						SW.Write("APP:" + sTestString);
						LastTalker = "APP";
					} else {
						SW.Write(sTestString);
					}
				}
				TextBox1.BeginInvoke(new Action<string>(TextBox1.AppendText), sTestString.Normalize());
			} catch (Exception) {
				TextBox1.BeginInvoke(new Action<string>(TextBox1.AppendText), "COM ERROR!");
			}
		}
	}
}
