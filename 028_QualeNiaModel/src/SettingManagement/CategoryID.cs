namespace QualeNia.Model.SettingManagement
{
    // The IDs of Category
    public class CategoryID
    {
        public static readonly string IPS = "IPS";
    }
}
