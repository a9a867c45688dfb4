using TwDsUi.Models;
using TwDsUi.ViewModels;
using Xunit;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.Tests
{
    /// <summary>
    /// The settings window of command version 257 edits a copy of the tab's parameters.
    /// </summary>
    public class SettingWindowTests
    {
        [Fact]
        public void AutoSizeBox_CanBeUnchecked()
        {
            var param = new TWDSUI_SCANNER_PARAMETERS();
            param.scanAreaInfo.papertype = TWDSUI_PAPERTYPE.AUTOSIZE;
            var vm = new SettingWindowVM(new SettingWindowModel(param));

            vm.autosizeIsChecked = false;

            Assert.False(vm.autosizeIsChecked);
        }
    }
}
