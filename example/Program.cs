/*
 * Finds the panel add-in through the TacControlPanelInfoAttribute on an exported type of
 * TpsControlPanelTouchScreen.dll and creates the form it names. It installs that form with a
 * Program as its site, runs it as the main window, and uninstalls it after the window closes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Taf.Base;
using DRAVEVIO.Robotics.WinCore.TPAppFwk.Base;
using DRAVEVIO.Robotics.WinCore.TPAppFwk.Codec;

namespace Example
{
	/// <summary>
	/// Plays the pendant control panel's part: loads the add-in by its registration, installs it and shows it.
	/// </summary>
	public class Program:ITafSite
	{
		public static Form Open(string folder)
		{
			foreach (Type type in Assembly.LoadFrom(Path.Combine(folder, "TpsControlPanelTouchScreen.dll")).GetExportedTypes())
			{
				foreach (TacControlPanelInfoAttribute info in type.GetCustomAttributes(typeof(TacControlPanelInfoAttribute), false))
				{
					// The first attribute found decides the result. Its AssemblyName is loaded
					// from the same folder, and its TypeName is created with its parameterless
					// constructor and cast to Form.
					return (Form)Assembly.LoadFrom(Path.Combine(folder, info.AssemblyName)).CreateInstance(info.TypeName);
				}
			}
			// Null means that no exported type carries the attribute.
			return null;
		}

		[STAThread]
		public static void Main()
		{
			Form panel = Open(AppDomain.CurrentDomain.BaseDirectory);
			ITacSetup setup = (ITacSetup)panel;
			Console.WriteLine("Installed: " + setup.Install(new Program(), null));
			Application.Run(panel);
			setup.Uninstall();
		}
	}
}
