// Stand-in for the host editor's DriverControl, the base of a driver's device editing screen:
// the host sets m_api and Group, calls UpdateData, and listens to Closed.
using System;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DriverControl : UserControl
    {
        public DriverApi m_api;
        private string m_group;

        public event EventHandler Closed;

        public virtual string Group
        {
            get { return m_group; }
            set { m_group = value; }
        }

        public virtual uint UpdateData(bool bSave)
        {
            return DoDataExchange(bSave);
        }

        public virtual uint DoDataExchange(bool bSave)
        {
            return 0;
        }

        protected void PerformClosed(object sender, EventArgs e)
        {
            if (Closed != null)
                Closed(sender, e);
        }
    }
}
