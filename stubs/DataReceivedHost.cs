// Stand-in for the serial driver's data-received signal, which Mono never raises on Linux.
// A WinForms timer on the UI thread raises SerialPort.DataReceived on each open SerialPort field
// of the open forms while bytes wait to be read. The host starts it, then runs the program's own
// Main; tests start it beside the form they show.
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SerialPortRepeatAndLog.Stubs
{
	public static class DataReceivedHost
	{
		private static readonly MethodInfo OnDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
		private static readonly object[] CharsReceived = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null) };

		[STAThread]
		static void Main()
		{
			Start();
			typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
		}

		public static Timer Start()
		{
			Timer timer = new Timer();
			timer.Interval = 20;
			timer.Tick += (sender, e) => RaiseDataReceived();
			timer.Start();
			return timer;
		}

		private static void RaiseDataReceived()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) {
				foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)) {
					SerialPort port = field.GetValue(form) as SerialPort;
					if (port != null && port.IsOpen && port.BytesToRead > 0) {
						OnDataReceived.Invoke(port, CharsReceived);
					}
				}
			}
		}
	}
}
