/*
 * Lets the user edit one driver setting, a node number, on a serial I/O settings page built on the
 * base edit-driver control. The constructor builds the designer controls, hides the base control
 * named "lbComment", and stores the node label's text in the inherited title table under the key
 * "[node],Node". DoDataExchange uses the same key to move the node value between the up-down box
 * and the driver, with bSave choosing the direction. The Default button hands off to the base
 * class's SetDefaultValue.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.TORRITIA
{
    /// <summary>
    /// Summary description for MachineSIOControl.
    /// </summary>
    public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.MachineSIOControl
    {
        // node
        private const string KEY_NAME_NODE = "Node";
        /// <summary>
        /// Clicks are wired to bnDefault_Click in InitializeComponent.
        /// </summary>
        public System.Windows.Forms.Button bnDefault;
        /// <summary>
        /// The designer limits this to 1 through 16 and starts it at 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udNode;
        /// <summary>
        /// The constructor uses this label's text as the title for the node key, so changing the
        /// text in resources also changes that title.
        /// </summary>
        private System.Windows.Forms.Label lbNode;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //====================================================================
	    // MachineSIOControl() / public / --
	    //====================================================================
        public MachineSIOControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

	        //--------------------------------------------------------------------
	        // 設置時の初期化を行います
	        //--------------------------------------------------------------------
            ControlShow("lbComment", false);

            // ノードに関する文字配列
            m_TitleTbl[string.Format("[node],{0}", KEY_NAME_NODE)] = lbNode.Text;

        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The null check covers the case where no designer component was ever added to the
            // container.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            // This runs on both paths, so the base control always releases its own resources.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
            this.bnDefault = new System.Windows.Forms.Button();
            this.udNode = new System.Windows.Forms.NumericUpDown();
            this.lbNode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udNode)).BeginInit();
            this.SuspendLayout();
            // 
            // bnDefault
            // 
            this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
            this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
            this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
            this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
            this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
            this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
            this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
            this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
            this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
            this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
            this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
            this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
            this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
            this.bnDefault.Name = "bnDefault";
            this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
            this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
            this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
            this.bnDefault.Text = resources.GetString("bnDefault.Text");
            this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
            this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
            this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
            // 
            // udNode
            // 
            this.udNode.AccessibleDescription = resources.GetString("udNode.AccessibleDescription");
            this.udNode.AccessibleName = resources.GetString("udNode.AccessibleName");
            this.udNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udNode.Anchor")));
            this.udNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udNode.Dock")));
            this.udNode.Enabled = ((bool)(resources.GetObject("udNode.Enabled")));
            this.udNode.Font = ((System.Drawing.Font)(resources.GetObject("udNode.Font")));
            this.udNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udNode.ImeMode")));
            this.udNode.Location = ((System.Drawing.Point)(resources.GetObject("udNode.Location")));
            this.udNode.Maximum = new System.Decimal(new int[] {
            16,
            0,
            0,
            0});
            this.udNode.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNode.Name = "udNode";
            this.udNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udNode.RightToLeft")));
            this.udNode.Size = ((System.Drawing.Size)(resources.GetObject("udNode.Size")));
            this.udNode.TabIndex = ((int)(resources.GetObject("udNode.TabIndex")));
            this.udNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udNode.TextAlign")));
            this.udNode.ThousandsSeparator = ((bool)(resources.GetObject("udNode.ThousandsSeparator")));
            this.udNode.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udNode.UpDownAlign")));
            this.udNode.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNode.Visible = ((bool)(resources.GetObject("udNode.Visible")));
            // 
            // lbNode
            // 
            this.lbNode.AccessibleDescription = resources.GetString("lbNode.AccessibleDescription");
            this.lbNode.AccessibleName = resources.GetString("lbNode.AccessibleName");
            this.lbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNode.Anchor")));
            this.lbNode.AutoSize = ((bool)(resources.GetObject("lbNode.AutoSize")));
            this.lbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNode.Dock")));
            this.lbNode.Enabled = ((bool)(resources.GetObject("lbNode.Enabled")));
            this.lbNode.Font = ((System.Drawing.Font)(resources.GetObject("lbNode.Font")));
            this.lbNode.Image = ((System.Drawing.Image)(resources.GetObject("lbNode.Image")));
            this.lbNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNode.ImageAlign")));
            this.lbNode.ImageIndex = ((int)(resources.GetObject("lbNode.ImageIndex")));
            this.lbNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNode.ImeMode")));
            this.lbNode.Location = ((System.Drawing.Point)(resources.GetObject("lbNode.Location")));
            this.lbNode.Name = "lbNode";
            this.lbNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNode.RightToLeft")));
            this.lbNode.Size = ((System.Drawing.Size)(resources.GetObject("lbNode.Size")));
            this.lbNode.TabIndex = ((int)(resources.GetObject("lbNode.TabIndex")));
            this.lbNode.Text = resources.GetString("lbNode.Text");
            this.lbNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNode.TextAlign")));
            this.lbNode.Visible = ((bool)(resources.GetObject("lbNode.Visible")));
            // 
            // MachineSIOControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.bnDefault);
            this.Controls.Add(this.udNode);
            this.Controls.Add(this.lbNode);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MachineSIOControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.lbNode, 0);
            this.Controls.SetChildIndex(this.udNode, 0);
            this.Controls.SetChildIndex(this.bnDefault, 0);
            ((System.ComponentModel.ISupportInitialize)(this.udNode)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region My Region (DoDataExchange)

        //====================================================================
        // DoDataExchange() / public / --
        //====================================================================
        // 引  数  bSave     TRUE:Dialog->Driver / FALSE:Driver->Dialog
        // 戻り値
        //		uint	チェック結果
        //					Low Word	エラーのカテゴリを示すフラグ
        //					High Word	エラー数
        //--------------------------------------------------------------------
        // DoDataExchangeライブラリコール
        //====================================================================
        public override uint
        DoDataExchange(bool bSave)
        {
            // node
            DDX_Text(bSave, udNode, string.Format("[node],{0}", KEY_NAME_NODE));

            // A zero result has no error-category flags in the low word and an error count of zero
            // in the high word.
            return 0;
        }

        #endregion

        //====================================================================
        // bnDefault_Click() / private / --
        //====================================================================
        // 引  数	
        //		sender		ｿｰｽ
        //		e		
        // 戻り値
        //		なし
        //--------------------------------------------------------------------
        // SetDefaultValueライブラリコール(YES)
        //====================================================================
        private void
        bnDefault_Click(object sender, System.EventArgs e)
        {
            // Passes true to the base class's SetDefaultValue, which the header marks as the YES
            // call.
            SetDefaultValue(true);
        }

    }
}
