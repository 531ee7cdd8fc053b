// Stand-in for the pendant device (TPU display and flash), which can't be had here.
using System;
using DRAVEVIO.Robotics.WinCore.TPAppFwkRuntime;

namespace DRAVEVIO.Robotics.Dcl
{
	public static class TPU
	{
		public static void SaveToFlash()
		{
			Console.WriteLine("TPU: calibration saved to flash");
		}

		public static class Display
		{
			/// <summary>
			/// With no screen to touch, the calibration ends at once and its panel closes.
			/// </summary>
			public static void CalibrateTouchScreen()
			{
				Console.WriteLine("TPU: touch screen calibrated");
				TafReflector.CloseDRAVEVIOPanel.Raise(null);
			}
		}
	}
}
