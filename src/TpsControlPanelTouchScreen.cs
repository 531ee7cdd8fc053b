using System;
using System.Collections;

using System.Resources ;
using System.Windows.Forms;
using System.Drawing;

using DRAVEVIO.Robotics.WinCore.TPAppFwkRuntime;
using DRAVEVIO.Robotics.WinCore.TPAppFwk.Base;
using DRAVEVIO.Robotics.WinCore.TPAppFwk.Codec;

using DRAVEVIO.Robotics.Dcl;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Windows.Forms.AddInMeConnector;

using DRAVEVIO.Robotics.Taf.Base;
using DRAVEVIO.Robotics.Tps.Resources ;
namespace DRAVEVIO.Robotics.Tps.ControlPanel
{
    /// <summary>
    /// Control panel view for touch screen calibration
    /// </summary>
    [TacControlPanelInfo("VIEWCPT_TXT_CONTROL", "VIEWCPT_TXT_COMMENT", "TpsControlPanelTouchScreen.dll", "DRAVEVIO.Robotics.Tps.ControlPanel.TpsControlPanelTouchScreen", ImagePath="tpu-cpTouchscreen32.png")]
	[TacAttribute(TacContainerType.AddInContainer)]

	public class TpsControlPanelTouchScreen:GTPUMasterDialog, DRAVEVIO.Robotics.Taf.Base.ITacSetup, IPendingEventHandlerObjects
	{
		#region Manual code
		/// <summary>
		/// The stringtable
		/// </summary>
		private TpsResourceManager _tpsRM;
		private object _initData;
		private ITafSite _itafSite;
		private Label _lbInfo;
		

		/// <summary>
		/// constructor	
		/// </summary>
		public TpsControlPanelTouchScreen()
		{
			try
			{
                // Define strings in stringtable
                _tpsRM = new TpsResourceManager();
				
				/// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			}
			catch( GeneralException dclException )
			{
				ExceptionHelp.ReThrowException( this, "TpsControlPanelTouchScreen",dclException);
			}
			catch( Exception no_err )
			{
				ExceptionHelp.GenerateException( this, "TpsControlPanelTouchScreen", no_err); // make normal fault tracing
			}
		}
		
		private void InitializeComponent()
		{

			this._lbInfo = new System.Windows.Forms.Label();
			this._lbInfo.Location = new System.Drawing.Point(104, 100);
			this._lbInfo.Size = new System.Drawing.Size(424, 120);
			this._lbInfo.Text = this._tpsRM.GetString("VIEWCPT_TXT_INFO");
			this._lbInfo.Font = TpsFont.Font12b;
			this.MainPanel.Controls.Add(this._lbInfo);
			
			this.ActionItemEnabled = true;
            this.CancelItemEnabled = true;
            this.ActionItem.Text = this._tpsRM.GetString("VIEWCPT_TXT_RECALIBRATE");
			this.Menu = new MainMenu();
			
			this.Icon = this._tpsRM.GetImage( "tpu-cpTouchscreen16.png");

        }

		/// <summary>
		/// Event handler for the ActionItem
		/// </summary>
		protected override void ActionItem_Click( object sender, EventArgs e )
		{
			try
			{
				if (Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					// The handler runs when the calibration panel closes, and it then shows the
					// progress window and saves again.
					TafReflector.CloseDRAVEVIOPanel.Add(this, new EventHandler( this.CalibrationPanel_Closed ));
					DRAVEVIO.Robotics.Dcl.TPU.Display.CalibrateTouchScreen();
					// Because of the condition above, calibration and both flash saves are skipped
					// on every platform other than WinCE.
					DRAVEVIO.Robotics.Dcl.TPU.SaveToFlash();
				}

			}
			catch( System.Exception no_err )
			{
				ExceptionHelp.HandleException( this, "ActionItem_Click", no_err );
			}
		}
        public void Uninstall()
		{

		}

		/// <summary>
		/// Always reports success. tafSite is cast with "as", so a site that does not implement
		/// ITafSite leaves _itafSite null.
		/// </summary>
		public bool Install( object tafSite,object initData )
		{
		
			_initData = initData;
			
			//Store the TafSite maintained by the framework.
			_itafSite = tafSite as ITafSite;	
			return true	;
		}

		private void CalibrationPanel_Closed( object sender, EventArgs e )
		{
			try
			{
				this.Refresh();
				// The wait cursor is reset in finally, so a failed save cannot leave it showing.
				Cursor.Current = Cursors.WaitCursor;

				// Detaching first means the handler runs once per calibration even if the close
				// event fires again.
				TafReflector.CloseDRAVEVIOPanel.Remove(this, new EventHandler( this.CalibrationPanel_Closed ));
				
				// Do the flash saving
				ProgressWndFlash pdb = new ProgressWndFlash( _tpsRM.GetString( "VIEWCPT_TXT_TITLE" ) , _tpsRM.GetString( "VIEWCPT_TXT_FLASH" ) );
				// ShowMe saves and then disposes pdb, so it needs no cleanup here.
				pdb.ShowMe(this);
				
			}
			catch( System.Exception no_err )
			{
				ExceptionHelp.HandleException( this, "CalibrationPanel_Closed", no_err );
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}	
		}

		#region  PendingEventHandlerObjects implementation
		private object _lockPendingObjects = new object( );
		private ArrayList _pendingObjects = null;
		#region Pending objects used by Pendant event handling.

		/// <summary>
		/// Implements interface IPendingEventHandlerObjects
		/// Used to add pending event handlers to a objet that outlive its view.
		/// </summary>
		/// <param name="obj"></param>
		void IPendingEventHandlerObjects.AddPendingObject(object obj)
		{
			// Add and Remove can come from event threads other than the UI thread, so the list is
			// only touched under this lock.
			lock (_lockPendingObjects)
			{
				// The list is created on the first add. Until then Remove has nothing to do.
				if (_pendingObjects == null)
				{
					_pendingObjects = new ArrayList();
				}

				_pendingObjects.Add(obj);
			}
		}

		/// <summary>
		/// Implements interface IPendingEventHandlerObjects
		/// Used to remove pending event handlers from a objet that outlive its view.
		/// </summary>
		/// <param name="obj"></param>
		void IPendingEventHandlerObjects.RemovePendingObject(object obj)
		{
			lock (_lockPendingObjects)
			{
				if (_pendingObjects != null)
				{
					// ArrayList.Remove drops only the first match, so an object added twice must
					// be removed twice.
					_pendingObjects.Remove(obj);
				}
			}
		}
		#endregion
		#endregion
		#endregion
	}
    

}
