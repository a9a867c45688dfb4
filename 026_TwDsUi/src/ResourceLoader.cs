using System;
using System.Linq;
using System.Reflection;

namespace TwDsUi
{
    /// <summary>
    /// This class will be a kind of proxy class of Resource class.
    /// </summary>
    public static class ResourceLoader
    {
        /// <summary>
        /// Object taken from MS-Resource etc., which has multilingual informations.
        /// </summary>
        static object resource;

        /// <summary>
        /// useful for just one time setting.
        /// </summary>
        static ResourceLoader()
        {
            // for getting MS-Resource or locale resources.
            resource = CUiLang.GetResource();
        }


        /// <summary>
        /// Returns the value of a property of the resource object chosen by name. A missing
        /// property yields the text "No message:" plus the ID instead of null.
        /// </summary>
        public static string Load(string strID)
        {
            //
            // This code is sued by TWAIN 32-3
            //
            #region Logic of TWAIN 32-3
            PropertyInfo info = resource.GetType().GetProperty(strID);

            // Returning a visible placeholder makes a missing key show up on screen rather than
            // throw.
            if (info == null)
            {
                return "No message:" + strID;
            }

            // The cast assumes the property is a string; a property of another type throws
            // InvalidCastException. A key the language's texts lack gets the English text.
            return (string)info.GetValue(resource, null) ?? Properties.Resources_English.ResourceManager.GetString(strID);
            #endregion
        }
    }
}
