/*
 * Converts strings to bool or int, returning a caller-supplied fallback instead of throwing when
 * the text does not parse.
 */
namespace Rendatix.Common.DeviceControl
{
    /// <summary>
    /// StrictなTryParse
    /// </summary>
    static class TryParse
    {
        /// <summary>
        /// Boolに変換する
        /// </summary>
        internal static bool AsBool(string value, bool defaultValue = false)
        {
            bool tValue;
            if (bool.TryParse(value, out tValue))
            {
                return tValue;
            }
            // For example "yes" or null gives defaultValue, since bool.TryParse accepts only
            // "True" or "False" in any case.
            return defaultValue;
        }
        /// <summary>
        /// Intに変換する
        /// </summary>
        internal static int AsInt(string value, int defaultValue = 0)
        {
            int tValue;
            if (int.TryParse(value, out tValue))
            {
                return tValue;
            }
            return defaultValue;
        }
    }
}
