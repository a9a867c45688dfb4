/*
 * FILE_VER is a compile-time string joined from fixed and private constant parts.
 */
namespace TwDsUi.Properties.Define
{
	static class DEFINE
	{
		private const string _NO_TWDSUI = "172";
		private const string _NO_UPDATE_VER = "1";
		public const string FILE_VER = "5.12." + _NO_TWDSUI + "." + _NO_UPDATE_VER;
	}
}
