//====================================================================
// File    : TORRITIA_Gui.cs
// Type    : Main GUI routine
// Function: This file includes definition of device editing screen
//--------------------------------------------------------------------

using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TORRITIA
{
	/// <summary>
	/// Device editing screen control class
	/// </summary>
	public class DeviceControl : DriverControl
	{
		#region Global y Datos locales
		/// <summary>
		/// Lists the device type names that ControlInitialize adds for the current group. Its text
		/// becomes the leading part of the stored address string.
		/// </summary>
		private System.Windows.Forms.ComboBox ComboDeviceType;
		/// <summary>
		/// Holds the number part of the address. The on-screen keypad edits it at the caret, and
		/// DoDataExchange joins it to the type name.
		/// </summary>
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button Btn6;
		private System.Windows.Forms.Button Btn5;
		private System.Windows.Forms.Button Btn4;
		private System.Windows.Forms.Button Btn9;
		private System.Windows.Forms.Button Btn8;
		private System.Windows.Forms.Button Btn7;
		private System.Windows.Forms.Button BtnClr;
		private System.Windows.Forms.Button BtnEnt;
		private System.Windows.Forms.Button Btn0;
		private System.Windows.Forms.Button Btn3;
		private System.Windows.Forms.Button Btn2;
		private System.Windows.Forms.Button Btn1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button bnDetails;
		/// <summary>
		/// Holds the suffix written after "." for POINT, POINT_ and REC addresses.
		/// ComboDeviceType_SelectedIndexChanged refills it for each type.
		/// </summary>
		public System.Windows.Forms.ComboBox ComboAddressType;
		/// <summary>
		/// Maps a device type code (boxed int keys) to its name. The code is read from bytes 2 and
		/// 3 of a device item. It stays empty until ControlInitialize runs, and DoDataExchange
		/// fails while it is empty.
		/// </summary>
		public Hashtable m_Tbl;
		/// <summary>
		/// Supplies the details file directory and name, plus the warning texts used by
		/// bnDetails_Click.
		/// </summary>
		private System.Resources.ResourceManager m_resxString;
		public string path;
		/// <summary>
		/// Set from ComboDeviceType by bnDetails_Click just before the signal dialog opens.
		/// </summary>
		public string strDeviceType;
		/// <summary>
		/// Filled from the address box before the signal dialog opens. While SignalFlag is set,
		/// DeviceControl_Paint copies it back into the box.
		/// </summary>
		public string strAddress;
		/// <summary>
		/// Last text the address box had when it lost focus. A change of device type restores it,
		/// so the typed number survives switching types. It starts as "0".
		/// </summary>
		public string strOldAddressValue = "0";
		public bool SignalFlag = false;
		#endregion

		/// <summary>
		/// Used by UpdateData to beep when a save is rejected.
		/// </summary>
		[DllImport("user32.dll")]
		static extern int MessageBeep(uint n);

		/// <summary>
		/// Constructor
		/// </summary>
		public DeviceControl() : base()
		{
			// Must run first, because the lines after it use EditAddress.
			InitializeComponent();

			// Puts the caret at the end of any text the designer resources gave the box.
			EditAddress.Select(EditAddress.Text.Length, 0);
			EditAddress.Focus();

			// Left empty here. Only setting Group fills it, through ControlInitialize.
			m_Tbl = new Hashtable();

            m_resxString = new System.Resources.ResourceManager("BradeVel.Drivers.TORRITIA.String", Assembly.GetExecutingAssembly());
        }

		/// <summary>
		/// Resource cleanup
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///Conversion of data between variable and control
		/// </summary>
		public override uint UpdateData(bool bSave) 
		{
			// Without the device API nothing can be read or written, so this reports the all-ones
			// failure code.
			if (m_api == null) return 0xffffffff;

			uint uiResult = DoDataExchange(bSave);

			// Any nonzero result from DoDataExchange is a failure. Only a failed save on a visible
			// control selects the box and beeps so the user can retype. Failed loads stay silent.
			if (uiResult != 0)
			{
				if (bSave && this.Visible)
				{
					EditAddress.SelectAll();
					EditAddress.Focus();
					MessageBeep(0);
				}
			}
			return uiResult;
		}

		/// <summary>
		/// Required method for designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.BtnBack = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn7 = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.bnDetails = new System.Windows.Forms.Button();
			this.ComboAddressType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
			this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
			this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
			this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
			this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
			this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
			this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
			this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
			this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
			this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
			this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
			this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
			this.ComboDeviceType.Name = "ComboDeviceType";
			this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
			this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
			this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
			this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
			this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
			this.ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.ComboDeviceType_SelectedIndexChanged);
			// 
			// EditAddress
			// 
			this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
			this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
			this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
			this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
			this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
			this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
			this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
			this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
			this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
			this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
			this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
			this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
			this.EditAddress.Name = "EditAddress";
			this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
			this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
			this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
			this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
			this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
			this.EditAddress.Text = resources.GetString("EditAddress.Text");
			this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
			this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
			this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
			this.EditAddress.LostFocus += new System.EventHandler(this.EditAddress_LostFocus);
			// 
			// BtnBack
			// 
			this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
			this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
			this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
			this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
			this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
			this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
			this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
			this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
			this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
			this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
			this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
			this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
			this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
			this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
			this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
			this.BtnBack.Text = resources.GetString("BtnBack.Text");
			this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
			this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// Btn6
			// 
			this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
			this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
			this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
			this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
			this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
			this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
			this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
			this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
			this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
			this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
			this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
			this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
			this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
			this.Btn6.Name = "Btn6";
			this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
			this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
			this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
			this.Btn6.Text = resources.GetString("Btn6.Text");
			this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
			this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
			this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
			// 
			// Btn5
			// 
			this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
			this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
			this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
			this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
			this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
			this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
			this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
			this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
			this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
			this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
			this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
			this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
			this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
			this.Btn5.Name = "Btn5";
			this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
			this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
			this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
			this.Btn5.Text = resources.GetString("Btn5.Text");
			this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
			this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
			this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
			// 
			// Btn4
			// 
			this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
			this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
			this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
			this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
			this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
			this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
			this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
			this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
			this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
			this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
			this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
			this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
			this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
			this.Btn4.Name = "Btn4";
			this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
			this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
			this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
			this.Btn4.Text = resources.GetString("Btn4.Text");
			this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
			this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
			this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
			// 
			// Btn9
			// 
			this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
			this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
			this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
			this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
			this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
			this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
			this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
			this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
			this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
			this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
			this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
			this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
			this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
			this.Btn9.Name = "Btn9";
			this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
			this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
			this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
			this.Btn9.Text = resources.GetString("Btn9.Text");
			this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
			this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
			this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
			// 
			// Btn8
			// 
			this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
			this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
			this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
			this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
			this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
			this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
			this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
			this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
			this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
			this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
			this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
			this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
			this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
			this.Btn8.Name = "Btn8";
			this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
			this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
			this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
			this.Btn8.Text = resources.GetString("Btn8.Text");
			this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
			this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
			this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
			// 
			// Btn7
			// 
			this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
			this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
			this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
			this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
			this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
			this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
			this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
			this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
			this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
			this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
			this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
			this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
			this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
			this.Btn7.Name = "Btn7";
			this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
			this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
			this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
			this.Btn7.Text = resources.GetString("Btn7.Text");
			this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
			this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
			this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
			// 
			// BtnClr
			// 
			this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
			this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
			this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
			this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
			this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
			this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
			this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
			this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
			this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
			this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
			this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
			this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
			this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
			this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
			this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
			this.BtnClr.Text = resources.GetString("BtnClr.Text");
			this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
			this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			// 
			// BtnEnt
			// 
			this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
			this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
			this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
			this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
			this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
			this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
			this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
			this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
			this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
			this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
			this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
			this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
			this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
			this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
			this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
			this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
			this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
			this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// Btn0
			// 
			this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
			this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
			this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
			this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
			this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
			this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
			this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
			this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
			this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
			this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
			this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
			this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
			this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
			this.Btn0.Name = "Btn0";
			this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
			this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
			this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
			this.Btn0.Text = resources.GetString("Btn0.Text");
			this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
			this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
			this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
			// 
			// Btn3
			// 
			this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
			this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
			this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
			this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
			this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
			this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
			this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
			this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
			this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
			this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
			this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
			this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
			this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
			this.Btn3.Name = "Btn3";
			this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
			this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
			this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
			this.Btn3.Text = resources.GetString("Btn3.Text");
			this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
			this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
			this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
			// 
			// Btn2
			// 
			this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
			this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
			this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
			this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
			this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
			this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
			this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
			this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
			this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
			this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
			this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
			this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
			this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
			this.Btn2.Name = "Btn2";
			this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
			this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
			this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
			this.Btn2.Text = resources.GetString("Btn2.Text");
			this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
			this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
			this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
			// 
			// Btn1
			// 
			this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
			this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
			this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
			this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
			this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
			this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
			this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
			this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
			this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
			this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
			this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
			this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
			this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
			this.Btn1.Name = "Btn1";
			this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
			this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
			this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
			this.Btn1.Text = resources.GetString("Btn1.Text");
			this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
			this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
			this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
			// 
			// bnDetails
			// 
			this.bnDetails.AccessibleDescription = resources.GetString("bnDetails.AccessibleDescription");
			this.bnDetails.AccessibleName = resources.GetString("bnDetails.AccessibleName");
			this.bnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDetails.Anchor")));
			this.bnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDetails.BackgroundImage")));
			this.bnDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDetails.Dock")));
			this.bnDetails.Enabled = ((bool)(resources.GetObject("bnDetails.Enabled")));
			this.bnDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDetails.FlatStyle")));
			this.bnDetails.Font = ((System.Drawing.Font)(resources.GetObject("bnDetails.Font")));
			this.bnDetails.Image = ((System.Drawing.Image)(resources.GetObject("bnDetails.Image")));
			this.bnDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.ImageAlign")));
			this.bnDetails.ImageIndex = ((int)(resources.GetObject("bnDetails.ImageIndex")));
			this.bnDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDetails.ImeMode")));
			this.bnDetails.Location = ((System.Drawing.Point)(resources.GetObject("bnDetails.Location")));
			this.bnDetails.Name = "bnDetails";
			this.bnDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDetails.RightToLeft")));
			this.bnDetails.Size = ((System.Drawing.Size)(resources.GetObject("bnDetails.Size")));
			this.bnDetails.TabIndex = ((int)(resources.GetObject("bnDetails.TabIndex")));
			this.bnDetails.Text = resources.GetString("bnDetails.Text");
			this.bnDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.TextAlign")));
			this.bnDetails.Visible = ((bool)(resources.GetObject("bnDetails.Visible")));
			this.bnDetails.Click += new System.EventHandler(this.bnDetails_Click);
			// 
			// ComboAddressType
			// 
			this.ComboAddressType.AccessibleDescription = resources.GetString("ComboAddressType.AccessibleDescription");
			this.ComboAddressType.AccessibleName = resources.GetString("ComboAddressType.AccessibleName");
			this.ComboAddressType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboAddressType.Anchor")));
			this.ComboAddressType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboAddressType.BackgroundImage")));
			this.ComboAddressType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboAddressType.Dock")));
			this.ComboAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboAddressType.Enabled = ((bool)(resources.GetObject("ComboAddressType.Enabled")));
			this.ComboAddressType.Font = ((System.Drawing.Font)(resources.GetObject("ComboAddressType.Font")));
			this.ComboAddressType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboAddressType.ImeMode")));
			this.ComboAddressType.IntegralHeight = ((bool)(resources.GetObject("ComboAddressType.IntegralHeight")));
			this.ComboAddressType.ItemHeight = ((int)(resources.GetObject("ComboAddressType.ItemHeight")));
			this.ComboAddressType.Location = ((System.Drawing.Point)(resources.GetObject("ComboAddressType.Location")));
			this.ComboAddressType.MaxDropDownItems = ((int)(resources.GetObject("ComboAddressType.MaxDropDownItems")));
			this.ComboAddressType.MaxLength = ((int)(resources.GetObject("ComboAddressType.MaxLength")));
			this.ComboAddressType.Name = "ComboAddressType";
			this.ComboAddressType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboAddressType.RightToLeft")));
			this.ComboAddressType.Size = ((System.Drawing.Size)(resources.GetObject("ComboAddressType.Size")));
			this.ComboAddressType.TabIndex = ((int)(resources.GetObject("ComboAddressType.TabIndex")));
			this.ComboAddressType.Text = resources.GetString("ComboAddressType.Text");
			this.ComboAddressType.Visible = ((bool)(resources.GetObject("ComboAddressType.Visible")));
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ComboAddressType);
			this.Controls.Add(this.bnDetails);
			this.Controls.Add(this.BtnEnt);
			this.Controls.Add(this.Btn0);
			this.Controls.Add(this.Btn3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.Btn6);
			this.Controls.Add(this.Btn5);
			this.Controls.Add(this.Btn4);
			this.Controls.Add(this.Btn9);
			this.Controls.Add(this.Btn8);
			this.Controls.Add(this.Btn7);
			this.Controls.Add(this.BtnClr);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.EditAddress);
			this.Controls.Add(this.ComboDeviceType);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.DeviceControl_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DeviceControl_Paint);
			this.ResumeLayout(false);

		}
		#region Manejo de eventos
		private void DeviceControl_Load(object sender, System.EventArgs e)
		{
			EditAddress.Select();
			EditAddress.SelectAll();
		}
		#endregion

		#region Métodos protegidos
		/// <summary>
		/// Closes only when the save succeeds. On failure UpdateData has already selected the box
		/// and beeped.
		/// </summary>
		private void BtnEnt_Click(object sender, System.EventArgs e) 
		{
			if(UpdateData(true)==0)
			{
				PerformClosed(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Each digit button inserts its digit at the caret through AddAddressString.
		/// </summary>
		private void Btn0_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("0");
		}

		private void Btn1_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("1");
		}

		private void Btn2_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("2");
		}

		private void Btn3_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("3");
		}

		private void Btn4_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("4");
		}

		private void Btn5_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("5");
		}

		private void Btn6_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("6");
		}

		private void Btn7_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("7");
		}

		private void Btn8_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("8");
		}

		private void Btn9_Click(object sender, System.EventArgs e) 
		{
			AddAddressString("9");
		}

		private void BtnBack_Click(object sender, System.EventArgs e) 
		{
			// With no selection, the character before the caret is deleted. With a selection, the
			// selected text is deleted.
			int nStart = EditAddress.SelectionStart;
			int nDelCount = EditAddress.SelectionLength;
			string strEdit = EditAddress.Text;

			// Caret at the start with nothing selected leaves nothing to delete. Without this
			// check, nStart would become -1 and Remove would throw.
			if ( nDelCount == 0 && nStart == 0 )
			{
				EditAddress.Select(0,0);
				EditAddress.Focus();
				return;
			}

			// Example: text "123" with the caret at 2 becomes Remove(1,1), giving "13" with the
			// caret at 1.
			if ( nDelCount <= 0 )
			{
				nDelCount = 1;
				nStart--;
			}
			strEdit = strEdit.Remove(nStart, nDelCount);
			EditAddress.Text = strEdit;
			EditAddress.Select(nStart,0);
			EditAddress.Focus();			
		}

		private void BtnClr_Click(object sender, System.EventArgs e) 
		{	
			// Empties the box. A save with an empty box is then rejected unless the device type
			// needs no address.
			EditAddress.Text = "";
			EditAddress.Focus();
		}
		#endregion

		#region Propiedades
		/// <summary>
		/// Property to set and get Group
		/// </summary>
		public override string Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				// The model is parsed from "dev,model" as base 10. The device lists must be built
				// before base.Group is stored.
				ushort usModel;
				string strAddress;

				usModel = System.Convert.ToUInt16((string)m_api["dev,model"], 10);
				strAddress = (string)m_api["dev,address"];

				ControlInitialize(value, usModel, strAddress);
				base.Group = value;
			}
		}
		#endregion
		
		#region Métodos virtuales públicos
		/// <summary>
		/// Initialize for GUI until first UpdateData
		/// </summary>
		/// <param name="strGroup">Group</param>
		/// <param name="usModel">Model</param>
		/// <param name="strAddress">Address</param>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress) 
		{		
			// Fills both the combo and m_Tbl for one group. The codes 0x80 to 0x82 are named
			// INB/OUTB/OPTB for bit devices but IN/OUT/OPT for word devices. Any other group
			// string adds nothing, which leaves m_Tbl empty so every exchange fails.
			switch(strGroup)
			{
				case "guidsystemdevice":
					ComboDeviceType.Items.Add("D");
					m_Tbl[0x63] = "D";
					break;

				case "guibitdevice":
					ComboDeviceType.Items.Add("STOP");
					m_Tbl[0xE0] = "STOP";
					ComboDeviceType.Items.Add("ORG");
					m_Tbl[0xE1] = "ORG";
					ComboDeviceType.Items.Add("JOGP");
					m_Tbl[0xE2] = "JOGP";
					ComboDeviceType.Items.Add("JOGM");
					m_Tbl[0xE3] = "JOGM";
					ComboDeviceType.Items.Add("INCHP");
					m_Tbl[0xE4] = "INCHP";
					ComboDeviceType.Items.Add("INCHM");
					m_Tbl[0xE5] = "INCHM";
					ComboDeviceType.Items.Add("SERVO");
					m_Tbl[0xE6] = "SERVO";
					ComboDeviceType.Items.Add("BRK");
					m_Tbl[0xE7] = "BRK";
					ComboDeviceType.Items.Add("RESET");
					m_Tbl[0xE8] = "RESET";

					ComboDeviceType.Items.Add("INB");
					m_Tbl[0x80] = "INB";
					ComboDeviceType.Items.Add("OUTB");
					m_Tbl[0x81] = "OUTB";
					ComboDeviceType.Items.Add("OPTB");
					m_Tbl[0x82] = "OPTB";
					break;

				case "guiworddevice":
					ComboDeviceType.Items.Add("START");
					m_Tbl[0x6F] = "START";
					ComboDeviceType.Items.Add("POINT");
					m_Tbl[0x60] = "POINT";
					ComboDeviceType.Items.Add("POINT_");
					m_Tbl[0x61] = "POINT_";
					ComboDeviceType.Items.Add("TEACH");
					m_Tbl[0x70] = "TEACH";
					ComboDeviceType.Items.Add("DELETE");
					m_Tbl[0x6E] = "DELETE";
					ComboDeviceType.Items.Add("K");
					m_Tbl[0x62] = "K";
					ComboDeviceType.Items.Add("D");
					m_Tbl[0x63] = "D";
					ComboDeviceType.Items.Add("IN");
					m_Tbl[0x80] = "IN";
					ComboDeviceType.Items.Add("OUT");
					m_Tbl[0x81] = "OUT";
					ComboDeviceType.Items.Add("OPT");
					m_Tbl[0x82] = "OPT";
					ComboDeviceType.Items.Add("WIN");
					m_Tbl[0x65] = "WIN";
					ComboDeviceType.Items.Add("WOUT");
					m_Tbl[0x66] = "WOUT";
					ComboDeviceType.Items.Add("ALM");
					m_Tbl[0x67] = "ALM";
					ComboDeviceType.Items.Add("WARN");
					m_Tbl[0x68] = "WARN";
					ComboDeviceType.Items.Add("REC");
					m_Tbl[0x64] = "REC";
					ComboDeviceType.Items.Add("MSG");
					m_Tbl[0x69] = "MSG";
					ComboDeviceType.Items.Add("IF");
					m_Tbl[0x6D] = "IF";
					ComboDeviceType.Items.Add("CONT");
					m_Tbl[0x6A] = "CONT";
					ComboDeviceType.Items.Add("ROBOT");
					m_Tbl[0x6B] = "ROBOT";	
					ComboDeviceType.Items.Add("VER");
					m_Tbl[0x6C] = "VER";				
					ComboDeviceType.Items.Add("RUNALM");
					m_Tbl[0x71] = "RUNALM";	
					break;
			}
		}

		/// <summary>
		/// Conversion of data between variable and control
		/// </summary>
		public override uint DoDataExchange(bool bSave) 
		{
			// The table is empty until Group has been set. Without it, loaded type codes could not
			// be turned into names.
			if (0 == m_Tbl.Count) return 0xFFFFFFFF;

			try
			{
				ushort usModel = System.Convert.ToUInt16(m_api["dev,model"]);
				string strAddress;
				ushort usType;
				string strData;
				byte[] pby = null;
				bool bBit;
				byte fBit;

				if (bSave) 
				{
					// Saving needs a chosen device type, and an address number unless the type
					// takes none.
					if (ComboDeviceType.SelectedIndex == -1) 
					{
						return 0xFFFFFFFF;
					}
					else
					{
						if (EditAddress.Text.Length <= 0 &&
							IsNoAddressDevice(ComboDeviceType.Text) == false)
						{
							return 0xFFFFFFFF;
						}
					}

					if (IsNoAddressDevice(ComboDeviceType.Text)) 
					{
						strAddress = ComboDeviceType.Text;
					}
					else
					{
						// Example: POINT with "12" and suffix "M" gives "POINT12.M". The default
						// case with D and "100" gives "D100".
						switch (ComboDeviceType.Text)
						{
							case "POINT":
							case "POINT_":
							case "REC":
								strAddress = ComboDeviceType.Text 
									+ EditAddress.Text 
									+ "." + ComboAddressType.Text;
								break;

							default:
								strAddress = ComboDeviceType.Text 
									+ EditAddress.Text;
								break;
						}
					}
				
					bBit = false;
					// The bit flag is passed to every parse and format call so bit addresses are
					// handled as bits.
					if(Group == "guibitdevice")
						bBit = true;

					// Filled by StringToDeviceItem. The string is then formatted back from it, so
					// strAddress ends up in the API's own form before it is stored.
					byte[] add = null;

					// Check address 
					if(strAddress.Length > 32
						|| m_api.StringToDeviceItem(usModel, 
							strAddress, 
							ref add, 
							bBit)!= 0
						|| m_api.DeviceItemToString(usModel, 
							add, 
							ref strAddress, 
							bBit)!= 0)
					{
						EditAddress.SelectAll();
						EditAddress.Focus();
						return 0xFFFFFFFF;
					}
					else 
					{
						// System device screens accept only items the API reports as system
						// devices.
						if (Group == "guidsystemdevice") 
						{
							if (m_api.IsSystemDeviceItem(add)==false) 
							{
								EditAddress.SelectAll();
								EditAddress.Focus();
								return 0xFFFFFFFF;
							}
						}

						// Stored only after every check passes. Each failure path returns before
						// this line, leaving the old address in place.
						m_api["dev,address"] = strAddress;
					}
					return 0;
				}
				else // (bSave == false)
				{
					// Load path: parses the stored address and fills the controls from it.
					strAddress = (string)m_api["dev,address"];

					bBit = false;
					if(Group == "guibitdevice")
						bBit = true;

					// Validity of Device address
					if(strAddress != null 
						&& m_api.StringToDeviceItem(usModel, 
						strAddress, 
						ref pby, 
						bBit)== 0) 
					{
						// System Device Check 
						if (Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(pby)) 
						{
							m_api.DeviceItemToString(usModel, pby, 
								ref strAddress, 
								bBit);

							// The type code is built little-endian. For example, pby[2]=0x63 and
							// pby[3]=0 give 0x63, which maps to "D".
							usType = pby[2];
							usType |= (ushort)(pby[3]<<8);

							// The cast to int is needed because the table keys are boxed ints. A
							// boxed ushort would never be equal to them.
							strData = (string)m_Tbl[(int)usType];
							if(strData != null && strData != "")
							{
								// With a drop-down list, this selects the matching item and raises
								// SelectedIndexChanged. That resets the address box and refills
								// ComboAddressType, so the lines below must run after it.
								ComboDeviceType.Text = strData;

								switch (strData)
								{
									case "POINT":
									case "POINT_":
										// POINT numbers take three characters after the name, then
										// a dot, then the suffix. For "POINT012.M", Substring(5,3)
										// is "012" and Substring(9) is "M".
										EditAddress.Text = strAddress.Substring(strData.Length ,3);
										strData = strAddress.Substring(strData.Length +4);

										int iAddressType1 = 
											ComboAddressType.Items.IndexOf(strData);
										// A suffix not offered for this type makes the load fail.
										if (iAddressType1 == -1) 
										{
											return 0xFFFFFFFF;
										}
										ComboAddressType.SelectedIndex = iAddressType1;
										break;

									case "REC":
										// REC numbers take two characters. For "REC05.F",
										// Substring(3,2) is "05" and Substring(6) is "F".
										EditAddress.Text = strAddress.Substring(strData.Length ,2);
										strData = strAddress.Substring(strData.Length +3);

										int iAddressType2 = 
											ComboAddressType.Items.IndexOf(strData);
										if (iAddressType2 == -1) 
										{
											return 0xFFFFFFFF;
										}
										ComboAddressType.SelectedIndex = iAddressType2;
										break;

									default:
										// Everything after the name, for example "D100" gives
										// "100". Types without an address give "".
										EditAddress.Text = strAddress.Substring(strData.Length);
										break;
								}
								return 0;
							}
						}
					}

					// Reached when the stored address is missing, does not parse, is not a system
					// device on a system screen, or has a type code not in the table. The group
					// kind 0, 1 or 2 selects the default address to request.
					if (Group == "guidsystemdevice") 
					{
						fBit = 0;
					}
					else if (Group == "guibitdevice") 
					{
						fBit = 1;
					}
					else 
					{
						fBit = 2;
					}

					if (m_api.GetDefaultAddress(usModel, 
							fBit, 
							ref pby) == 0
						&& m_api.DeviceItemToString(usModel, 
							pby, 
							ref strAddress, 
							bBit) == 0)
					{
						// Stores the default address, then loads it again through the same path.
						m_api["dev,address"] = strAddress;
						return DoDataExchange(bSave);
					}
				}
			}
			catch
			{		
				// Any exception, such as a bad model string or a too-short address, is reported as
				// the failure code.
				return 0xFFFFFFFF;
			}
			return 0xFFFFFFFF;
		}
		#endregion
		#region Local methods
		private void bnDetails_Click(object sender, System.EventArgs e)
		{
			// Saves, then loads the result back, so the box shows the normalised form before the
			// dialog opens.
			if ( UpdateData(true) == 0 )
				UpdateData(false);

			// Builds the path from the driver assembly's folder, a separator, then the resource
			// directory and file name.
			path = String.Format("{0}{1}", 
				Path.GetDirectoryName(this.GetType().Assembly.Location),
				Path.DirectorySeparatorChar);
			path += m_resxString.GetString ("SDFDir") + m_resxString.GetString ("SDFFileName");
			// Without the file, only a warning is shown and no dialog opens.
			if (!File.Exists(path))
			{
				System.Windows.Forms.MessageBox.Show(this ,
					m_resxString.GetString ("NotExists"),
					m_resxString.GetString ("TitleWarn"),
					MessageBoxButtons.OK ,
					MessageBoxIcon.Warning );
				return;
			}
			// Setting SignalFlag makes the Paint handler copy strAddress into the box on every
			// repaint of this control until the dialog has closed.
			SignalFlag = true;
			strDeviceType = ComboDeviceType.Text;
			this.strAddress = EditAddress.Text;
            
			BradeVel.Drivers.TORRITIA.SignalName frm = new BradeVel.Drivers.TORRITIA.SignalName(this);
			frm.ShowDialog(this.FindForm());
			// Repaints now, so that the box shows the chosen signal once the dialog closes; later
			// repaints leave the box as it is edited.
			this.Refresh();
			SignalFlag = false;

		}

		private void DeviceControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Repaints overwrite the box with strAddress only while this control's signal dialog is
			// open and as it closes.
			if (SignalFlag == true && this.strAddress != null)
			{
				EditAddress.Text = this.strAddress;
			}
		}

		private void ComboDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string str;
			
			str = (string)ComboDeviceType.SelectedItem;
			// The item is null when no item is selected, and nothing is changed then.
			if (str == null)	return;

			// Resets to the plain layout before the per-type switch: suffix list hidden, box 96
			// wide with the last number restored, details button hidden, keypad enabled.
			ComboAddressType.Items.Clear();
			ComboAddressType.Enabled = false;
			ComboAddressType.Visible = false;
			EditAddress.Enabled = true;
			EditAddress.Width = 96;
			EditAddress.Text = strOldAddressValue;
			bnDetails.Visible = false;
			Btn0.Enabled = true;
			Btn1.Enabled = true;
			Btn2.Enabled = true;
			Btn3.Enabled = true;
			Btn4.Enabled = true;
			Btn5.Enabled = true;
			Btn6.Enabled = true;
			Btn7.Enabled = true;
			Btn8.Enabled = true;
			Btn9.Enabled = true;
			BtnClr.Enabled = true;
			BtnBack.Enabled = true;

			// These names must match IsNoAddressDevice. Here they disable the box and keypad; in
			// DoDataExchange they make the type name the whole address.
			switch(str)
			{
				case "START" :		
				case "STOP":
				case "ORG":
				case "JOGP":
				case "JOGM":
				case "INCHP":
				case "INCHM":
				case "SERVO":
				case "BRK":
				case "RESET":
				case "TEACH":
				case "DELETE":
				case "MSG":
				case "IF":
				case "CONT":
				case "ROBOT":
				case "VER":
				case "RUNALM":
					EditAddress.Enabled = false;
					EditAddress.Text = "";
					Btn0.Enabled = false;
					Btn1.Enabled = false;
					Btn2.Enabled = false;
					Btn3.Enabled = false;
					Btn4.Enabled = false;
					Btn5.Enabled = false;
					Btn6.Enabled = false;
					Btn7.Enabled = false;
					Btn8.Enabled = false;
					Btn9.Enabled = false;
					BtnClr.Enabled = false;
					BtnBack.Enabled = false;
					break;

				case "POINT" :
				case "POINT_" :
					ComboAddressType.Items.Add("M");
					ComboAddressType.Items.Add("P");
					ComboAddressType.Items.Add("S");
					ComboAddressType.Items.Add("AC");
					ComboAddressType.Items.Add("DC");
					ComboAddressType.Items.Add("Q");
					ComboAddressType.Items.Add("ZL");
					ComboAddressType.Items.Add("ZH");
					ComboAddressType.Items.Add("N");
					ComboAddressType.Items.Add("J");
					ComboAddressType.Items.Add("F");
					ComboAddressType.Items.Add("T");
					
					ComboAddressType.Enabled = true;
					ComboAddressType.Visible = true;
					// Selects the first suffix so a save always has one. The box is narrowed to
					// leave room for the suffix list.
					ComboAddressType.SelectedIndex = 0;
					EditAddress.Width = 35;
					break;

				case "REC" :
					ComboAddressType.Items.Add("F");
					ComboAddressType.Items.Add("T");
					ComboAddressType.Items.Add("P");
					ComboAddressType.Items.Add("S");
					ComboAddressType.Items.Add("M");
					ComboAddressType.Items.Add("N");
					ComboAddressType.Items.Add("C");
					ComboAddressType.Items.Add("V");
					ComboAddressType.Items.Add("I");
					ComboAddressType.Items.Add("O");
					
					ComboAddressType.Enabled = true;
					ComboAddressType.Visible = true;
					ComboAddressType.SelectedIndex = 0;
					EditAddress.Width = 35;
					break;

				case "K":
				case "D":
				case "INB":
				case "OUTB":
				case "OPTB":
				case "WIN":
				case "WOUT":
					// Only these types offer the details button that opens the signal dialog.
					bnDetails.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Keep this list in step with the one in ComboDeviceType_SelectedIndexChanged.
		/// </summary>
		private bool IsNoAddressDevice(string strType)
		{
			switch(strType)
			{
				case "START" :		
				case "STOP":
				case "ORG":
				case "JOGP":
				case "JOGM":
				case "INCHP":
				case "INCHM":
				case "SERVO":
				case "BRK":
				case "RESET":
				case "TEACH":
				case "DELETE":
				case "MSG":
				case "IF":
				case "CONT":
				case "ROBOT":
				case "VER":
				case "RUNALM":
					return true;
			}
			return false;
		}

		private void EditAddress_LostFocus(object sender, System.EventArgs e)
		{
			// Remembered so that ComboDeviceType_SelectedIndexChanged can put the number back
			// after a type change.
			strOldAddressValue = EditAddress.Text;	
		}
		/// <summary>
		/// Replaces any selection with strAdd and leaves the caret after it. Example: "123" with
		/// "2" selected, adding "9", gives "193" with the caret at 2.
		/// </summary>
		public virtual void AddAddressString(string strAdd)
		{
			int nStart = EditAddress.SelectionStart ;
			int nCurCount = EditAddress.SelectionLength;
			string strEdit = EditAddress.Text;
			if ( nCurCount > 0 )
				strEdit = strEdit.Remove(nStart,nCurCount);

			strEdit = strEdit.Insert(nStart,strAdd);
				
			EditAddress.Text = strEdit;
			EditAddress.Select(nStart+strAdd.Length , 0);
			EditAddress.Focus();	
		}
		#endregion
	}
}
