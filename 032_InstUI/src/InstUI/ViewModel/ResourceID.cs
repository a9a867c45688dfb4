/*
 * Holds the string keys that the installer pages use to look up display text, grouped by wizard
 * step, followed by a group of page identifiers. The field's value, not its name, is what a lookup
 * matches, and the two can differ: NEXT holds "MAIN_BTN_NEXT". RunInstallationViewModel reads
 * MAIN_STR_TITLE this way from the dictionary that GetResource returns.
 */
namespace InstUI.ViewModel
{
    /// <summary>
    /// The fields are static readonly rather than const, so their values are read at run time
    /// instead of being copied into callers, and they cannot serve as switch case labels or
    /// attribute arguments.
    /// </summary>
    public static class ResourceID
    {
        //---Resource ID---

        //main
        public static readonly string MAIN_STR_TITLE = "MAIN_STR_TITLE";   //txt
        /// <summary>
        /// These four button keys drop the MAIN_ prefix from the field name but keep it in the
        /// value, so searching for "MAIN_BTN_BACK" finds BACK, not a MAIN_ field.
        /// </summary>
        public static readonly string NEXT = "MAIN_BTN_NEXT";      //btn
        public static readonly string BACK = "MAIN_BTN_BACK";      //btn
        public static readonly string CANCEL = "MAIN_BTN_CANCEL";    //btn
        public static readonly string FINISH = "MAIN_BTN_FINISH";    //btn

        //---Page Title---
        public static readonly string STEP_LANGSELECT = "STEP_LANGSELECT";
        /// <summary>
        /// One title key per wizard step, eight in all, in the order LANGSELECT, LICENSE, CONNECT,
        /// DEVICESELECT, INSTALL, ADDSOFT, OPTION, COMPLETE; the field name equals its value in
        /// every case here.
        /// </summary>
        public static readonly string STEP_LICENSE = "STEP_LICENSE";
        public static readonly string STEP_CONNECT = "STEP_CONNECT";
        public static readonly string STEP_DEVICESELECT = "STEP_DEVICESELECT";
        public static readonly string STEP_INSTALL = "STEP_INSTALL";
        public static readonly string STEP_ADDSOFT = "STEP_ADDSOFT";
        public static readonly string STEP_OPTION = "STEP_OPTION";
        public static readonly string STEP_COMPLETE = "STEP_COMPLETE";

        //Language select
        public static readonly string LANGSELECT_STR_TOP = "LANGSELECT_STR_TOP";      //txt title
        /// <summary>
        /// The language step has three text keys: a title, a description and the selection prompt.
        /// </summary>
        public static readonly string LANGSELECT_STR_MAIN = "LANGSELECT_STR_MAIN";    //txt desc
        public static readonly string LANGSELECT_STR_SELECT = "LANGSELECT_STR_SELECT";  //txt add

        //license
        public static readonly string LICENSE_STR_TOP = "LICENSE_STR_TOP";  //txt title
        public static readonly string LICENSE_CHK_AGREE = "LICENSE_CHK_AGREE=";

        //connect guide
        public static readonly string CONNECT_STR_TOP_IF = "CONNECT_STR_TOP_PAGE1";      //txt title1
        /// <summary>
        /// CONNECT_STR_TOP_IF holds "CONNECT_STR_TOP_PAGE1", the one first-page title; the three
        /// radio keys WLAN, LAN and LOCAL are the choices, and WLAN alone has an extra _OPTION key.
        /// </summary>
        public static readonly string CONNECT_RDO_WLAN = "CONNECT_RDO_WLAN";            // option1(WLAN)
        public static readonly string CONNECT_RDO_WLAN_OPTION = "CONNECT_RDO_WLAN_OPTION";    // option1(WLAN)
        public static readonly string CONNECT_RDO_LAN = "CONNECT_RDO_LAN";              // option2(LAN)
        public static readonly string CONNECT_RDO_LOCAL = "CONNECT_RDO_LOCAL";            // option3(Local USB)
        /// <summary>
        /// The second-page titles exist only for LAN and LOCAL; there is no WLAN second-page key in
        /// this group.
        /// </summary>
        public static readonly string CONNECT_STR_TOP_LAN = "CONNECT_STR_TOP_PAGE2_LAN";   //txt title2
        public static readonly string CONNECT_STR_TOP_LOCAL = "CONNECT_STR_TOP_PAGE2_LOCAL"; //txt title2
        public static readonly string CONNECT_TXT_NOTES = "CONNECT_TXT_NOTES";         //txt notes

