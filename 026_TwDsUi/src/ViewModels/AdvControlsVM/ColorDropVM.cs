/*
 * Lets the user pick which colour the scanner drops out (chromatic, red, green, blue or custom) by
 * mapping a combo box index onto five exclusive flags of the AdvancedSettingsModel. The item list
 * is built once at construction from the DROPOUTCOLOR values, with localized names. Selecting the
 * custom entry opens a native Color Drop dialog through ColorDropDialog.dll, seeded with the
 * model's custom colour, level and keep-dark flag. The dialog's values are copied back only when
 * it reports OK. Two commands bound to the drop-down's open and close events let the user reopen
 * the dialog by picking custom again, even though the index then does not change.
 */
using System;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using Livet;
using Livet.Commands;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class ColorDropVM : PageVM
    {
        /// <summary>
        /// Set when the drop-down opens and cleared whenever the index setter runs. CHANGEINDEX
        /// uses it to tell a close with no new selection apart from one where the setter already
        /// showed the dialog.
        /// </summary>
        private bool IsChangeEvent;
        /// <summary>
        /// Parent window handle passed to the native dialog. It stays IntPtr.Zero until the view
        /// assigns it.
        /// </summary>
        private IntPtr _handol;
        private ObservableSynchronizedCollection<ColorDropItemsVM> _ColorDropItems;
        private ViewModelCommand _DropDownOpenedCmd;
        private ViewModelCommand _DropDownClodedCmd;


        public IntPtr handol
        {
            get { return _handol; }
            set { _handol = value; }
        }

        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public ColorDropVM(AdvancedSettingsModel model)
        {
            this.model = model;
            IsChangeEvent = false;
            Settingcap();
        }

        public ObservableSynchronizedCollection<ColorDropItemsVM> ColorDropItems
        {
            get { return _ColorDropItems; }
            set
            {
                if (_ColorDropItems == value)
                    return;
                _ColorDropItems = value;
                RaisePropertyChanged("ColorDropItems");
            }
        }

        public int ColorDropSelectIndex
        {
            get {
                // Checks the flags in the fixed order chromatic, red, green, blue, custom. If
                // several are set the earliest wins, and if none is set index 0 is reported.
                if (model.DropChromaticColor == true)
                {
                    return 0;
                }
                else if (model.DropRed == true)
                {
                    return 1;
                }
                else if (model.DropGreen == true)
                {
                    return 2;
                }
                else if (model.DropBlue == true)
                {
                    return 3;
                }
                else if (model.DropCustom == true)
                {
                    return 4;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Clearing the flag here means the following drop-down close does not open the
                // custom dialog a second time after this setter has already done so.
                IsChangeEvent = false;
                SetColorDropParam(value);
                // The dialog opens only when the new index lands on the custom entry, index 4.
                if (model.DropCustom == true)
                {
                    CustomDrop();
                }
            }
        }

        /// <summary>
        /// Builds the combo items. SelectID is the running position, so the item order must match
        /// the 0 to 4 index mapping used by ColorDropSelectIndex and SetColorDropParam.
        /// </summary>
        void Settingcap()
        {
            TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR type;

            int i = 0;

            _ColorDropItems = new ObservableSynchronizedCollection<ColorDropItemsVM>();

            // Walks the enum upward from CHROMATUCCOLOR by adding 1 and stops once its integer
            // value passes 4, so the enum values must be consecutive through CUSTOMDROP for each
            // colour to appear once.
            for(type = TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR.CHROMATUCCOLOR; (int)type <= 4; type =  type + 1)
            {
                string name;

                name = GetName(type);
                _ColorDropItems.Add(new ColorDropItemsVM { eDropOutColor = type, DisplayName = name, SelectID = i });
                i++;
            }

        }

        string GetName(TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR eColor)
        {
            // Any value not listed in the switch yields an empty name.
            string strName ="";

            switch (eColor)
            {
                case TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR.CHROMATUCCOLOR: strName = ResourceLoader.Load("MENU_CD_CHROMATIC");   break;
                case TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR.DROPRED:        strName = ResourceLoader.Load("MENU_CD_RED");        break;
                case TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR.DROPGREEN:      strName = ResourceLoader.Load("MENU_CD_GREEN");      break;
                case TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR.DROPBLUE:       strName = ResourceLoader.Load("MENU_CD_BLUE");       break;
                case TwDsUiSample.TwUiIfDefines.DROPOUTCOLOR.CUSTOMDROP:     strName = ResourceLoader.Load("MENU_CD_CUSTOM");     break;
            }

            return strName;
        }


        void SetColorDropParam(int index)
        {
            // All five flags are cleared first so that exactly one ends up set. An index outside 0
            // to 4, such as -1, falls back to chromatic.
            model.DropChromaticColor = false;
            model.DropRed = false;
            model.DropGreen = false;
            model.DropBlue = false;
            model.DropCustom = false;

            switch (index)
            {
                case 0:   model.DropChromaticColor = true; break;
                case 1:   model.DropRed = true; break;
                case 2:   model.DropGreen = true; break;
                case 3:   model.DropBlue = true; break;
                case 4:   model.DropCustom = true; break;
                default:  model.DropChromaticColor = true;break;
            }
        }


        /// <summary>
        /// Sequential layout, so the three ints reach the native side in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Color
        {
            public int red;
            public int green;
            public int blue;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Param
        {
            public Color color;
            public int level;
            /// <summary>
            /// Marshaled as a 4-byte Win32 BOOL rather than a 1-byte value.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.Bool)]
            public bool leaveDarkerColor;
        }

        /// <summary>
        /// The handle returned by CreateColorDropInstance is passed to each later call and released
        /// with DestroyColorDropInstance.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// Create instance for Color Drop dialog
            /// </summary>
            [DllImport("ColorDropDialog.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
            public static extern IntPtr CreateColorDropInstance();

            /// <summary>
            /// Set the color drop setting to the dialog
            /// hHandle: Instance handle
            /// sParam: Color drop setting
            /// </summary>
            [DllImport("ColorDropDialog.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
            public static extern void SetColorDropParams(IntPtr hHandle, Param sParam);

            /// <summary>
            /// Show Color Drop dialog
            /// hHandle: Instance handle
            /// hWnd: Handle of the parent window
            /// title: Title of the dialog.
            /// dwLangID: Language ID.
            /// Return: 1:OK
            /// </summary>
            [DllImport("ColorDropDialog.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
            public static extern IntPtr ShowColorDropDialog(IntPtr hHandle, IntPtr hWnd, String title, UInt32 dwLangID);

            /// <summary>
            /// Get the color drop setting from the dialog
            /// hHandle: Instance handle
            /// sParam: [out] Color drop setting
            /// </summary>
            [DllImport("ColorDropDialog.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
            public static extern bool GetColorDropParams(IntPtr hHandle, ref Param sParam);

            /// <summary>
            /// Destroy instance for Color Drop dialog
            /// hHandle: Instance handle
            /// </summary>
            [DllImport("ColorDropDialog.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
            public static extern void DestroyColorDropInstance(IntPtr hHandle);

        }

        /// <summary>
        /// Round-trips the custom drop settings through the native dialog. It creates an instance,
        /// loads it with the model's values and shows it under handol, titled with the driver name.
        /// It reads the values back only on OK and then destroys the instance, so Cancel leaves the
        /// model unchanged.
        /// </summary>
        void CustomDrop()
        {
            try
            {
                Param param = new Param();
                param.color.red = model.DropCustomRedVal;
                param.color.green = model.DropCustomGreenVal;
                param.color.blue = model.DropCustomBlueVal;

                // DropCustomLevel is unsigned in the model and an int in the native struct, so it
                // is cast in each direction.
                param.level = (int)model.DropCustomLevel;

                param.leaveDarkerColor = model.DropCustomKeepDarkColor;

                //   create instance for Color Drop dialog
                IntPtr hHandle = NativeMethods.CreateColorDropInstance();

                //   set the color drop setting to the dialog
                NativeMethods.SetColorDropParams(hHandle, param);


                //   display Color Drop dialog
                //   if OK button is pressed, then param will be changed.
                if ((System.IntPtr)NativeMethods.ShowColorDropDialog(hHandle, handol, App.driverName, System.Convert.ToUInt32(App.langId)) == (IntPtr)1)

                {
                    //   get the color drop setting from the dialog
                    NativeMethods.GetColorDropParams(hHandle, ref param);

                    //   set the color drop setting to the model
                    model.DropCustomRedVal = param.color.red;
                    model.DropCustomGreenVal = param.color.green;
                    model.DropCustomBlueVal = param.color.blue;

                    model.DropCustomLevel = (uint)param.level;

                    model.DropCustomKeepDarkColor = param.leaveDarkerColor;

                }

                //   destroy instance for Color Drop dialog
                NativeMethods.DestroyColorDropInstance(hHandle);

            }
            catch
            {

            }
        }

        public ViewModelCommand DropDownOpenedCmd
        {
            get
            {
                if (_DropDownOpenedCmd == null)
                {
                    // Created on first access and then reused, so bindings always get the same
                    // command instance.
                    _DropDownOpenedCmd = new ViewModelCommand(OPENDROPDOWN);
                }
                return _DropDownOpenedCmd;
            }
        }

        private void OPENDROPDOWN()
        {
            // Marks that the user opened the list. An index change while it is open clears this
            // again.
            IsChangeEvent = true;
        }

        public ViewModelCommand DropDownClodedCmd
        {
            get
            {
                if (_DropDownClodedCmd == null)
                {
                    _DropDownClodedCmd = new ViewModelCommand(CHANGEINDEX);
                }
                return _DropDownClodedCmd;
            }
        }

        private void CHANGEINDEX()
        {
            // Reopens the custom dialog when the list closes with custom still selected and no
            // index change happened while it was open, for example when the user picks Custom
            // while it was already chosen.
            if (model.DropCustom == true && IsChangeEvent == true)
            {
                CustomDrop();
            }
        }

    }
}
