using UiInfoLib;

namespace OptionalSoftwareLibrary
{
    /// <summary>The bundled CD label software: its setup ([FilePath] CDLabeler) run silently.</summary>
    public static class CDLabeler
    {
        public static bool Install(UiSelectedParameter uiParam)
        {
            return LaunchCommon.RunAndWait(LaunchCommon.GetModulePath(uiParam, "CDLabeler"), "/clone_wait /silent") == 0;
        }
    }
}
