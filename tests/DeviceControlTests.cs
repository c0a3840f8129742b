/*
 * Runs the device editing screen as the host joins it and checks its child controls, found by
 * name, and the address kept in the shared DriverApi under "dev,address". Open builds and loads
 * each screen, and the expected texts follow the formats and limits of the DriverApi stub. The
 * assembly attribute below makes every test in the assembly run one at a time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.TORRITIA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeVel.Drivers.TORRITIA.Tests
{
    // The device screen as the host joins it: m_api and Group set, UpdateData(false), shown in a form.
    public class DeviceControlTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own form and
        /// store.
        /// </summary>
        private readonly Form m_form = new Form();
        private readonly DriverApi m_api = new DriverApi();
        private DeviceControl m_device;
        private int m_closed;

        /// <summary>
        /// Opening again adds a second screen to the same form and shares the store, so the new
        /// address replaces the old one and m_device moves to the newest screen.
        /// </summary>
        private void Open(string strGroup, string strAddress)
        {
            m_api["dev,model"] = "0";
            m_api["dev,address"] = strAddress;
            m_device = new DeviceControl();
            m_device.m_api = m_api;
            m_device.Group = strGroup;
            m_device.UpdateData(false);
            // Subscribed after loading, so only closes caused by the test's own clicks are
            // counted.
            m_device.Closed += delegate { m_closed++; };
            m_form.Controls.Add(m_device);
            m_form.Show();
        }

        private T Child<T>(string strName) where T : Control
        {
            // A missing name gives null, which the cast lets through, so the failure shows where
            // the control is used.
            return (T)m_device.Controls[strName];
        }

        private static string Items(ComboBox combo)
        {
            return string.Join(" ", combo.Items.Cast<string>());
        }

        public void Dispose()
        {
            m_form.Dispose();
        }

        [Fact]
        public void EachGroupOpensWithItsTypeList()
        {
            Open("guidsystemdevice", null);
            // The system group offers only D, the one type the stub counts as a system device.
            Assert.Equal("D", Items(Child<ComboBox>("ComboDeviceType")));
            Open("guibitdevice", null);
            Assert.Equal("STOP ORG JOGP JOGM INCHP INCHM SERVO BRK RESET INB OUTB OPTB", Items(Child<ComboBox>("ComboDeviceType")));
            Open("guiworddevice", null);
            Assert.Equal("START POINT POINT_ TEACH DELETE K D IN OUT OPT WIN WOUT ALM WARN REC MSG IF CONT ROBOT VER RUNALM",
                Items(Child<ComboBox>("ComboDeviceType")));
        }

        /// <summary>
        /// Expected numbers follow the stub's DeviceItemToString: three digits for POINT types, two
        /// for REC, and no padding otherwise, so "D0100" shows as "100".
        /// </summary>
        [Theory]
        [InlineData("POINT_12.S", "POINT_", "012", "S")]
        [InlineData("REC5.T", "REC", "05", "T")]
        [InlineData("D0100", "D", "100", null)]
        public void StoredAddressLoads(string strStored, string strType, string strNumber, string strAddressType)
        {
            Open("guiworddevice", strStored);
            Assert.Equal(strType, Child<ComboBox>("ComboDeviceType").Text);
            Assert.Equal(strNumber, Child<TextBox>("EditAddress").Text);
            Assert.Equal(strAddressType != null, Child<ComboBox>("ComboAddressType").Visible);
            if (strAddressType != null)
                Assert.Equal(strAddressType, Child<ComboBox>("ComboAddressType").Text);
        }

        /// <summary>
        /// K5 parses as a word device, but its type code is not the system one, so the screen
        /// stores the default instead; the bit group's default is INB0 and the others' is D0, as
        /// the stub's GetDefaultAddress gives them.
        /// </summary>
        [Theory]
        [InlineData("guibitdevice", "D100", "INB0")]   // a word device on the bit screen
        [InlineData("guidsystemdevice", "K5", "D0")]   // not a system device
        [InlineData("guidsystemdevice", null, "D0")]   // none stored
        public void AddressTheGroupCannotShowIsReplacedByTheDefault(string strGroup, string strStored, string strDefault)
        {
            Open(strGroup, strStored);
            Assert.Equal(strDefault, m_api["dev,address"]);
            Assert.Equal(strDefault, Child<ComboBox>("ComboDeviceType").Text + Child<TextBox>("EditAddress").Text);
        }

        [Fact]
        public void ChoosingATypeSetsTheScreenUp()
        {
            Open("guiworddevice", "D100");
            ComboBox type = Child<ComboBox>("ComboDeviceType");
            Assert.True(Child<Button>("bnDetails").Visible);

            // START takes no number, so the box is emptied and the keypad and details button are
            // shut off.
            type.SelectedItem = "START";
            Assert.Equal("", Child<TextBox>("EditAddress").Text);
            Assert.False(Child<TextBox>("EditAddress").Enabled);
            foreach (string strButton in new[] { "Btn0", "Btn5", "Btn9", "BtnClr", "BtnBack" })
                Assert.False(Child<Button>(strButton).Enabled);
            Assert.False(Child<Button>("bnDetails").Visible);

            type.SelectedItem = "REC";
            Assert.True(Child<TextBox>("EditAddress").Enabled);
            // REC narrows the box and shows the address-type list, filled with REC's types in the
            // stub's order.
            Assert.Equal(35, Child<TextBox>("EditAddress").Width);
            Assert.True(Child<ComboBox>("ComboAddressType").Visible);
            Assert.Equal("F T P S M N C V I O", Items(Child<ComboBox>("ComboAddressType")));

            type.SelectedItem = "WOUT";
            Assert.Equal(96, Child<TextBox>("EditAddress").Width);
            Assert.False(Child<ComboBox>("ComboAddressType").Visible);
            Assert.True(Child<Button>("bnDetails").Visible);
        }

        [Fact]
        public void KeypadEditsTheBox()
        {
            Open("guiworddevice", "D12");
            TextBox box = Child<TextBox>("EditAddress");
            // With the caret after "1", Btn5 inserts to give "152" and moves the caret past the
            // new digit; a selection is replaced, so "15" becomes "9".
            box.Select(1, 0);
            Child<Button>("Btn5").PerformClick();
            Assert.Equal("152", box.Text);
            Assert.Equal(2, box.SelectionStart);
            box.Select(0, 2);
            Child<Button>("Btn9").PerformClick();
            Assert.Equal("92", box.Text);
            // Back removes the digit before the caret, here the "9"; at the start of the box it
            // does nothing, and with a selection it removes the selection.
            Child<Button>("BtnBack").PerformClick();
            Assert.Equal("2", box.Text);
            box.Select(0, 0);
            Child<Button>("BtnBack").PerformClick();
            Assert.Equal("2", box.Text);
            box.SelectAll();
            Child<Button>("BtnBack").PerformClick();
            Assert.Equal("", box.Text);
            Child<Button>("Btn7").PerformClick();
            Child<Button>("BtnClr").PerformClick();
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void EnterStoresTheNormalizedAddressAndCloses()
        {
            Open("guiworddevice", "POINT1.M");
            Child<TextBox>("EditAddress").Text = "7";
            Child<ComboBox>("ComboAddressType").SelectedItem = "ZH";
            Child<Button>("BtnEnt").PerformClick();
            // The number is padded to three digits and joined to the address type with a dot.
            Assert.Equal("POINT007.ZH", m_api["dev,address"]);
            Assert.Equal(1, m_closed);

            // The screen stays usable after Closed, and a type without a number is stored by its
            // name alone.
            Child<ComboBox>("ComboDeviceType").SelectedItem = "RUNALM";
            Child<Button>("BtnEnt").PerformClick();
            Assert.Equal("RUNALM", m_api["dev,address"]);
            Assert.Equal(2, m_closed);
        }

        /// <summary>
        /// Each number fails the stub's parse or limit: empty and "12x" are not plain digits, 65536
        /// is above the 16-bit maximum, and POINT and REC allow only 999 and 99.
        /// </summary>
        [Theory]
        [InlineData("D", "")]
        [InlineData("D", "12x")]
        [InlineData("D", "65536")]
        [InlineData("POINT", "1000")]
        [InlineData("REC", "100")]
        public void EnterRefusesAnInvalidAddress(string strType, string strNumber)
        {
            Open("guiworddevice", null);
            string strStored = (string)m_api["dev,address"];
            Child<ComboBox>("ComboDeviceType").SelectedItem = strType;
            TextBox box = Child<TextBox>("EditAddress");
            box.Text = strNumber;
            Child<Button>("BtnEnt").PerformClick();
            Assert.Equal(strStored, m_api["dev,address"]);
            Assert.Equal(0, m_closed);
            // A refused entry selects the whole box, so the next digit replaces it.
            Assert.Equal(box.Text.Length, box.SelectionLength);
        }
    }
}
