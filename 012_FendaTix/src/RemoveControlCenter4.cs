/*
 * Removes one model from the model list of a version 4 control-center registry tree. It first
 * blanks the LastInst value when that value names this model, so it no longer points at a deleted
 * key, then deletes the model's subkey.
 */
using System;
using SetupCommonLib;

namespace FendaTix
{
    public class RemoveControlCenter4
    {
        public static bool RemoveModelIFRegistry(string modelIFKey)
        {
            bool result = false;

            //Model List
            string modelListPath = InConstants.REG_KEY_MODELLIST;
            string lastInst = HandleRegistry.GetLocalMachineRegistryValue<string>(modelListPath, "LastInst");
            if (string.Equals(modelIFKey, lastInst, StringComparison.OrdinalIgnoreCase))
            {
                //最終インストールの場合は空文字に変更
                HandleRegistry.SetLocalMachineRegistryValue<string>(modelListPath, "LastInst", string.Empty);
            }

            modelListPath += @"\" + modelIFKey;
            if (HandleRegistry.CheckLocalMachineRegistryKeyExist(modelListPath))
            {
                result = HandleRegistry.DeleteLocalMachineRegistryKeyTree(modelListPath, false);
            }

            // The result is false when the subkey was already absent, even if LastInst was
            // cleared.
            return result;
        }

        private static class InConstants
        {
            public static readonly string REG_KEY_MODELLIST = @"SOFTWARE\Rendatix\ControlCenter\4.x\Model List";
        }
    }
}
