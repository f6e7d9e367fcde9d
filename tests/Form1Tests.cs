using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SerialPortRepeatAndLog.Stubs;
using Xunit;

namespace SerialPortRepeatAndLog.Tests
{
	// Each test works in a new empty folder, where Mono looks for the ports COM<n>; the virtual
	// cables and the serial driver's signal are the stand-ins in stubs/.
	public class Form1Tests : IDisposable
	{
		private readonly string Folder = Path.Combine(Path.GetTempPath(), "Form1Tests-" + Guid.NewGuid().ToString("N"));
		private readonly List<Process> Cables = new List<Process>();
		private System.Windows.Forms.Timer Driver;

		public Form1Tests()
		{
			Directory.CreateDirectory(Folder);
			Directory.SetCurrentDirectory(Folder);
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) {
				form.Close();
			}
			foreach (Process cable in Cables) {
				cable.Kill();
				cable.WaitForExit();
			}
			if (Driver != null) {
				Driver.Dispose();
			}
			Directory.SetCurrentDirectory(Path.GetTempPath());
			Directory.Delete(Folder, true);
		}

		[Fact]
		public void StartOpensTheWindowWithItsDefaults()
		{
			string[] shown = null;
			Answer(null, () => typeof(Form1).Assembly.EntryPoint.Invoke(null, null), window => {
				Form1 form = (Form1)window;
				shown = new[] { form.Text, form.FileName.Text, form.C1Num.Text, form.C2Num.Text, form.Button1.Text };
				form.Close();
			});
			Assert.Equal(new[] { "Port replicator and logger", "C:\\GPS.LOG", "40", "41", "Open Ports" }, shown);
		}

		[Fact]
		public void PortNumberCheckShowsTheErrorUnderThatBoxOnly()
		{
			Form1 form = ShowForm();
			foreach (var (box, label, other) in new[] { (form.C1Num, form.Label1, form.Label2), (form.C2Num, form.Label2, form.Label1) }) {
				foreach (string text in new[] { "4O", "32768" }) {
					box.Text = text;
					Assert.True(label.Visible, text);
					Assert.Equal("Error: Numbers Only!", label.Text);
					Assert.False(other.Visible, text);
				}
				box.Text = "41";
				Assert.False(label.Visible);
				box.Text = "4O";
				box.Text = "";
				Assert.False(label.Visible);
			}
		}

		[Fact]
		public void ChooseLogFilePutsTheChosenPathInTheBox()
		{
			Form1 form = ShowForm();
			string chosen = Path.Combine(Folder, "chosen.log");
			Answer(form, form.Button2.PerformClick, dialog => {
				((ComboBox)Field(form.SaveFileDialog1, typeof(FileDialog), "fileNameComboBox")).Text = chosen;
				((Button)Field(form.SaveFileDialog1, typeof(FileDialog), "openSaveButton")).PerformClick();
			});
			Assert.Equal(chosen, form.FileName.Text);
		}

		[Fact]
		public void OpenPortsFailureShowsItsErrorAndClosesWhatItOpened()
		{
			Form1 form = ShowForm();
			Assert.Equal("Error opening GPS COM port", MessageShownBy(form, form.Button1.PerformClick));
			Assert.Equal("Open Ports", form.Button1.Text);
			using (SerialPort gps = Device(40)) {
				Assert.Equal("Error opening application COM port", MessageShownBy(form, form.Button1.PerformClick));
				Assert.False(form.SerialPort1.IsOpen);
				Assert.Equal("Open Ports", form.Button1.Text);
				using (SerialPort app = Device(41)) {
					form.FileName.Text = Path.Combine("missing", "gps.log");
					Assert.Equal("Error opening file", MessageShownBy(form, form.Button1.PerformClick));
					Assert.False(form.SerialPort1.IsOpen || form.SerialPort2.IsOpen);
					Assert.Equal("Open Ports", form.Button1.Text);
				}
			}
		}

