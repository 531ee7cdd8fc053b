// Stand-in for the teach pendant's framework (dialogs, fonts, resources, exception help, events, add-in interfaces).
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Windows.Forms.AddInMeConnector;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	public class GTPUMasterDialog:Form
	{
		public readonly Panel MainPanel = new Panel();
		public readonly Button ActionItem = new Button();
		private Button _cancelItem = new Button();
		private PictureBox _iconBox = new PictureBox();

		public GTPUMasterDialog()
		{
			StartPosition = FormStartPosition.Manual;
			FormBorderStyle = FormBorderStyle.None;
			Size = new Size(640, 480);
			MainPanel.Size = new Size(640, 436);
			Panel commandBar = new Panel();
			commandBar.Dock = DockStyle.Bottom;
			commandBar.Height = 44;
			_iconBox.SetBounds(8, 6, 32, 32);
			_iconBox.SizeMode = PictureBoxSizeMode.CenterImage;
			ActionItem.SetBounds(420, 4, 104, 36);
			_cancelItem.SetBounds(528, 4, 104, 36);
			_cancelItem.Text = "Cancel";
			ActionItem.Visible = _cancelItem.Visible = false;
			ActionItem.Click += ActionItem_Click;
			_cancelItem.Click += delegate { CloseMe(); };
			commandBar.Controls.AddRange(new Control[] { _iconBox, ActionItem, _cancelItem });
			Controls.AddRange(new Control[] { MainPanel, commandBar });
		}

		public bool ActionItemEnabled
		{
			set { ActionItem.Visible = value; }
		}

		public bool CancelItemEnabled
		{
			set { _cancelItem.Visible = value; }
		}

		public BorderStyle ControlBorderStyle
		{
			set { MainPanel.BorderStyle = value; }
		}

		/// <summary>
		/// Draws the dialog as a window with its title.
		/// </summary>
		public bool FormAppearance
		{
			set { FormBorderStyle = value ? FormBorderStyle.FixedSingle : FormBorderStyle.None; }
		}

		public new Image Icon
		{
			get { return _iconBox.Image; }
			set { _iconBox.Image = value; }
		}

		protected virtual void ActionItem_Click(object sender, EventArgs e)
		{
		}

		public void ShowMe(Control parent)
		{
			TopLevel = false;
			parent.Controls.Add(this);
			Show();
			BringToFront();
		}

		public void CloseMe()
		{
			Close();
		}
	}

	public static class TpsFont
	{
		public static readonly Font Font12b = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
		public static readonly Font Font14 = new Font(FontFamily.GenericSansSerif, 14);
	}
}

namespace DRAVEVIO.Robotics.Tps.Resources
{
	/// <summary>
	/// The string table (Strings.resx) and images of the assembly that creates it.
	/// </summary>
	public class TpsResourceManager
	{
		private Assembly _assembly;
		private ResourceManager _strings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TpsResourceManager()
		{
			_assembly = Assembly.GetCallingAssembly();
			_strings = new ResourceManager(_assembly.GetName().Name + ".Strings", _assembly);
		}

		public string GetString(string key)
		{
			return _strings.GetString(key);
		}

		public Image GetImage(string name)
		{
			return Image.FromStream(_assembly.GetManifestResourceStream(name));
		}
	}
}

namespace DRAVEVIO.Robotics.Dcl
{
	public class GeneralException:Exception
	{
	}

	public static class ExceptionHelp
	{
		public static void GenerateException(object source, string method, Exception e)
		{
			Console.Error.WriteLine("{0}.{1}: {2}", source.GetType().Name, method, e);
		}

		public static void HandleException(object source, string method, Exception e)
		{
			GenerateException(source, method, e);
		}

		public static void ReThrowException(object source, string method, Exception e)
		{
			throw e;
		}
	}
}

namespace DRAVEVIO.Robotics.WinCore.TPAppFwk.Base
{
	public interface ITafSite
	{
	}
}

namespace DRAVEVIO.Robotics.WinCore.TPAppFwkRuntime
{
	public static class TafReflector
	{
		public static readonly TafEvent CloseDRAVEVIOPanel = new TafEvent();
	}

	/// <summary>
	/// A framework event. Where the owner keeps pending handlers, it is told of each one.
	/// </summary>
	public class TafEvent
	{
		private EventHandler _handlers;

		public void Add(object owner, EventHandler handler)
		{
			_handlers += handler;
			IPendingEventHandlerObjects pending = owner as IPendingEventHandlerObjects;
			if (pending != null)
			{
				pending.AddPendingObject(handler);
			}
		}

		public void Remove(object owner, EventHandler handler)
		{
			_handlers -= handler;
			IPendingEventHandlerObjects pending = owner as IPendingEventHandlerObjects;
			if (pending != null)
			{
				pending.RemovePendingObject(handler);
			}
		}

		public void Raise(object sender)
		{
			EventHandler handlers = _handlers;
			if (handlers != null)
			{
				handlers(sender, EventArgs.Empty);
			}
		}
	}
}

namespace DRAVEVIO.Robotics.WinCore.TPAppFwk.Codec
{
	[AttributeUsage(AttributeTargets.Class)]
	public class TacControlPanelInfoAttribute:Attribute
	{
		public readonly string Text, Comment, AssemblyName, TypeName;
		public string ImagePath;

		public TacControlPanelInfoAttribute(string text, string comment, string assemblyName, string typeName)
		{
			Text = text;
			Comment = comment;
			AssemblyName = assemblyName;
			TypeName = typeName;
		}
	}
}

namespace DRAVEVIO.Robotics.Taf.Base
{
	public interface ITacSetup
	{
		bool Install(object tafSite, object initData);
		void Uninstall();
	}

	public enum TacContainerType
	{
		AddInContainer
	}

	public class TacAttribute:Attribute
	{
		public TacAttribute(TacContainerType containerType)
		{
		}
	}
}

namespace DRAVEVIO.Robotics.Tps.Windows.Forms.AddInMeConnector
{
	public interface IPendingEventHandlerObjects
	{
		void AddPendingObject(object obj);
		void RemovePendingObject(object obj);
	}
}