        //そのほか DeviceSelect
        public static readonly string DEVICESELECT_STR_TOP = "DEVICESELECT_STR_TOP";     //txt title
        /// <summary>
        /// Six column-header keys for the device list, one each for model, node, IP address, MAC
        /// address, USB port and serial.
        /// </summary>
        public static readonly string DEVICESELECT_VIEW_COLUMN_MODEL = "DEVICESELECT_VIEW_COLUMN_MODEL";   //dgview header
        public static readonly string DEVICESELECT_VIEW_COLUMN_NODE = "DEVICESELECT_VIEW_COLUMN_NODE";    //dgview header
        public static readonly string DEVICESELECT_VIEW_COLUMN_IPADDRESS = "DEVICESELECT_VIEW_COLUMN_IPADDRESS"; //dgview header
        public static readonly string DEVICESELECT_VIEW_COLUMN_MACADDRESS = "DEVICESELECT_VIEW_COLUMN_MACADDRESS"; //dgview header
        public static readonly string DEVICESELECT_VIEW_COLUMN_USBPORT = "DEVICESELECT_VIEW_COLUMN_USBPORT";  //dgview header
        public static readonly string DEVICESELECT_VIEW_COLUMN_SERIAL = "DEVICESELECT_VIEW_COLUMN_SERIAL";   //dgview header
        /// <summary>
        /// Three button keys for this step; the IP search button pairs with the IPSEARCH group
        /// below.
        /// </summary>
        public static readonly string DEVICESELECT_BTN_WLANSETUP = "DEVICESELECT_BTN_WLANSETUP";      //btn
        public static readonly string DEVICESELECT_BTN_IPSEARCH = "DEVICESELECT_BTN_IPSEARCH";       //btn
        public static readonly string DEVICESELECT_BTN_REFRESH = "DEVICESELECT_BTN_REFRESH";        //btn
        /// <summary>
        /// One general no-device message plus one text per connection kind, WLAN, LAN and LOCAL,
        /// matching the three CONNECT radio choices.
        /// </summary>
        public static readonly string DEVICESELECT_MSG_NODEVICE = "DEVICESELECT_MSG_NODEVICE";       //txt
        public static readonly string DEVICESELECT_TXT_NODEVICE_WLAN = "DEVICESELECT_TXT_NODEVICE_WLAN"; //txt
        public static readonly string DEVICESELECT_TXT_NODEVICE_LAN = "DEVICESELECT_TXT_NODEVICE_LAN";  //txt
        public static readonly string DEVICESELECT_TXT_NODEVICE_LOCAL = "DEVICESELECT_TXT_NODEVICE_LOCAL";  //txt
        /// <summary>
        /// Two keys for link labels; DEVICE_SELECT_TXT_LINK further down is a different key with
        /// the value "DeviceSelect_LINK".
        /// </summary>
        public static readonly string DEVICESELECT_MSG_WEB = "DEVICESELECT_MSG_WEB";     //linkLabel
        public static readonly string DEVICESELECT_MSG_LINK = "DEVICESELECT_MSG_LINK";    //linkLabel


        //IPSearch
        public static readonly string IPSEARCH_STR_TOP = "IPSEARCH_STR_TOP";       //txt title
        /// <summary>
        /// The IP search screen has just a title key and a search button key.
        /// </summary>
        public static readonly string IPSEARCH_BTN_SEARCH = "IPSEARCH_BTN_SEARCH";    //btn