		[Fact]
		public void OpenPortsRepeatsAndLogsBothWaysUntilClosed()
		{
			Form1 form = ShowForm();
			using (SerialPort gps = Device(40), app = Device(41)) {
				form.Button1.PerformClick();
				Assert.Equal("Close Ports", form.Button1.Text);
				Talk(form, gps, app, "$GPGGA,1\r\n");
				// The serial driver raises DataReceived on a thread of its own, where the window may
				// not be touched.
				Control.CheckForIllegalCrossThreadCalls = true;
				Talk(form, gps, app, "$GPGGA,2\r\n", OnDriverThread(form, form.SerialPort1, "SerialPort1_DataReceived"));
				Talk(form, app, gps, "$PSRF,3\r\n", OnDriverThread(form, form.SerialPort2, "SerialPort2_DataReceived"));
				Talk(form, gps, app, "$GPGGA,4\r\n");
				form.Button1.PerformClick();
				Assert.Equal("Open Ports", form.Button1.Text);
				Assert.Equal("GPS:$GPGGA,1\r\n$GPGGA,2\r\nAPP:$PSRF,3\r\nGPS:$GPGGA,4\r\n", File.ReadAllText("gps.log"));
				// Reopened after the GPS spoke last, the emptied log still begins with its tag; closing
				// the window with the ports open closes the log too.
				form.Button1.PerformClick();
				Talk(form, gps, app, "$GPGGA,5\r\n");
				form.Close();
			}
			Assert.Equal("GPS:$GPGGA,5\r\n", File.ReadAllText("gps.log"));
		}

		[Fact]
		public void FailedWriteShowsComError()
		{
			Form1 form = ShowForm();
			using (SerialPort gps = Device(40), app = Device(41)) {
				form.Button1.PerformClick();
				form.SerialPort2.Close();
				gps.Write("$GPGGA,1\r\n");
				WaitFor(() => form.TextBox1.Text != "");
				Assert.Equal("COM ERROR!", form.TextBox1.Text);
			}
		}

		private Form1 ShowForm()
		{
			Driver = DataReceivedHost.Start();
			Form1 form = new Form1();
			form.FileName.Text = "gps.log";
			form.Show();
			return form;
		}

		// Lays a virtual null-modem cable to COM<n>, and opens the device's end of it.
		private SerialPort Device(int number)
		{
			string cable = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "null-modem.sh");
			ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + cable + "\" " + number);
			start.UseShellExecute = false;
			Cables.Add(Process.Start(start));
			WaitFor(() => File.Exists("COM" + number + "-device"));
			SerialPort device = new SerialPort("COM" + number + "-device", 38400);
			device.Open();
			return device;
		}

		// Writes bytes at one device's end; they must come out at the other's and in the window.
		private static void Talk(Form1 form, SerialPort from, SerialPort to, string bytes, Action raise = null)
		{
			string shown = form.TextBox1.Text + bytes;
			string received = "";
			from.Write(bytes);
			raise?.Invoke();
			// Mono's ReadExisting blocks while nothing waits.
			WaitFor(() => (received += to.BytesToRead > 0 ? to.ReadExisting() : "") == bytes && form.TextBox1.Text == shown);
			Assert.Equal(bytes, received);
			Assert.Equal(shown, form.TextBox1.Text);
		}

		// Runs the handler on a thread of its own once bytes wait at the port; meanwhile nothing pumps
		// messages, so the stand-in's timer does not raise it first.
		private static Action OnDriverThread(Form1 form, SerialPort port, string handler)
		{
			return () => {
				Exception thrown = null;
				Thread driver = new Thread(() => {
					try {
						SpinWait.SpinUntil(() => port.BytesToRead > 0, 10000);
						typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { port, null });
					} catch (Exception ex) {
						thrown = ex;
					}
				});
				driver.Start();
				driver.Join();
				Assert.Null(thrown);
			};
		}

		private static void WaitFor(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(10);
			while (!done() && DateTime.Now < until) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// Runs open and answers the first other window that it shows from a WinForms timer, as a
		// person would: a modal window holds open until it is answered.
		private static void Answer(Form over, Action open, Action<Form> answer)
		{
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
				timer.Interval = 50;
				timer.Tick += (sender, e) => {
					Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != over && f.Visible);
					if (window != null) {
						timer.Stop();
						answer(window);
					}
				};
				timer.Start();
				open();
			}
		}

		// The text of the message box that click shows, closed as a person would, or null.
		private static string MessageShownBy(Form form, Action click)
		{
			string message = null;
			Answer(form, click, box => {
				message = (string)Field(box, box.GetType(), "msgbox_text");
				box.Close();
			});
			return message;
		}

		private static object Field(object owner, Type type, string name)
		{
			return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}
	}
}
