namespace Norvirex.Common.Device
{
    /// <summary>
    /// Device model type
    /// </summary>
    public enum BrDeviceModelType
    {
        /// <summary>
        /// Values are implicit, counting from 0 in listed order. Inserting or reordering members
        /// changes the number of every member after it, which matters wherever values are stored.
        /// </summary>
        BHmini9,
        BHM9,
        BHL9,
        BHmini9e,
        BHmini9e2,
        BH9e3,
        BHM11,
        BHL11,
        BHmini11,
        BHmini11dash,
        BHS13,
        BHmini15,
        BHmini15dash,
        BHmini15SHY,
        BHmini17Low,
        BHmini17Step,
        BHmini17BIZ,
        BHmini17HT,
        BHmini17dash,
        BHB17,      // Old B&W devices
        BHM17,      // Old B&W devices
        BHM17dash,  // Old B&W devices
        BHB17X,     // New B&W, Color laser and CIS. Most of newest devices
        BHM17X,     // New B&W, Color laser and CIS. Most of newest devices
        BHM17HT,    // BHM17HT
        ADS,        // Desktop scanner
        BCFB,       // Color FB
        BLFB,       // Laser FB
        DCLFB,      // Color Laser Combination FB
        ALLSF,      // All-In-One SF
        Cobra,      // Color laser modules
        SuperLow4C,
        BHS15,
        GeneralBrDevice
    }
}