        //Install1
        public static readonly string INSTALL_STR_TOP_PAGE1 = "INSTALL_STR_TOP_PAGE1";   //txt title
        /// <summary>
        /// Message keys for the model name and for the interface, with one key per interface: USB,
        /// LAN and WLAN.
        /// </summary>
        public static readonly string INSTALL_MSG_MODEL = "INSTALL_MSG_MODEL";       //txt model名
        public static readonly string INSTALL_MSG_IF = "INSTALL_MSG_IF";          //txt interface選択
        public static readonly string INSTALL_MSG_USB = "INSTALL_MSG_USB";         //txt USB
        public static readonly string INSTALL_MSG_LAN = "INSTALL_MSG_LAN";         //txt LAN
        public static readonly string INSTALL_MSG_WLAN = "INSTALL_MSG_WLAN";        //txt WLAN
        /// <summary>
        /// The two install-mode radio keys; the checkbox keys that follow list the installable
        /// items.
        /// </summary>
        public static readonly string INSTALL_RDO_STANDARD = "INSTALL_RDO_STANDARD";   //radio standard install
        public static readonly string INSTALL_RDO_CUSTOM = "INSTALL_RDO_CUSTOM";     //radio custom install
        /// <summary>
        /// Each INSTALL_CHK_ key below has an INSTALL_TXT_ description key with the same suffix,
        /// except the two IPS checkboxes, which share INSTALL_TXT_IPS.
        /// </summary>
        public static readonly string INSTALL_CHK_PRTDRV = "INSTALL_CHK_PRTDRV";     //chk printer driver
        public static readonly string INSTALL_CHK_SCNDRV = "INSTALL_CHK_SCNDRV";     //chk scanner driver
        public static readonly string INSTALL_CHK_PSDRV = "INSTALL_CHK_PSDRV";      //chk ps driver
        public static readonly string INSTALL_CHK_CC4 = "INSTALL_CHK_CC4";        //chk control center 4
        public static readonly string INSTALL_CHK_STSMON = "INSTALL_CHK_STSMON";     //chk statusmonitor
        public static readonly string INSTALL_CHK_STSMON_DS = "INSTALL_CHK_STSMON_DS";  //chk statusmonitor
        public static readonly string INSTALL_CHK_RSP = "INSTALL_CHK_RSP";        //chk rsp
        public static readonly string INSTALL_CHK_FAXRX = "INSTALL_CHK_FAXRX";      //chk faxreceive
        public static readonly string INSTALL_CHK_FAXTX = "INSTALL_CHK_FAXTX";      //chk faxtransmission
        public static readonly string INSTALL_CHK_STSIND = "INSTALL_CHK_STSIND";     //chk statusindicator
        public static readonly string INSTALL_CHK_BRHELP = "INSTALL_CHK_BRHELP";     //chk help app
        public static readonly string INSTALL_CHK_LABELER = "INSTALL_CHK_LABELER";    //temp 
        /// <summary>
        /// The WITH_SC and WITHOUT_SC variants are separate checkbox keys but have no separate
        /// description keys.
        /// </summary>
        public static readonly string INSTALL_CHK_IPS_WITH_SC = "INSTALL_CHK_IPS_WITH_SC"; //chk iPrintScan with Scanner Driver
        public static readonly string INSTALL_CHK_IPS_WITHOUT_SC = "INSTALL_CHK_IPS_WITHOUT_SC"; //chk iPrintScan without Scanner Driver
        public static readonly string INSTALL_CHK_SOFTWAREUPDATE = "INSTALL_CHK_SOFTWAREUPDATE";  //chk SoftwareUpdateNotification
        public static readonly string INSTALL_CHK_USERGUIDE = "INSTALL_CHK_USERGUIDE";   //chk User Guide

        /// <summary>
        /// INSTALL_TXT_DEFAULT is the only description key without a matching checkbox key.
        /// </summary>
        public static readonly string INSTALL_TXT_DEFAULT = "INSTALL_TXT_DEFAULT";     //desc default
        public static readonly string INSTALL_TXT_PRTDRV = "INSTALL_TXT_PRTDRV";       //desc printer driver
        public static readonly string INSTALL_TXT_SCNDRV = "INSTALL_TXT_SCNDRV";       //desc scanner driver
        public static readonly string INSTALL_TXT_PSDRV = "INSTALL_TXT_PSDRV";        //desc ps driver
        public static readonly string INSTALL_TXT_CC4 = "INSTALL_TXT_CC4";          //desc control center 4
        public static readonly string INSTALL_TXT_STSMON = "INSTALL_TXT_STSMON";       //desc statusmonitor
        /// <summary>
        /// STSMON_DS has its own description key even though it shares the inline comment of
        /// STSMON.
        /// </summary>
        public static readonly string INSTALL_TXT_STSMON_DS = "INSTALL_TXT_STSMON_DS";    //desc statusmonitor
        public static readonly string INSTALL_TXT_RSP = "INSTALL_TXT_RSP";          //desc remote
        public static readonly string INSTALL_TXT_FAXRX = "INSTALL_TXT_FAXRX";        //desc faxReceive
        public static readonly string INSTALL_TXT_FAXTX = "INSTALL_TXT_FAXTX";        //desc faxTransmission
        public static readonly string INSTALL_TXT_STSIND = "INSTALL_TXT_STSIND";       //desc statusindicator
        public static readonly string INSTALL_TXT_BRHELP = "INSTALL_TXT_BRHELP";       //desc help app
        public static readonly string INSTALL_TXT_LABELER = "INSTALL_TXT_LABELER";      //desc labeler (temp)
        public static readonly string INSTALL_TXT_IPS = "INSTALL_TXT_IPS";          //desc ips
        public static readonly string INSTALL_TXT_SOFTWAREUPDATE = "INSTALL_TXT_SOFTWAREUPDATE";   //desc SoftwareUpdateNotification
        public static readonly string INSTALL_TXT_USERGUIDE = "INSTALL_TXT_USERGUIDE";    //desc Usr Guide

