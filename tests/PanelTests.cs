/*
 * Tests the touch-screen panel through the example loader, with each test opening and installing
 * it the way Program does. Output sends both console streams into one buffer, so checks can count
 * what the device stub and the exception help print. ClickOnWinCE swaps the OS version the runtime
 * reports for one click, and puts the old value back afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Taf.Base;
using DRAVEVIO.Robotics.Tps.ControlPanel;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using DRAVEVIO.Robotics.WinCore.TPAppFwkRuntime;
using Example;
using Xunit;

public class PanelTests
{
	private static GTPUMasterDialog Open()
	{
		Form panel = Program.Open(AppDomain.CurrentDomain.BaseDirectory);
		Assert.True(((ITacSetup)panel).Install(new Program(), null));
		panel.Show();
		return (GTPUMasterDialog)panel;
	}

	private static string Output(Action action)
	{
		// Both streams go to the same writer, so exception reports and device messages show up in
		// one string in the order they were written.
		TextWriter output = Console.Out, error = Console.Error;
		StringWriter written = new StringWriter();
		Console.SetOut(written);
		Console.SetError(written);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(output);
			Console.SetError(error);
		}
		return written.ToString();
	}

	private static int Count(string output, string line)
	{
		// The line is used as a regex pattern and counts matches that do not overlap. The lines
		// passed here contain no metacharacters.
		return Regex.Matches(output, line).Count;
	}

	private static string ClickOnWinCE(GTPUMasterDialog panel)
	{
		// This reads Environment's private static field named os and replaces it with a WinCE 6.0
		// OperatingSystem. The old value is put back in the finally block, even if the click
		// throws.
		FieldInfo os = typeof(Environment).GetField("os", BindingFlags.NonPublic | BindingFlags.Static);
		object old = os.GetValue(null);
		os.SetValue(null, new OperatingSystem(PlatformID.WinCE, new Version(6, 0)));
		try
		{
			return Output(delegate { panel.ActionItem.PerformClick(); TafReflector.CloseDRAVEVIOPanel.Raise(null); });
		}
		finally
		{
			os.SetValue(null, old);
		}
	}

	[Fact]
	public void OpenShowsTheTableTextsAndIcon()
	{
		GTPUMasterDialog panel = Open();
		// The info label is expected to be MainPanel's first control.
		Label info = (Label)panel.MainPanel.Controls[0];
		Assert.StartsWith("Press Recalibrate", info.Text);
		Assert.Same(TpsFont.Font12b, info.Font);
		Assert.Equal("Recalibrate", panel.ActionItem.Text);
		Assert.NotNull(panel.Icon);
		panel.Close();
	}

	[Fact]
	public void CancelClosesThePanel()
	{
		GTPUMasterDialog panel = Open();
		// The Cancel button is the only Button on the command bar other than ActionItem. Closing a
		// form shown with Show also disposes it.
		panel.ActionItem.Parent.Controls.OfType<Button>().Single(item => item != panel.ActionItem).PerformClick();
		Assert.True(panel.IsDisposed);
	}

	[Fact]
	public void RecalibrateOnWinCECalibratesOnceAndSavesTwice()
	{
		GTPUMasterDialog panel = Open();
		string output = ClickOnWinCE(panel);
		Assert.Equal(1, Count(output, "TPU: touch screen calibrated"));
		// One save comes from the progress window, as the last test shows, and the click is
		// expected to cause one more.
		Assert.Equal(2, Count(output, "TPU: calibration saved to flash"));
		Assert.DoesNotContain("Exception", output);
		panel.Close();
	}

	[Fact]
	public void RecalibrateOffWinCESavesNothing()
	{
		GTPUMasterDialog panel = Open();
		// With the real OS version in place, the click must write nothing at all, not even an
		// exception report.
		Assert.Equal("", Output(panel.ActionItem.PerformClick));
		panel.Close();
	}

	[Fact]
	public void ProgressWindowLandsAQuarterDownCentredAndDisposesItself()
	{
		Control parent = new Control();
		parent.Size = new Size(640, 480);
		ProgressWndFlash window = new ProgressWndFlash("Title", "Saving");
		Assert.Equal(1, Count(Output(delegate { window.ShowMe(parent); }), "TPU: calibration saved to flash"));
		Assert.Equal(new Point(176, 82), window.Location);
		Assert.True(window.IsDisposed);
		string trace = Output(delegate { new ProgressWndFlash("Title", "Saving").ShowMe(null); });
		// A null parent fails inside ShowMe. The failure is expected in the output as a report,
		// not as an exception thrown to the test.
		Assert.Contains("ProgressWndFlash.ShowMe: System.NullReferenceException", trace);
		StringWriter broken = new StringWriter();
		broken.Dispose();
		window = new ProgressWndFlash("Title", "Saving");
		// Inside Output, Console.Out becomes a disposed writer, so the save message fails to
		// write. The window must still end up disposed.
		Output(delegate { Console.SetOut(broken); window.ShowMe(parent); });
		Assert.True(window.IsDisposed);
	}
}
