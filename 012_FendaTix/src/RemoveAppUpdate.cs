/*
 * Cleans up the application-update registry tree when a model is uninstalled. It deletes the
 * model's own subkey once no other BrMfInfo entry shares its model name. Then, for each shared
 * feature key under Common, it checks whether the company still has the matching feature
 * registered under InstalledInformation; if not, it releases one install reference, deleting the
 * key at count 1 or decrementing otherwise. Last, Common itself is deleted when it has no subkeys
 * left, so that check has to come after all the feature keys are handled.
 */
using System.Collections.Generic;
using SetupCommonLib;

namespace FendaTix
{
    public class RemoveAppUpdate
    {
        public static void RemoveInfo(string companyName, string modelName)
        {
            // CheckSameModelExist is true only when two or more BrMfInfo entries carry this model
            // name, so with one matching entry or none the per-model key is removed, and with two
            // it is kept.
            if (RemoveBrMfInfo.CheckSameModelExist(modelName) == false)
            {
                //ユーニークモデルKEYを削除
                string uniqueModelKeyPath = InConstants.REG_KEY_APPUPDATE + @"\" + modelName;
                // The whole tree under the model key goes in one call.
                HandleRegistry.DeleteLocalMachineRegistryKeyTree(uniqueModelKeyPath, false);
            }

            // The CC4 reference is released only when neither the mfp nor the ds flavour of the
            // feature is still registered for the company; if either remains, the count is left
            // alone.
            if (RemoveInstalledInformation.CheckFeatureKeyExist(companyName, "ControlCenter4.mfp") == false &&
                RemoveInstalledInformation.CheckFeatureKeyExist(companyName, "ControlCenter4.ds") == false)
            {
                //CC4SampleキーのInstallCount更新
                string cc4FeatureKeyPath = InConstants.REG_KEY_APPUPDATE + @"\Common\CC4";
                // Nothing is created or written when the feature key is absent.
                if (HandleRegistry.CheckLocalMachineRegistryKeyExist(cc4FeatureKeyPath))
                {
                    // Read only after the existence check, so the value comes from a key known to
                    // be present.
                    int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(cc4FeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT);
                    // A count of 1 means this was the last user, so the whole key goes. Any other
                    // value is decremented, e.g. 3 becomes 2; a count never goes below 0.
                    if (installCount == 1)
                    {
                        //CC4SampleキーのInstallCountが1ならCC4SampleKeyごと削除
                        HandleRegistry.DeleteLocalMachineRegistryKeyTree(cc4FeatureKeyPath, false);
                    }
                    else
                    {
                        //CC4SampleキーのInstallCountが1以上ならInstallCount更新
                        installCount = System.Math.Max(installCount - 1, 0);
                        // Writing back the decremented count keeps the key; a stored 0 stays 0 and
                        // the key is not deleted.
                        HandleRegistry.SetLocalMachineRegistryValue<int>(cc4FeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT, installCount);
                    }
                }
            }

            // The same release pattern repeats per feature: PCFaxTx maps to FXT, StatusMonitor to
            // STM, PCFaxReceive to FXR, StatusMonitorDS to ASM and SoftwareUpdateNotification to
            // SUT, each with its own count.
            if (RemoveInstalledInformation.CheckFeatureKeyExist(companyName, "PCFaxTx") == false)
            {
                //FXTキーのInstallCount更新
                string fxtFeatureKeyPath = InConstants.REG_KEY_APPUPDATE + @"\Common\FXT";
                if (HandleRegistry.CheckLocalMachineRegistryKeyExist(fxtFeatureKeyPath))
                {
                    int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(fxtFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT);
                    // Example: a stored count of 2 is written back as 1, and the next uninstall
                    // that reaches here deletes the FXT key.
                    if (installCount == 1)
                    {
                        //FXTキーのInstallCountが1ならFXTキーごと削除
                        HandleRegistry.DeleteLocalMachineRegistryKeyTree(fxtFeatureKeyPath, false);
                    }
                    else
                    {
                        //FXTキーのInstallCountが1以上ならInstallCount更新
                        installCount = System.Math.Max(installCount - 1, 0);
                        HandleRegistry.SetLocalMachineRegistryValue<int>(fxtFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT, installCount);
                    }
                }
            }

            // StatusMonitor and StatusMonitorDS are checked separately, so the STM and ASM counts
            // can drop on different uninstalls.
            if (RemoveInstalledInformation.CheckFeatureKeyExist(companyName, "StatusMonitor") == false)
            {
                //STMキーのInstallCount更新
                string stmFeatureKeyPath = InConstants.REG_KEY_APPUPDATE + @"\Common\STM";
                if (HandleRegistry.CheckLocalMachineRegistryKeyExist(stmFeatureKeyPath))
                {
                    int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(stmFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT);
                    if (installCount == 1)
                    {
                        //STMキーのInstallCountが1ならSTMキーごと削除
                        HandleRegistry.DeleteLocalMachineRegistryKeyTree(stmFeatureKeyPath, false);
                    }
                    else
                    {
                        //STMキーのInstallCountが1以上ならInstallCount更新
                        installCount = System.Math.Max(installCount - 1, 0);
                        HandleRegistry.SetLocalMachineRegistryValue<int>(stmFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT, installCount);
                    }
                }
            }

            if (RemoveInstalledInformation.CheckFeatureKeyExist(companyName, "PCFaxReceive") == false)
            {
                //FXRキーのInstallCount更新
                string fxrFeatureKeyPath = InConstants.REG_KEY_APPUPDATE + @"\Common\FXR";
                if (HandleRegistry.CheckLocalMachineRegistryKeyExist(fxrFeatureKeyPath))
                {
                    int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(fxrFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT);
                    if (installCount == 1)
                    {
                        //FXRキーのInstallCountが1ならFXRキーごと削除
                        HandleRegistry.DeleteLocalMachineRegistryKeyTree(fxrFeatureKeyPath, false);
                    }
                    else
                    {
                        //FXRキーのInstallCountが1以上ならInstallCount更新
                        installCount = System.Math.Max(installCount - 1, 0);
                        HandleRegistry.SetLocalMachineRegistryValue<int>(fxrFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT, installCount);
                    }
                }
            }

            if (RemoveInstalledInformation.CheckFeatureKeyExist(companyName, "StatusMonitorDS") == false)
            {
                //ASMキーのInstallCount更新
                string asmFeatureKeyPath = InConstants.REG_KEY_APPUPDATE + @"\Common\ASM";
                if (HandleRegistry.CheckLocalMachineRegistryKeyExist(asmFeatureKeyPath))
                {
                    int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(asmFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT);
                    if (installCount == 1)
                    {
                        //ASMキーのInstallCountが1ならASMキーごと削除
                        HandleRegistry.DeleteLocalMachineRegistryKeyTree(asmFeatureKeyPath, false);
                    }
                    else
                    {
                        //ASMキーのInstallCountが1以上ならInstallCount更新
                        installCount = System.Math.Max(installCount - 1, 0);
                        HandleRegistry.SetLocalMachineRegistryValue<int>(asmFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT, installCount);
                    }
                }
            }

            if (RemoveInstalledInformation.CheckFeatureKeyExist(companyName, "SoftwareUpdateNotification") == false)
            {
                //SUTキーのInstallCount更新
                string sutFeatureKeyPath = InConstants.REG_KEY_APPUPDATE + @"\Common\SUT";
                if (HandleRegistry.CheckLocalMachineRegistryKeyExist(sutFeatureKeyPath))
                {
                    int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(sutFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT);
                    if (installCount == 1)
                    {
                        //SUTキーのInstallCountが1ならSUTキーごと削除
                        HandleRegistry.DeleteLocalMachineRegistryKeyTree(sutFeatureKeyPath, false);
                    }
                    else
                    {
                        //SUTキーのInstallCountが1以上ならInstallCount更新
                        installCount = System.Math.Max(installCount - 1, 0);
                        HandleRegistry.SetLocalMachineRegistryValue<int>(sutFeatureKeyPath, InConstants.REG_NAME_INSTALL_COUNT, installCount);
                    }
                }
            }

            // This check runs after all six feature blocks because each of them may have just
            // deleted a subkey of Common.
            string commonKeyPath = InConstants.REG_KEY_APPUPDATE + @"\Common";
            List<string> subKeyNameList = HandleRegistry.EnumrateLocalMachineSubKeyNames(commonKeyPath);
            // A null list is treated like an empty one, so Common is also deleted when enumeration
            // yields nothing.
            if (subKeyNameList == null || subKeyNameList.Count == 0)
            {
                //Commonキーにサブキーがなくなる場合はCommonキーごと削除
                HandleRegistry.DeleteLocalMachineRegistryKeyTree(commonKeyPath, false);
            }
        }

        private static class InConstants
        {
            /// <summary>
            /// Model-specific keys are named directly beneath this path, while shared feature
            /// counts live beneath its Common subkey.
            /// </summary>
            public static readonly string REG_KEY_APPUPDATE = @"SOFTWARE\Rendatix\Rendatix MFL-Pro\ApplicationVersion";

            /// <summary>
            /// InstallCount is read and written as an integer value on each feature key.
            /// </summary>
            public static readonly string REG_NAME_INSTALL_COUNT = "InstallCount";
        }
    }
}
