/*
 * Looks up UI strings in an ini file that sits next to the executing assembly. The language ID
 * from LangInfo is the section name and the key constant is the entry name. Lookup falls back in
 * three steps: the current language section, then section "0009", then a built-in text. A key with
 * no built-in text ends as an empty string. Literal backslash-n sequences from the ini file are
 * then turned into real line breaks.
 */
using System;
using System.Reflection;
using System.IO;
using SetupCommonLib;

namespace BrBOCSwitch
{
    public class LangResource
    {
        /// <summary>
        /// The constant values, not their names, are the ini entry names, so EnableMsg reads the
        /// entry "EnbaleMsg". Changing a value breaks lookups in existing resource files.
        /// </summary>
        public static class OpenConstants
        {
            public const string Wait = "Wait";
            public const string EnableMsg = "EnbaleMsg";
            public const string DisableMsg = "DisableMsg";
            public const string NotFoundMsg = "NotFoundMsg";
            public const string SendErrMsg = "SendErrMsg";
        }

        private static class InConstants
        {
            public const string FILE_NAME = "BrBOCSwitch.res";

        }
        public string GetResource(string key)
        {
            string resource = null;

            // The file is found beside the assembly, not in the working directory, so starting the
            // program from another folder still finds it.
            string resPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), InConstants.FILE_NAME);

            if (File.Exists(resPath))
            {
                string langId = LangInfo.GetLangId();
                IniFile resourceFile = new IniFile(resPath);
                // The indexer returns an empty string for a missing section or entry, which is why
                // emptiness, not null, triggers the fallback.
                resource = resourceFile[langId, key];
                if (string.IsNullOrEmpty(resource))
                {
                    //Value is none in each language,found the value from English resource.
                    resource = resourceFile["0009", key];
                    if (string.IsNullOrEmpty(resource))
                    {
                        //Value is none in the resource file, find resource from static value.
                        resource = GetDefaultResource(key);
                    }
                }
            }
            else
            {
                //The resource file is Nothing, fund resource from static value.
                resource = GetDefaultResource(key);
            }

            // Ini values can't hold real line breaks, so the resource text writes them as
            // backslash-n; for example, "Failed.\nRetry" read from the file becomes two lines
            // here. Built-in texts already use real newlines and pass through unchanged.
            resource = resource.Replace("\\n", Environment.NewLine);

            return resource;

        }
        /// <summary>
        /// Unknown keys fall to the default branch and return string.Empty, not null, so the
        /// Replace in GetResource never sees a null.
        /// </summary>
        private string GetDefaultResource(string key)
        {
            string defaultResStr = string.Empty;

            switch (key)
            {
                case OpenConstants.Wait:
                    defaultResStr = "Please wait ...";
                    break;
                case OpenConstants.EnableMsg:
                    defaultResStr = "Do you want to enable the Contoso Product Research and Support program to help us plan enhancements to our products?";
                    break;
                case OpenConstants.DisableMsg:
                    defaultResStr = "The Contoso Product Research and Support Program helps us plan enhancements to our products. Are you sure you want to disable it?";
                    break;
                case OpenConstants.NotFoundMsg:
                    defaultResStr = "The device was not found on the network.\n\n- If the device is OFF, turn ON the device.\n-Please make sure the network settings of the device are properly configured.\n- Please make sure the I/ F cable is correctly connected to the device and Computer\n\n(for Ethernet connection only).";
                    break;
                case OpenConstants.SendErrMsg:
                    defaultResStr = "Failed to set.\nPlease restart your computer and your device, then try again.";
                    break;
                default:
                    break;
            }

            return defaultResStr;
        }

    }
}
