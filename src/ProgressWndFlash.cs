using System;
using System.Drawing;
using System.Windows.Forms;

using DRAVEVIO.Robotics.Dcl;



using DRAVEVIO.Robotics.Tps.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Windows.Forms.AddInMeConnector;

namespace DRAVEVIO.Robotics.Tps.ControlPanel
{
	/// <summary>
	/// Summary description for ProgressWndFlash.
	/// </summary>
	internal class ProgressWndFlash:GTPUMasterDialog
	{
		/// <summary>
		/// required designer variable.
		/// </summary>
		private Label _lbAction;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Title">
		/// The form title.
		/// </param>
		/// <param name="ActionTxt">
		/// The action text.
		/// </param>
		public ProgressWndFlash(String Title, string ActionTxt)
		{

			try
			{
				InitializeComponent();
				_lbAction.Text = ActionTxt;
				Text = Title;
				_lbAction.Font = TpsFont.Font14;
				ControlBorderStyle = BorderStyle.FixedSingle;

			}
			catch (Exception  no_err )
			{
				
				ExceptionHelp.GenerateException( this, "ProgressWndFlash", no_err ); // make normal fault tracing
			}

		}




		/// <summary>
		/// Show this dialog
		/// </summary>
		/// <param name="newParent"></param>
		public void ShowMe( Control newParent )
		{
			try
			{
				// Centred horizontally and placed a quarter of the way down the parent. With a
				// parent 640 wide and 480 high and this 288x152 window, it lands at (176, 82).
				Location = new Point(( newParent.Width - Width )/2, ( newParent.Height - Height )/4);
				base.ShowMe( newParent );
				// Paints the label before SaveToFlash blocks this thread, so the message is
				// visible while the save runs.
				Refresh() ;
				try
				{
					DRAVEVIO.Robotics.Dcl.TPU.SaveToFlash();
				}
				finally
				{
					// The window closes and disposes itself once the save returns or fails, so a
					// caller must not use the instance after ShowMe.
					base.CloseMe();
					Dispose();
				}

			}
			catch( GeneralException dclException )
			{
				// Exceptions of type GeneralException go back to the caller; every other kind is
				// traced here instead.
				ExceptionHelp.ReThrowException( this, "ShowMe",dclException);
			}
			catch( Exception no_err )
			{
				ExceptionHelp.GenerateException( this, "ShowMe", no_err); // make normal fault tracing
			}
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._lbAction = new System.Windows.Forms.Label();
			this.MainPanel.Controls.Add( this._lbAction );
			
			this.MainPanel.Size = new System.Drawing.Size(286, 124);
			
			this._lbAction.Location = new System.Drawing.Point(8, 22);
			this._lbAction.Size = new System.Drawing.Size(272, 100);
			this._lbAction.Text = "_lbAction";
			this._lbAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Text = "VIEWCAL_TXT_PROGRESSWND";
			this.FormAppearance = true;
			this.Size = new System.Drawing.Size(288, 152); 
		}
		#endregion
	}
}
