/*
 * Holds horizontal and vertical scale factors together with an alignment. Every constructor sets
 * all four fields; the defaults are a scale of 1.0 with left and top alignment.
 */
namespace Norvirex.Common.Device
{
	public class BrPrintCustomScaling
	{
		public BrPrintCustomScaling() {
			ScaleX = 1.0;
			ScaleY = 1.0;
			HAlignment = BrHorizontalAlignment.Left;
			VAlignment = BrVerticalAlignment.Top;
		}
		
		/// <summary>
		/// Copies the fields one by one; a null src throws NullReferenceException.
		/// </summary>
		public BrPrintCustomScaling(BrPrintCustomScaling src) {
			ScaleX = src.ScaleX;
			ScaleY = src.ScaleY;
			HAlignment = src.HAlignment;
			VAlignment = src.VAlignment;
		}

		public BrPrintCustomScaling(double x, double y) {
			ScaleX = x;
			ScaleY = y;
			HAlignment = BrHorizontalAlignment.Left;
			VAlignment = BrVerticalAlignment.Top;
		}

		/// <summary>
		/// Scales are stored as given, with no range check.
		/// </summary>
		public BrPrintCustomScaling(double x, double y, BrHorizontalAlignment ha, BrVerticalAlignment va) {
			ScaleX = x;
			ScaleY = y;
			HAlignment = ha;
			VAlignment = va;
		}

		public BrHorizontalAlignment HAlignment;
		public BrVerticalAlignment VAlignment;
		public double ScaleX = 1.0;
		public double ScaleY = 1.0;
	}
}
