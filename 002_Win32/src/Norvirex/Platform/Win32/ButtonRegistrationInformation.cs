namespace Norvirex.Platform.Win32
{
    /// <summary>
    /// Class to store button registration info for buttons that will be registered.
    /// </summary>
    public class ButtonRegistrationInformation
    {
        /// <summary>
        ///     Used during button registration.
        /// </summary>
        public int ButtonNumForButtonRegistration;
    }
}
