/*
 * Defines a size unit enum, a width and height record and a table of such records. Every table
 * entry is tagged UNIT_MM. The struct stores its dimensions as doubles, although its constructor
 * takes longs.
 */
using System.Windows;

namespace TwDsUi.PribeNix
{
	public class DocSizeTbl
	{
		public enum SSUC_SIZEUNIT
		{
			UNIT_MM,

			UNIT_INCH,

			UNIT_PIXEL,
		}

		/// <summary>
		/// A default value has zero width and height and unit UNIT_MM, the enum's first member.
		/// </summary>
		public struct SSUC_RECTSIZE
		{
			public double lWidth;

			public double lHeight;

			public SSUC_SIZEUNIT eUnit;

			/// <summary>
			/// The long arguments convert implicitly to double; for the table's values the stored
			/// numbers equal the integers given.
			/// </summary>
			public SSUC_RECTSIZE( long Width, long Height, SSUC_SIZEUNIT ss ) {
				this.lWidth	= Width;
				this.lHeight	= Height;
				this.eUnit	= ss;
			}
		}

		/// <summary>
		/// Thirty-three entries in a public, writable array created for each instance. The first is
		/// all zero, and two more have zero height. Several entries repeat an earlier pair or swap
		/// its width and height.
		/// </summary>
		public SSUC_RECTSIZE [ ] tblPaperListMm = new SSUC_RECTSIZE [ ] {
			new SSUC_RECTSIZE( 0,        0,     SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 29700,    42000, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 27940,    43180, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 25700,    36400, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21000,    29700, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 18200,    25700, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21590,    27940, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21590,    35560, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 14800,    21000, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 12800,    18200, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 10500,    14800, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 18415,    26670, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 9000,     6000,  SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 6000,     9000,  SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 9000,     6000,  SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 6000,     9000,  SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 10160,    15240, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 12700,    20320, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 8900,     12700, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 12700,    17780, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 10000,    14800, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 14800,    20000, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21590,    33020, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21590,    33985, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21500,    34500, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 10795,    0,     SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21590,    0,     SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 29700,    21000, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 25700,    18200, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 27940,    21590, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 26670,    18415, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 21000,    29700, SSUC_SIZEUNIT.UNIT_MM ),
			new SSUC_RECTSIZE( 29700,    21000, SSUC_SIZEUNIT.UNIT_MM )
		};

		public void test( ) {
		}
	}
}
