using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SerialPortRepeatAndLog.Tests
{
	// Each test works in a new empty folder, where Mono looks for the ports COM<n>.
	public class Form1Tests : IDisposable
	{
		private readonly string Folder = Path.Combine(Path.GetTempPath(), "Form1Tests-" + Guid.NewGuid().ToString("N"));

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
		public void OpenPortsWithoutGpsDeviceShowsItsError()
		{
			Form1 form = ShowForm();
			Assert.Equal("Error opening GPS COM port", MessageShownBy(form, form.Button1.PerformClick));
			Assert.Equal("Open Ports", form.Button1.Text);
		}

		private static Form1 ShowForm()
		{
			Form1 form = new Form1();
			form.Show();
			return form;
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
