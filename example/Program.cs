// Example host: does the host editor's part for the driver's two screens, and no more.
// Arguments: group [stored address [stored node]]
using System;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.TORRITIA;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        DriverApi api = new DriverApi();
        api["dev,model"] = "0";
        if (args.Length > 1)
            api["dev,address"] = args[1];
        if (args.Length > 2)
            api["[node],Node"] = args[2];

        DeviceControl device = new DeviceControl();
        device.m_api = api;
        device.Group = args.Length > 0 ? args[0] : "guiworddevice";
        device.UpdateData(false);
        // Qualified because both imported namespaces declare MachineSIOControl, so the bare name
        // would be ambiguous.
        BradeVel.Drivers.TORRITIA.MachineSIOControl node = new BradeVel.Drivers.TORRITIA.MachineSIOControl();
        node.m_api = api;
        node.DoDataExchange(false);
        // Stacks the settings screen below the device screen, and the form's client size is then
        // the device width by the node's bottom.
        node.Top = device.Bottom;

        Form form = new Form();
        form.Text = device.Group;
        form.ClientSize = new Size(device.Width, node.Bottom);
        form.Controls.Add(device);
        form.Controls.Add(node);
        // The device screen raises Closed when an edit is entered, which ends the run.
        device.Closed += delegate { form.Close(); };
        form.FormClosed += delegate
        {
            // Only the settings screen is saved here; the device address is whatever Enter stored,
            // or the loaded or default value if Enter was never pressed.
            node.DoDataExchange(true);
            Console.WriteLine("dev,address={0}", api["dev,address"]);
            Console.WriteLine("[node],Node={0}", api["[node],Node"]);
        };
        Application.Run(form);
    }
}