        //Install2
        public static readonly string INSTALL_STR_TOP_PAGE2 = "INSTALL_STR_TOP_PAGE2";   //txt install title2

        //AdditionalSoftware
        public static readonly string ADDSOFT_STR_TOP = "ADDSOFT_STR_TOP";      //txt title

        /// <summary>
        /// Ten product entries follow, each a name key X with a description key X_DESC: PM, PP,
        /// FR_SPRINT, FR_PRO, PDF, YMFE4, POWERPDF, ADMINLIGHT, BIZCARD6 and IMAGEFOLIO.
        /// </summary>
        public static readonly string ADDSOFT_STR_PM = "ADDSOFT_STR_PM";        //desc product name 
        public static readonly string ADDSOFT_STR_PM_DESC = "ADDSOFT_STR_PM_DESC";   //desc product desc
        public static readonly string ADDSOFT_STR_PP = "ADDSOFT_STR_PP";        //p_product name 
        public static readonly string ADDSOFT_STR_PP_DESC = "ADDSOFT_STR_PP_DESC";   //p_product desc
        public static readonly string ADDSOFT_STR_FR_SPRINT = "ADDSOFT_STR_FR_SPRINT";         //FR_Peerless
        public static readonly string ADDSOFT_STR_FR_SPRINT_DESC = "ADDSOFT_STR_FR_SPRINT_DESC";    //FR_Peerless
        public static readonly string ADDSOFT_STR_FR_PRO = "ADDSOFT_STR_FR_PRO";        //FR_Non-Peerless
        public static readonly string ADDSOFT_STR_FR_PRO_DESC = "ADDSOFT_STR_FR_PRO_DESC";   //FR_Non-Peerless
        public static readonly string ADDSOFT_STR_PDF = "ADDSOFT_STR_PDF";        //pdf
        public static readonly string ADDSOFT_STR_PDF_DESC = "ADDSOFT_STR_PDF_DESC";   //pdf
        public static readonly string ADDSOFT_STR_YMFE4 = "ADDSOFT_STR_YMFE4";       //yellow miracle
        public static readonly string ADDSOFT_STR_YMFE4_DESC = "ADDSOFT_STR_YMFE4_DESC";  //yellow miracle
        public static readonly string ADDSOFT_STR_POWERPDF = "ADDSOFT_STR_POWERPDF";     //powerpdf
        public static readonly string ADDSOFT_STR_POWERPDF_DESC = "ADDSOFT_STR_POWERPDF_DESC";//powerpdf desc
        public static readonly string ADDSOFT_STR_ADMINLIGHT = "ADDSOFT_STR_ADMINLIGHT";    //adminlight
        public static readonly string ADDSOFT_STR_ADMINLIGHT_DESC = "ADDSOFT_STR_ADMINLIGHT_DESC"; //adminlight desc
        public static readonly string ADDSOFT_STR_BIZCARD6 = "ADDSOFT_STR_BIZCARD6";
        public static readonly string ADDSOFT_STR_BIZCARD6_DESC = "ADDSOFT_STR_BIZCARD6_DESC";
        public static readonly string ADDSOFT_STR_IMAGEFOLIO = "ADDSOFT_STR_IMAGEFOLIO";     //ImageFolio
        public static readonly string ADDSOFT_STR_IMAGEFOLIO_DESC = "ADDSOFT_STR_IMAGEFOLIO_DESC"; //ImageFolio desc
        /// <summary>
        /// A single install button key serves the whole additional-software list.
        /// </summary>
        public static readonly string ADDSOFT_BTN_INSTALL = "ADDSOFT_BTN_INSTALL";    //Install Button

        //Option
        public static readonly string OPTION_STR_TOP = "OPTION_STR_TOP";       //txt title
        /// <summary>
        /// Two checkbox and description pairs, OMNIJOIN and DIAGNOSIS, where CHK is the checkbox
        /// label and STR its text.
        /// </summary>
        public static readonly string OPTION_CHK_OMNIJOIN = "OPTION_CHK_OMNIJOIN";   //chk option
        public static readonly string OPTION_STR_OMNIJOIN = "OPTION_STR_OMNIJOIN";   //desc option
        public static readonly string OPTION_CHK_DIAGNOSIS = "OPTION_CHK_DIAGNOSIS";  //chk option
        public static readonly string OPTION_STR_DIAGNOSIS = "OPTION_STR_DIAGNOSIS";  //desc option
        /// <summary>
        /// ENABLE and DISABLE are two alternative message keys for the same state.
        /// </summary>
        public static readonly string OPTION_MSG_BOC_ENABLE = "OPTION_MSG_BOC_ENABLE";   //msg boc is enable
        public static readonly string OPTION_MSG_BOC_DISABLE = "OPTION_MSG_BOC_DISABLE";  //msg boc is disable

