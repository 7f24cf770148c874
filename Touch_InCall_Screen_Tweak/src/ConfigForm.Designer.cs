using System;
using System.Drawing;
using System.Windows.Forms;

namespace Touch_InCall_Screen_Tweak
{
	public partial class ConfigForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.CheckBox IgnoreFirstScreenOff;
		private System.Windows.Forms.CheckBox KeepOnIfPowered;
		private System.Windows.Forms.CheckBox IgnoreLightSensor;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.CheckBox Garmin;
		private System.Windows.Forms.CheckBox AmazeGPS;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox MapKing;
		private System.Windows.Forms.CheckBox Igo8;
		private System.Windows.Forms.CheckBox TomTom;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Custom;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.CheckBox WriteLog;
		private System.Windows.Forms.CheckBox AlwaysOn;
		private System.Windows.Forms.CheckBox SwitchOffForBluetooth;
		private System.Windows.Forms.CheckBox ShowPhoneAtScreenOn;
		private System.Windows.Forms.NumericUpDown OverrideTimeoutValue;
		private System.Windows.Forms.CheckBox OverrideTimeout;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.CheckBox SpeakerphoneOnFaceDown;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.RadioButton LeaveSpeakerphone;
		private System.Windows.Forms.RadioButton SpeakerphoneOff;
		private System.Windows.Forms.RadioButton SpeakerphoneOn;
		private System.Windows.Forms.CheckBox AutoPressLSoftKey;

		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code

