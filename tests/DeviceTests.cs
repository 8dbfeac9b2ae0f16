using System;
using System.Windows.Forms;
using Xunit;

namespace I7532FD.Tests
{
    /// <summary>The Basic page: listing the units, device info, read, write, file.</summary>
    public class DeviceTests
    {
        [Fact]
        public void StartListsEachUnitWithItsBoardIdInHex()
        {
            Ui.Run("20E:1A2B:66:12A4,20E:C0DE:65:1", ui =>
            {
                ComboBox list = ui.Get<ComboBox>("cboModuleName");
                Assert.Equal(new object[] { "I-7532-FD (1A2B)", "I-7532-FD (C0DE)" }, new object[] { list.Items[0], list.Items[1] });
                Assert.Equal(0, list.SelectedIndex);
                Assert.True(ui.Get<Button>("btnGetDeviceConfig").Enabled);
            });
        }
    }
}
