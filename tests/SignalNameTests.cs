/*
 * Checks the signal-name dialog that the device screen's details button opens: what it lists and
 * preselects, what OK and Cancel leave in the number box, and the warning shown when the signal
 * definition file is absent. The constructor opens one word-group screen holding "D100". The
 * listed signals come from SDF/Signals.sdf beside the driver assembly, so the expected texts
 * depend on that file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.TORRITIA.Tests
{
    // The details button opens its dialog modally; a timer acts on it from inside the modal loop.
    public class SignalNameTests : IDisposable
    {
        private readonly Form m_form = new Form();
        private readonly DriverApi m_api = new DriverApi();
        private readonly DeviceControl m_device = new DeviceControl();

        public SignalNameTests()
        {
            m_api["dev,model"] = "0";
            m_api["dev,address"] = "D100";
            m_device.m_api = m_api;
            m_device.Group = "guiworddevice";
            m_device.UpdateData(false);
            m_form.Controls.Add(m_device);
            m_form.Show();
        }

        public void Dispose()
        {
            m_form.Dispose();
        }

        // Clicks the details button (of m_device unless another screen is named) and hands the
        // modal form that it opens to onOpen.
        private Form ClickDetails(Action<Form> onOpen, DeviceControl device = null)
        {
            Form opened = null;
            // A Windows Forms timer ticks on the UI thread, so its handler runs while PerformClick
            // waits in the dialog's loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Any open form other than the host form counts, so a warning form is caught too.
                opened = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != m_form);
                if (opened == null)
                    return;
                // Stopped before onOpen, so the callback runs once even if it takes longer than a
                // tick.
                timer.Stop();
                onOpen(opened);
            };
            timer.Start();
            ((Button)(device ?? m_device).Controls["bnDetails"]).PerformClick();
            // PerformClick returns once the modal form closes; if none opened, it returns at once
            // and null comes back.
            timer.Dispose();
            return opened;
        }

        private static void Choose(Form dialog, int iSignal, string strButton)
        {
            ((ListBox)dialog.Controls["lbSignal"]).SelectedIndex = iSignal;
            ((Button)dialog.Controls[strButton]).PerformClick();
        }

        [Fact]
        public void DetailsPutsTheChosenSignalInTheBox()
        {
            TextBox box = (TextBox)m_device.Controls["EditAddress"];
            string[] listed = null;
            int iPreselected = -1;
            ClickDetails(dialog =>
            {
                ListBox list = (ListBox)dialog.Controls["lbSignal"];
                listed = list.Items.Cast<string>().ToArray();
                iPreselected = list.SelectedIndex;
                Choose(dialog, 2, "bnOK");
            });
            Assert.Equal(new[] { "D100  Target position", "D101  Current position", "D102  Alarm code" }, listed);
            // The first entry is preselected because its number matches the stored 100; choosing
            // index 2 puts only "102" in the box.
            Assert.Equal(0, iPreselected);
            Assert.Equal("102", box.Text);

            ((Button)m_device.Controls["BtnEnt"]).PerformClick();
            // Enter keeps the D type with the chosen number.
            Assert.Equal("D102", m_api["dev,address"]);

            ClickDetails(dialog => Choose(dialog, 1, "bnCancel"));
            Assert.Equal("102", box.Text);

            // Later repaints keep what the keypad enters.
            ((Button)m_device.Controls["BtnClr"]).PerformClick();
            ((Button)m_device.Controls["Btn5"]).PerformClick();
            m_device.Refresh();
            Assert.Equal("5", box.Text);

            // So do its repaints while another screen's dialog is open.
            DeviceControl other = new DeviceControl { m_api = m_api, Group = "guiworddevice", Top = m_device.Bottom };
            other.UpdateData(false);
            m_form.Controls.Add(other);
            ClickDetails(dialog => { m_device.Refresh(); dialog.Close(); }, other);
            Assert.Equal("5", box.Text);
        }

        [Fact]
        public void DetailsWarnsWhenTheFileIsMissing()
        {
            string strFile = Path.Combine(Path.GetDirectoryName(typeof(DeviceControl).Assembly.Location), "SDF", "Signals.sdf");
            // Moved aside so reading it fails; the finally block puts it back even when an
            // assertion fails, so later tests still find it.
            File.Move(strFile, strFile + ".away");
            try
            {
                Form warning = ClickDetails(dialog => dialog.Close());
                Assert.Equal("Warning", warning.Text);
                // The warning is its own form, not the signal dialog.
                Assert.IsNotType<SignalName>(warning);
            }
            finally
            {
                File.Move(strFile + ".away", strFile);
            }
        }
    }
}
