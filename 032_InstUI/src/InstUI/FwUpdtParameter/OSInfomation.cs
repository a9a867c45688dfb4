namespace InstUI.FwUpdtParameter
{
    /// <summary>
    /// The OS information held in UiSelectedParameter.osInfo. No code reads a member of it.
    /// </summary>
    public class OSInfomation
    {
    }
}
