// Stand-in for the host editor's MachineSIOControl, the base of a driver's settings screen: the host
// sets m_api and calls DoDataExchange; DDX_Text binds a control to a key of m_api.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class MachineSIOControl : UserControl
    {
        public DriverApi m_api;
        public Hashtable m_TitleTbl = new Hashtable();
        protected System.Windows.Forms.Label lbComment;
        // The value each bound control held when DDX_Text first saw it, by key
        private readonly Hashtable m_defaults = new Hashtable();

        public MachineSIOControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbComment = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbComment
            // 
            this.lbComment.Location = new System.Drawing.Point(8, 40);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(200, 16);
            this.lbComment.TabIndex = 0;
            // 
            // MachineSIOControl
            // 
            this.Controls.Add(this.lbComment);
            this.Name = "MachineSIOControl";
            this.ResumeLayout(false);
        }

        public virtual uint DoDataExchange(bool bSave)
        {
            return 0;
        }

        protected void ControlShow(string strName, bool bShow)
        {
            Controls[strName].Visible = bShow;
        }

        // A NumericUpDown is exchanged through its Value, which keeps it in its range.
        protected void DDX_Text(bool bSave, Control control, string strKey)
        {
            NumericUpDown upDown = control as NumericUpDown;
            string strValue = upDown != null ? upDown.Value.ToString(CultureInfo.InvariantCulture) : control.Text;
            if (!m_defaults.ContainsKey(strKey))
                m_defaults[strKey] = strValue;
            if (bSave)
            {
                m_api[strKey] = strValue;
                return;
            }
            object value = m_api[strKey];
            if (value == null)
                return;
            if (upDown != null)
                upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, Convert.ToDecimal(value, CultureInfo.InvariantCulture)));
            else
                control.Text = value.ToString();
        }

        // Puts every bound value back to its default; bShow shows the defaults in the controls.
        protected void SetDefaultValue(bool bShow)
        {
            foreach (DictionaryEntry entry in m_defaults)
                m_api[(string)entry.Key] = entry.Value;
            if (bShow)
                DoDataExchange(false);
        }
    }
}
