/*
 * Only two values exist: every alias equals On (1) or Off (0), and requests send the value cast to
 * int.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Communication
{
    public enum InspectMode
    {
        On = 1,
        Off = 0,
        Test = On,
        IsInspectionMode = On,
        Release = Off,
        NormalMode = Off,
        Automatic = Off,
        ForceCheck = Off
    }
}
