/*
 * Checks the driver's node settings screen: "5" in the store loads into the udNode up-down, 16
 * saves back as "16", and the default button returns the box and then the store to 1. The bare
 * MachineSIOControl names the driver's class in BradeVel.Drivers.TORRITIA, because the enclosing
 * namespace is searched before the using directives.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.TORRITIA.Tests
{
    public class MachineSIOControlTests
    {
        [Fact]
        public void NodeLoadsSavesAndDefaults()
        {
            DriverApi api = new DriverApi();
            api["[node],Node"] = "5";
            MachineSIOControl sio = new MachineSIOControl();
            sio.m_api = api;
            using (Form form = new Form())
            {
                form.Controls.Add(sio);
                form.Show();
                sio.DoDataExchange(false);
                NumericUpDown node = (NumericUpDown)sio.Controls["udNode"];
                Assert.Equal(5, node.Value);
                Assert.False(sio.Controls["lbComment"].Visible);

                node.Value = 16;
                sio.DoDataExchange(true);
                Assert.Equal("16", api["[node],Node"]);

                sio.bnDefault.PerformClick();
                Assert.Equal(1, node.Value);
                sio.DoDataExchange(true);
                Assert.Equal("1", api["[node],Node"]);
            }
        }
    }
}