        //Complete
        public static readonly string COMPLETE_STR_TOP = "COMPLETE_STR_TOP";      //txt complete title
        /// <summary>
        /// REGIST, TPP and UG each have a button key and a STR key; the inline comments give STR as
        /// URL text.
        /// </summary>
        public static readonly string COMPLETE_BTN_REGIST = "COMPLETE_BTN_REGIST";   //btn web regist
        public static readonly string COMPLETE_STR_REGIST = "COMPLETE_STR_REGIST";   //txt web regist URL
        public static readonly string COMPLETE_BTN_TPP = "COMPLETE_BTN_TPP";      //btn tpp
        public static readonly string COMPLETE_STR_TPP = "COMPLETE_STR_TPP";      //txt web TPP URL
        public static readonly string COMPLETE_BTN_UG = "COMPLETE_BTN_UG";       //btn User's Guide
        public static readonly string COMPLETE_STR_UG = "COMPLETE_STR_UG";       //txt User's Guide URL
        /// <summary>
        /// IPS has only STR and STR_IPS_DESC keys with no button, while MOBILE_SETUP below has a
        /// button key with no STR key.
        /// </summary>
        public static readonly string COMPLETE_STR_IPS = "COMPLETE_STR_IPS";      //txt IPS URL
        public static readonly string COMPLETE_BTN_MOBILE_SETUP = "COMPLETE_BTN_MOBILE_SETUP";   //btn Mobile Setup
        /// <summary>
        /// UTILITIES follows the IPS pattern: a STR key and a DESC key without a button.
        /// </summary>
        public static readonly string COMPLETE_STR_UTILITIES = "COMPLETE_STR_UTILITIES";      //txt Utilities URL
        public static readonly string COMPLETE_STR_IPS_DESC = "COMPLETE_STR_IPS_DESC";
        public static readonly string COMPLETE_STR_UTILITIES_DESC = "COMPLETE_STR_UTILITIES_DESC";
        public static readonly string COMPLETE_STR_FINISH = "COMPLETE_STR_FINISH";   //txt finish

        // INSTALL PAGE ID
        public static readonly string PAGE_COMPLETE = "CompletedInstallation";
        /// <summary>
        /// From here the values are mixed-case identifiers such as "CompletedInstallation" rather
        /// than upper-case text keys; there are ten PAGE_ fields.
        /// </summary>
        public static readonly string PAGE_ADDITIONAL = "AdditionalSoftware";
        public static readonly string PAGE_DEVICE_CONNECT = "DeviceConnect";
        public static readonly string PAGE_DEVICE_SEARCH = "DeviceSearch";
        public static readonly string PAGE_DEVICE_SELECT = "DeviceSelect";
        /// <summary>
        /// These five fields sit among the page IDs but are named like text keys; their values use
        /// the "DeviceSelect_" prefix, so they are distinct from the DEVICESELECT_ keys above.
        /// </summary>
        public static readonly string DEVICE_SELECT_HEADER = "DeviceSelect_TXT2_HEADER";
        public static readonly string DEVICE_SELECT_TXT_LOCAL = "DeviceSelect_TXT2_LOCAL";
        public static readonly string DEVICE_SELECT_TXT_LAN = "DeviceSelect_TXT2_LAN";
        public static readonly string DEVICE_SELECT_TXT_WLAN = "DeviceSelect_TXT2_WLAN";
        public static readonly string DEVICE_SELECT_TXT_LINK = "DeviceSelect_LINK";

        /// <summary>
        /// Page IDs for the remaining five pages; PAGE_RUN_INSTALLATION holds "RunInstallation".
        /// </summary>
        public static readonly string PAGE_FEATURE_SELECT = "FeatureSelect";
        public static readonly string PAGE_INTERFACE_SELECT = "InterfaceSelect";
        public static readonly string PAGE_LANGUAGE_SELECT = "LanguageSelect";
        public static readonly string PAGE_LICENSE_AGREEMENT = "LicenseAgreement";
        public static readonly string PAGE_RUN_INSTALLATION = "RunInstallation";
    }
}