		/// <summary> 
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.OverrideTimeoutValue = new System.Windows.Forms.NumericUpDown();
            this.OverrideTimeout = new System.Windows.Forms.CheckBox();
            this.SwitchOffForBluetooth = new System.Windows.Forms.CheckBox();
            this.AlwaysOn = new System.Windows.Forms.CheckBox();
            this.ShowPhoneAtScreenOn = new System.Windows.Forms.CheckBox();
            this.WriteLog = new System.Windows.Forms.CheckBox();
            this.KeepOnIfPowered = new System.Windows.Forms.CheckBox();
            this.IgnoreLightSensor = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.IgnoreFirstScreenOff = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.LeaveSpeakerphone = new System.Windows.Forms.RadioButton();
            this.SpeakerphoneOff = new System.Windows.Forms.RadioButton();
            this.SpeakerphoneOn = new System.Windows.Forms.RadioButton();
            this.SpeakerphoneOnFaceDown = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Garmin = new System.Windows.Forms.CheckBox();
            this.AmazeGPS = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.MapKing = new System.Windows.Forms.CheckBox();
            this.Igo8 = new System.Windows.Forms.CheckBox();
            this.TomTom = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Custom = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.AutoPressLSoftKey = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Save";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Cancel";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(7, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 19);
            this.label1.Text = "Touch InCall Screen Tweak";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(7, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 19);
            this.label2.Text = "by taldeRa && Fenlano";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(0, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 227);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.AutoPressLSoftKey);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.OverrideTimeoutValue);
            this.tabPage1.Controls.Add(this.OverrideTimeout);
            this.tabPage1.Controls.Add(this.SwitchOffForBluetooth);
            this.tabPage1.Controls.Add(this.AlwaysOn);
            this.tabPage1.Controls.Add(this.ShowPhoneAtScreenOn);
            this.tabPage1.Controls.Add(this.WriteLog);
            this.tabPage1.Controls.Add(this.KeepOnIfPowered);
            this.tabPage1.Controls.Add(this.IgnoreLightSensor);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.IgnoreFirstScreenOff);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 204);
            this.tabPage1.Text = "Options";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(188, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 15);
            this.label6.Text = "mins";
            // 
            // OverrideTimeoutValue
            // 
            this.OverrideTimeoutValue.Enabled = false;
            this.OverrideTimeoutValue.Location = new System.Drawing.Point(137, 161);
            this.OverrideTimeoutValue.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.OverrideTimeoutValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OverrideTimeoutValue.Name = "OverrideTimeoutValue";
            this.OverrideTimeoutValue.Size = new System.Drawing.Size(47, 22);
            this.OverrideTimeoutValue.TabIndex = 9;
            this.OverrideTimeoutValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // OverrideTimeout
            // 
            this.OverrideTimeout.Location = new System.Drawing.Point(10, 161);
            this.OverrideTimeout.Name = "OverrideTimeout";
            this.OverrideTimeout.Size = new System.Drawing.Size(131, 20);
            this.OverrideTimeout.TabIndex = 8;
            this.OverrideTimeout.Text = "Override Timeout";
            this.OverrideTimeout.CheckStateChanged += new System.EventHandler(this.OverrideTimeout_CheckStateChanged);
            // 
            // SwitchOffForBluetooth
            // 
            this.SwitchOffForBluetooth.Location = new System.Drawing.Point(10, 102);
            this.SwitchOffForBluetooth.Name = "SwitchOffForBluetooth";
            this.SwitchOffForBluetooth.Size = new System.Drawing.Size(196, 20);
            this.SwitchOffForBluetooth.TabIndex = 5;
            this.SwitchOffForBluetooth.Text = "Switch off for Bluetooth";
            // 
            // AlwaysOn
            // 
            this.AlwaysOn.Location = new System.Drawing.Point(10, 82);
            this.AlwaysOn.Name = "AlwaysOn";
            this.AlwaysOn.Size = new System.Drawing.Size(196, 20);
            this.AlwaysOn.TabIndex = 3;
            this.AlwaysOn.Text = "Always On";
            // 
            // ShowPhoneAtScreenOn
            // 
            this.ShowPhoneAtScreenOn.Location = new System.Drawing.Point(10, 122);
            this.ShowPhoneAtScreenOn.Name = "ShowPhoneAtScreenOn";
            this.ShowPhoneAtScreenOn.Size = new System.Drawing.Size(196, 20);
            this.ShowPhoneAtScreenOn.TabIndex = 6;
            this.ShowPhoneAtScreenOn.Text = "Show phone at screen on";
            this.ShowPhoneAtScreenOn.CheckStateChanged += new System.EventHandler(this.ShowPhoneAtScreenOn_CheckStateChanged);
            // 
            // WriteLog
            // 
            this.WriteLog.Location = new System.Drawing.Point(10, 181);
            this.WriteLog.Name = "WriteLog";
            this.WriteLog.Size = new System.Drawing.Size(196, 20);
            this.WriteLog.TabIndex = 6;
            this.WriteLog.Text = "Write Log File";
            // 
            // KeepOnIfPowered
            // 
            this.KeepOnIfPowered.Location = new System.Drawing.Point(10, 62);
            this.KeepOnIfPowered.Name = "KeepOnIfPowered";
            this.KeepOnIfPowered.Size = new System.Drawing.Size(196, 20);
            this.KeepOnIfPowered.TabIndex = 2;
            this.KeepOnIfPowered.Text = "Keep on if powered";
            // 
            // IgnoreLightSensor
            // 
            this.IgnoreLightSensor.Location = new System.Drawing.Point(10, 22);
            this.IgnoreLightSensor.Name = "IgnoreLightSensor";
            this.IgnoreLightSensor.Size = new System.Drawing.Size(196, 20);
            this.IgnoreLightSensor.TabIndex = 0;
            this.IgnoreLightSensor.Text = "Ignore light sensor";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(219, 20);
            this.label5.Text = "Options";
            // 
            // IgnoreFirstScreenOff
            // 
            this.IgnoreFirstScreenOff.Location = new System.Drawing.Point(10, 42);
            this.IgnoreFirstScreenOff.Name = "IgnoreFirstScreenOff";
            this.IgnoreFirstScreenOff.Size = new System.Drawing.Size(196, 20);
            this.IgnoreFirstScreenOff.TabIndex = 1;
            this.IgnoreFirstScreenOff.Text = "Ignore first screen off";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.LeaveSpeakerphone);
            this.tabPage4.Controls.Add(this.SpeakerphoneOff);
            this.tabPage4.Controls.Add(this.SpeakerphoneOn);
            this.tabPage4.Controls.Add(this.SpeakerphoneOnFaceDown);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(232, 201);
            this.tabPage4.Text = "Speakerphone";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(13, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(187, 12);
            this.label8.Text = "When in hand:";
            // 
            // LeaveSpeakerphone
            // 
            this.LeaveSpeakerphone.Checked = true;
            this.LeaveSpeakerphone.Location = new System.Drawing.Point(17, 101);
            this.LeaveSpeakerphone.Name = "LeaveSpeakerphone";
            this.LeaveSpeakerphone.Size = new System.Drawing.Size(204, 16);
            this.LeaveSpeakerphone.TabIndex = 10;
            this.LeaveSpeakerphone.Text = "Do nothing";
            // 
            // SpeakerphoneOff
            // 
            this.SpeakerphoneOff.Location = new System.Drawing.Point(17, 83);
            this.SpeakerphoneOff.Name = "SpeakerphoneOff";
            this.SpeakerphoneOff.Size = new System.Drawing.Size(204, 16);
            this.SpeakerphoneOff.TabIndex = 9;
            this.SpeakerphoneOff.TabStop = false;
            this.SpeakerphoneOff.Text = "Switch Speakerphone off";
            // 
            // SpeakerphoneOn
            // 
            this.SpeakerphoneOn.Location = new System.Drawing.Point(17, 65);
            this.SpeakerphoneOn.Name = "SpeakerphoneOn";
            this.SpeakerphoneOn.Size = new System.Drawing.Size(204, 16);
            this.SpeakerphoneOn.TabIndex = 8;
            this.SpeakerphoneOn.TabStop = false;
            this.SpeakerphoneOn.Text = "Switch Speakerphone on";
            // 
            // SpeakerphoneOnFaceDown
            // 
            this.SpeakerphoneOnFaceDown.Location = new System.Drawing.Point(10, 22);
            this.SpeakerphoneOnFaceDown.Name = "SpeakerphoneOnFaceDown";
            this.SpeakerphoneOnFaceDown.Size = new System.Drawing.Size(226, 20);
            this.SpeakerphoneOnFaceDown.TabIndex = 5;
            this.SpeakerphoneOnFaceDown.Text = "Speakerphone on when Face Down";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(3, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(219, 21);
            this.label7.Text = "Speakerphone Options";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.Garmin);
            this.tabPage2.Controls.Add(this.AmazeGPS);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.MapKing);
            this.tabPage2.Controls.Add(this.Igo8);
            this.tabPage2.Controls.Add(this.TomTom);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.Custom);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(232, 201);
            this.tabPage2.Text = "Apps.";
            // 
            // Garmin
            // 
            this.Garmin.Location = new System.Drawing.Point(18, 101);
            this.Garmin.Name = "Garmin";
            this.Garmin.Size = new System.Drawing.Size(194, 20);
            this.Garmin.TabIndex = 14;
            this.Garmin.Text = "Garmin";
            // 
            // AmazeGPS
            // 
            this.AmazeGPS.Location = new System.Drawing.Point(18, 83);
            this.AmazeGPS.Name = "AmazeGPS";
            this.AmazeGPS.Size = new System.Drawing.Size(194, 20);
            this.AmazeGPS.TabIndex = 13;
            this.AmazeGPS.Text = "AmazeGPS";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(19, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 14);
            this.label4.Text = "Custom";
            // 
            // MapKing
            // 
            this.MapKing.Location = new System.Drawing.Point(18, 65);
            this.MapKing.Name = "MapKing";
            this.MapKing.Size = new System.Drawing.Size(194, 20);
            this.MapKing.TabIndex = 12;
            this.MapKing.Text = "MapKing 2007";
            // 
            // Igo8
            // 
            this.Igo8.Location = new System.Drawing.Point(18, 47);
            this.Igo8.Name = "Igo8";
            this.Igo8.Size = new System.Drawing.Size(194, 20);
            this.Igo8.TabIndex = 11;
            this.Igo8.Text = "igo8";
            // 
            // TomTom
            // 
            this.TomTom.Location = new System.Drawing.Point(18, 29);
            this.TomTom.Name = "TomTom";
            this.TomTom.Size = new System.Drawing.Size(194, 20);
            this.TomTom.TabIndex = 10;
            this.TomTom.Text = "TomTom";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(219, 20);
            this.label3.Text = "Overriding Applications";
            // 
            // Custom
            // 
            this.Custom.Location = new System.Drawing.Point(21, 141);
            this.Custom.Name = "Custom";
            this.Custom.Size = new System.Drawing.Size(193, 21);
            this.Custom.TabIndex = 15;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.textBox1);
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(232, 201);
            this.tabPage3.Text = "Help";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(7, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(226, 198);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // AutoPressLSoftKey
            // 
            this.AutoPressLSoftKey.Enabled = false;
            this.AutoPressLSoftKey.Location = new System.Drawing.Point(32, 141);
            this.AutoPressLSoftKey.Name = "AutoPressLSoftKey";
            this.AutoPressLSoftKey.Size = new System.Drawing.Size(196, 20);
            this.AutoPressLSoftKey.TabIndex = 11;
            this.AutoPressLSoftKey.Text = "Auto-press Left Softkey";
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "ConfigForm";
            this.Text = "Touch InCall Screen Tweak";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		#endregion
	}
}
