/*
 * Loads the tweak's settings from a registry key under HKLM into the form's controls, saves them
 * back as 1/0 flags, a timeout in minutes and comma-joined executable names, and exits after
 * either menu choice. GetSettings runs once at construction and, when the stored FirstRun value is
 * 1, calls AutoConfig to preset two options from platform registry keys. Two check-state handlers
 * keep dependent inputs enabled only while their parent box is checked.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Touch_InCall_Screen_Tweak
{
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            // Must run before GetSettings, which writes into controls that do not exist until this
            // call.
            InitializeComponent();
            GetSettings();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            SaveSettings();
            // The settings are written and the key closed before exit, so the stored values are
            // complete.
            Application.Exit();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void SaveSettings()
        {
            // Save all settings to registry (Surprised? :)
            RegistryKey objRegistryKey = Registry.LocalMachine.OpenSubKey(@"Software\Fenlano\Touch_Incall_Screen_Tweak", true);
            // Opening fails with null when the key is absent, so it is created.
            if (objRegistryKey == null)
            {
                objRegistryKey = Registry.LocalMachine.CreateSubKey(@"Software\Fenlano\Touch_Incall_Screen_Tweak");
            }

            objRegistryKey.SetValue("IgnoreFirstScreenOff", (IgnoreFirstScreenOff.Checked) ? 1 : 0);
            objRegistryKey.SetValue("IgnoreLightSensor", (IgnoreLightSensor.Checked) ? 1 : 0);
            objRegistryKey.SetValue("KeepOnIfPowered", (KeepOnIfPowered.Checked) ? 1 : 0);
            objRegistryKey.SetValue("AlwaysOn", (AlwaysOn.Checked) ? 1 : 0);
            objRegistryKey.SetValue("Log", (WriteLog.Checked) ? 1 : 0);
            // Only the two switching radio buttons are stored; both 0 means the default "Do
            // nothing" choice.
            objRegistryKey.SetValue("SwitchSpeakerphoneOff", (SpeakerphoneOff.Checked) ? 1 : 0);
            objRegistryKey.SetValue("SwitchSpeakerphoneOn", (SpeakerphoneOn.Checked) ? 1 : 0);
            objRegistryKey.SetValue("SwitchOffForBluetooth", (SwitchOffForBluetooth.Checked) ? 1 : 0);
            objRegistryKey.SetValue("ShowPhoneAtScreenOn", (ShowPhoneAtScreenOn.Checked) ? 1 : 0);
            // Stored as 1 only when its parent option is also on, since the dependent box can
            // still be checked while disabled.
            objRegistryKey.SetValue("AutoPressLSoftKey", (ShowPhoneAtScreenOn.Checked && AutoPressLSoftKey.Checked) ? 1 : 0);
            objRegistryKey.SetValue("SpeakerphoneOnFaceDown", (SpeakerphoneOnFaceDown.Checked) ? 1 : 0);
            if (OverrideTimeout.Checked)
            {
                // The spinner is limited to 1–99 minutes, so a stored 0 can only mean the override
                // is off.
                objRegistryKey.SetValue("OverrideTimeout", OverrideTimeoutValue.Value);
            }
            else
            {
                objRegistryKey.SetValue("OverrideTimeout", 0);
            }

            string value = String.Empty;
            if (TomTom.Checked) { value += "tomtom navigator.exe,"; }
            if (Igo8.Checked) { value += "igo8.exe,"; }
            if (MapKing.Checked) { value += "mapking2007.exe,"; }
            if (AmazeGPS.Checked) { value += "amazegps.exe,"; }
            if (Garmin.Checked) { value += "QuePPC.exe,"; }
            // Drops the trailing comma: checking the first and third boxes gives two names joined
            // by a single comma.
            if (value.Length > 0) { value = value.Substring(0, value.Length - 1); }
            objRegistryKey.SetValue("OverridingApplications", value);
            objRegistryKey.SetValue("OverridingApplicationsCustom", Custom.Text);

            // Cleared so AutoConfig does not run again on the next open.
            objRegistryKey.SetValue("FirstRun", 0);

            objRegistryKey.Close();
        }

        private void GetSettings()
        {
            // All the registry dirty key getting
            try
            {
                // If the key is missing this is null and the first GetValue throws; the empty
                // catch then leaves the designer defaults in the remaining controls.
                RegistryKey objRegistryKey = Registry.LocalMachine.OpenSubKey(@"Software\Fenlano\Touch_Incall_Screen_Tweak", false);
                IgnoreFirstScreenOff.Checked = (Convert.ToInt32(objRegistryKey.GetValue("IgnoreFirstScreenOff", 0)) == 1);
                IgnoreLightSensor.Checked = (Convert.ToInt32(objRegistryKey.GetValue("IgnoreLightSensor", 0)) == 1);
                KeepOnIfPowered.Checked = (Convert.ToInt32(objRegistryKey.GetValue("KeepOnIfPowered", 0)) == 1);
                AlwaysOn.Checked = (Convert.ToInt32(objRegistryKey.GetValue("AlwaysOn", 0)) == 1);
                WriteLog.Checked = (Convert.ToInt32(objRegistryKey.GetValue("Log", 0)) == 1);
                SwitchOffForBluetooth.Checked = (Convert.ToInt32(objRegistryKey.GetValue("SwitchOffForBluetooth", 0)) == 1);
                ShowPhoneAtScreenOn.Checked = (Convert.ToInt32(objRegistryKey.GetValue("ShowPhoneAtScreenOn", 0)) == 1);
                AutoPressLSoftKey.Checked = (Convert.ToInt32(objRegistryKey.GetValue("AutoPressLSoftKey", 0)) == 1);
                // Set directly so the enabled state matches the loaded value.
                AutoPressLSoftKey.Enabled = ShowPhoneAtScreenOn.Checked;

                SpeakerphoneOnFaceDown.Checked = (Convert.ToInt32(objRegistryKey.GetValue("SpeakerphoneOnFaceDown", 0)) == 1);
                SpeakerphoneOn.Checked = (Convert.ToInt32(objRegistryKey.GetValue("SwitchSpeakerphoneOn", 0)) == 1);
                // Checking one radio button clears its siblings; with both flags 0, the
                // designer-checked "Do nothing" stays selected.
                SpeakerphoneOff.Checked = (Convert.ToInt32(objRegistryKey.GetValue("SwitchSpeakerphoneOff", 0)) == 1);

                int overrideTimeout = Convert.ToInt32(objRegistryKey.GetValue("OverrideTimeout", 0));
                // A stored 0 leaves the box unchecked and the spinner disabled.
                if (overrideTimeout > 0)
                {
                    OverrideTimeout.Checked = true;
                    OverrideTimeoutValue.Enabled = true;
                    OverrideTimeoutValue.Value = (decimal)overrideTimeout;
                }

                string apps = Convert.ToString(objRegistryKey.GetValue("OverridingApplications", String.Empty));
                // Case-insensitive substring matching, so the mixed-case name saved for the last
                // box is found through its lowercase form.
                TomTom.Checked = (apps.ToLower().IndexOf("tomtom navigator.exe") > -1);
                Igo8.Checked = (apps.ToLower().IndexOf("igo8.exe") > -1);
                MapKing.Checked = (apps.ToLower().IndexOf("mapking2007.exe") > -1);
                AmazeGPS.Checked = (apps.ToLower().IndexOf("amazegps.exe") > -1);
                Garmin.Checked = (apps.ToLower().IndexOf("queppc.exe") > -1);
                Custom.Text = Convert.ToString(objRegistryKey.GetValue("OverridingApplicationsCustom", String.Empty));

                // Runs only when the value is exactly 1; a missing value counts as 0.
                if (Convert.ToInt32(objRegistryKey.GetValue("FirstRun", 0)) == 1)
                {
                    // Overwrites the two options loaded above; the result is only stored if the
                    // user then saves.
                    AutoConfig();
                }

                objRegistryKey.Close();
            }
            catch { }
        }

        private void AutoConfig()
        {
            //------ Auto configure
            bool isHTC = false;
            try
            {
                // A missing key gives null, and the exception is swallowed, so isHTC stays false.
                RegistryKey objRegistryKey = Registry.LocalMachine.OpenSubKey(@"Software\HTC\HTCAPM\Phone", false);
                if (objRegistryKey.ValueCount > 0)
                {
                    isHTC = true;
                }
                objRegistryKey.Close();
            }
            catch { }

            // Example: the phone key has values, so this box is cleared; without the key it is
            // checked.
            IgnoreFirstScreenOff.Checked = (!isHTC);

            bool isPro = false;
            try
            {
                RegistryKey objRegistryKey = Registry.LocalMachine.OpenSubKey(@"System\Platform", false);
                if (objRegistryKey.ValueCount > 0)
                {
                    string oemstring = Convert.ToString(objRegistryKey.GetValue("OEMString", String.Empty));
                    // Needs both the phone key and an OEMString containing "pro" in any case;
                    // either missing leaves isPro false, so the light-sensor option below is
                    // checked.
                    isPro = (isHTC && (oemstring.ToLower().IndexOf("pro") > -1));
                }

                objRegistryKey.Close();
            }
            catch { }

            IgnoreLightSensor.Checked = (!isPro);
        }

        private void OverrideTimeout_CheckStateChanged(object sender, EventArgs e)
        {
            // Keeps the spinner usable only while the override is on.
            OverrideTimeoutValue.Enabled = OverrideTimeout.Checked;
        }

        private void ShowPhoneAtScreenOn_CheckStateChanged(object sender, EventArgs e)
        {
            // Disabling leaves the checked state as it was; SaveSettings masks it to 0 instead.
            AutoPressLSoftKey.Enabled = ShowPhoneAtScreenOn.Checked;
        }
    }
}
