/*
 * Runs the main window for a serial-connected unit. Connect opens the link through serialComms,
 * fills the status panel from the unit's replies and closes the link again. If isVaidVersion
 * accepts the firmware label, it switches the controls to the connected layout through
 * connectSteps. Each feature button waits on the shared busyProcessing flag, sets it, opens a
 * modal dialog or sends a command, then clears it, so one operation at a time uses the unit. While
 * connected, a two-second timer probes the port on a worker thread, and a failed probe is handed
 * back to the UI thread through OnUpdateConnectionState, where disConnectSteps resets the controls
 * and labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;

namespace EvriTec
{
    /// <summary>
    /// busyProcessing and connected are plain public fields that are read and written from both the
    /// UI thread and the timer's worker thread.
    /// </summary>
    public class Main_New : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnBluetooth;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnPots;
        private System.Windows.Forms.Button btnConfAll;

        /// <summary>
        /// One link object is shared by the whole form. The connect, refresh, tracking, deactivate
        /// and factory-default paths each open and close it around their own commands. The phone
        /// line, backup and power dialogs receive it by reference.
        /// </summary>
        private leoComms serialComms = new leoComms();
        /// <summary>
        /// Used only by the event wizard that factoryDefault opens after a reset, and not renewed
        /// on reconnect.
        /// </summary>
        private alarm alarms = new alarm();
        /// <summary>
        /// Shared by reference with the tracking wizard and the phone line, backup and power
        /// dialogs. connectSteps replaces it with a fresh instance on every connect.
        /// </summary>
        private alarm potsData = new alarm();

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label serialLBL;
        private System.Windows.Forms.Label seriallabel;
        private System.Windows.Forms.Label pcbLBL;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label firmwareLBL;
        private System.Windows.Forms.Label gpsSatsLBL;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label inputvLBL;
        private System.Windows.Forms.Label tempLBL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label satsigLBL;
        private System.Windows.Forms.ProgressBar satsigPGB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbtIMEI;
        private System.Windows.Forms.Label modelLBL;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// Ticks every 2000 ms, and only between connectSteps and disConnectSteps, which enable and
        /// disable it.
        /// </summary>
        private System.Windows.Forms.Timer timConnCheck;
        /// <summary>
        /// Set by connectSteps and cleared by disConnectSteps. It decides whether Connect connects
        /// or disconnects, and whether Refresh queries the unit.
        /// </summary>
        public bool connected;
        /// <summary>
        /// Each operation sets this before it talks to the unit or opens a dialog and clears it
        /// when it ends. The timer skips its probe while it is set, and the buttons wait on it.
        /// </summary>
        public bool busyProcessing;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnfactoryDefault;
        private System.Windows.Forms.Button btnChangePIN;
        private System.Windows.Forms.Button btnUpgradeFirmware;
        private System.Windows.Forms.LinkLabel llAdvance;
        private System.Windows.Forms.Button btnSuperDuperAdvance;
        private System.Windows.Forms.Button btnTerminal;
        private UpdateConnectionState objUpdateConnectionState;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDeactivate;
        private System.Windows.Forms.PictureBox picTracking;
        private System.Windows.Forms.ToolTip toolTipLight;
        private System.Windows.Forms.Button btnTracking;
        private System.Windows.Forms.Label lbltrackingOff;
        private System.Windows.Forms.Button btnPower;
        private System.Windows.Forms.Button btnRefresh;


        /// <summary>
        /// The form starts in the disconnected layout with the advanced row hidden. 344 is the
        /// collapsed height that the advanced-options toggle expands from and returns to.
        /// </summary>
        public Main_New()
        {
            InitializeComponent();
            objUpdateConnectionState = new UpdateConnectionState(OnUpdateConnectionState);
            connected = false;
            busyProcessing = false;
            // Must follow InitializeComponent, because disConnectSteps sets properties on the
            // controls created there.
            disConnectSteps();
            this.Height = 344;
        }

        /// <summary>
        /// Applies a connection state from any thread. Called from the timer's worker, it
        /// re-invokes itself on the UI thread with a blocking Invoke, and there it runs
        /// connectSteps or disConnectSteps. Any exception from the Invoke or the update is
        /// swallowed, so the caller never sees a failure.
        /// </summary>
        private void OnUpdateConnectionState(bool connected)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Invoke(new UpdateConnectionState(OnUpdateConnectionState), new object[] { connected });
                }
                else
                {
                    if (connected)
                        connectSteps();
                    else
                        disConnectSteps();
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Toggles the connection. When disconnected, it opens the link, reads the status into the
        /// labels, closes the link and then decides from the firmware label whether to stay
        /// connected. When connected, it only resets the controls. The button stays disabled and
        /// the marquee bar stays shown for the whole call.
        /// </summary>
        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            btnConnect.Enabled = false;
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Enabled = true;

            // Pumps messages while it waits, so a worker blocked in Invoke can finish on this
            // thread and clear the flag.
            while (busyProcessing) { Application.DoEvents(); }
            if (!connected)
            {
                try
                {
                    if (serialComms.connect())
                    {
                        updateStatusPanel();
                        // The link is closed right after the status read, and later operations
                        // reopen it for their own commands. So connected describes the UI state,
                        // not an open port.
                        serialComms.disconnect();
                        // Runs before the version check so that the controls and the timer are
                        // live. If the version is rejected, the next lines roll the state straight
                        // back.
                        connectSteps();

                        // For example, a label of "2.6" or "2.6t" keeps the connection, while
                        // "2.5" or "1.4" drops it after the upgrade prompt.
                        if (!isVaidVersion(firmwareLBL.Text))
                        {
                            connected = false;
                            OnUpdateConnectionState(false);
                        }
                        else
                        {
                            connected = true;
                            OnUpdateConnectionState(true);
                        }



                    }
                    else
                    {
                        // When connect fails, a unit in upgrade mode is detected separately, and
                        // the user can go straight to the reprogram dialog.
                        if (loginHandler.isInUpgradeMode(serialComms))
                        {
                            if (System.Windows.Forms.MessageBox.Show
                                ("Unit appears to be in the firmware upgrade mode. PDMS may not be able to connect until firmware is upgraded." + System.Environment.NewLine + System.Environment.NewLine +
                                "Would you like to upgrade the firmware now?",
                                    "Firmware Upgrade Mode", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Null arguments work here because btnUpgradeFirmware_Click reads
                                // neither sender nor e.
                                btnUpgradeFirmware_Click(null, null);
                            }
                        }
                    }

                }
                catch
                {
                    // Any exception during connect or the status read closes the link before the
                    // message box.
                    serialComms.disconnect();
                    System.Windows.Forms.MessageBox.Show("There was a problem communicating correct with the unit", "ERROR");
                }



            }
            else
            {
                // Disconnecting needs no serial traffic, because the link was already closed after
                // the status read.
                connected = false;
                OnUpdateConnectionState(false);
            }


            toolStripProgressBar1.Visible = false;
            btnConnect.Enabled = true;
        }

        /// <summary>
        /// Expects an open link. It sends the tracking query with a 15-second timeout. When the
        /// parsed reply is exactly "y", it shows the green light and the Turn OFF button; any other
        /// reply shows the red light and the Tracking OFF label. If the command fails, nothing on
        /// screen changes.
        /// </summary>
        private void setTrackingStatus()
        {
            string res = "";

            if (serialComms.sendCommand(@"@71", " OK ", 15000, ref res))
            {
                if (serialComms.parseResult(res) == "y")
                {
                    picTracking.Image = Properties.Resources.PDMS_GreenLightButton;
                    toolTipLight.SetToolTip(picTracking, "Click deactivate to Turn OFF tracking");
                    picTracking.Visible = true;
                    btnDeactivate.Visible = true;
                    lbltrackingOff.Visible = false;
                }
                else
                {
                    picTracking.Image = Properties.Resources.PDMS_RedLightButton;
                    toolTipLight.SetToolTip(picTracking, "Configure tracking to activate");
                    picTracking.Visible = true;
                    btnDeactivate.Visible = false;
                    lbltrackingOff.Visible = true;
                }
            }



        }

        /// <summary>
        /// Expects the caller to have opened the link and to close it afterwards. It splits the
        /// status reply on spaces and reads fields by position and prefix, then sends a second
        /// query for the Iridium IMEI. Any failure, including an index error from a short reply,
        /// goes to the debug output and a message box, and labels set before the failure keep their
        /// new values.
        /// </summary>
        public void updateStatusPanel()
        {
            string res = "";
            try
            {
                if (serialComms.sendCommand("@a", " OK ", 30000, ref res))
                {
                    // Traced example: a first token "dalraro-2.6-A-100" gives model DALRARO,
                    // firmware 2.6, PCB A and serial 100. A later token "I:12.3" sets input volts
                    // to 12.3, and "S:7" sets the satellites label to 7.
                    string[] tokens = res.Split(' ');
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        // The first token must be longer than 3 characters to be parsed. It also
                        // needs at least four dash-separated parts, or the indexing below throws
                        // and the catch reports it.
                        if (tokens[i].Length > 3)
                        {
                            if (i == 0)
                            {
                                string[] allData = tokens[i].Split('-');
                                // Upper-casing lets the switch below match DALRARO however the
                                // unit cases the model.
                                modelLBL.Text = allData[0].ToUpper();
                                firmwareLBL.Text = allData[1];
                                pcbLBL.Text = allData[2];
                                serialLBL.Text = allData[3];

                                // Only a DALRARO model shows the tracking, phone line, backup and
                                // GPS controls. It also reads the tracking state over the link
                                // that is already open.
                                switch (modelLBL.Text)
                                {
                                    case "DALRARO":
                                        btnPots.Visible = true;
                                        btnConfAll.Visible = true;
                                        btnTracking.Visible = true;
                                        btnDeactivate.Visible = true;
                                        btnBluetooth.Visible = true;
                                        btnPower.Visible = true;
                                        label10.Visible = true;
                                        gpsSatsLBL.Visible = true;
                                        setTrackingStatus();
                                        break;

                                    // Bluetooth and power are made visible for every model; only
                                    // the other controls depend on the model.
                                    default:
                                        btnPots.Visible = false;
                                        btnConfAll.Visible = false;
                                        btnTracking.Visible = false;
                                        btnDeactivate.Visible = false;
                                        btnBluetooth.Visible = true;
                                        btnPower.Visible = true;
                                        label10.Visible = false;
                                        gpsSatsLBL.Visible = false;
                                        break;
                                }

                            }

                        }
                        // Each prefix test runs on every token, including the first. Only the
                        // first token's position is fixed; the prefixed fields may come in any
                        // order.
                        if (tokens[i].Length > 2)
                        {
                            if (tokens[i].Substring(0, 2) == "I:")
                            {
                                string[] allData = tokens[i].Split('-');
                                // Text after a dash is dropped, so "I:12.3-x" shows as 12.3.
                                inputvLBL.Text = allData[0].Substring(2).ToUpper();
                            }
                        }


                        if (tokens[i].Length > 2)
                        {
                            if (tokens[i].Substring(0, 2) == "B:")
                            {
                                string[] allData = tokens[i].Split('-');

                            }
                        }
                        if (tokens[i].Length > 2)
                        {
                            if (tokens[i].Substring(0, 2) == "S:")
                            {
                                // The satellite count is shown as sent, without being parsed.
                                gpsSatsLBL.Text = tokens[i].Substring(2);
                            }
                        }
                    }

                    // Reuses res. The IMEI is the text before the first "OK", so a reply of just
                    // "OK" yields an empty string and leaves the label unchanged.
                    if (serialComms.sendCommand("@c4", "OK", 30000, ref res))
                    {
                        string Iridium_IMEI = res.Substring(0, res.IndexOf("OK"));
                        // Whitespace-only text counts as empty, but a non-empty IMEI is shown
                        // untrimmed.
                        if (Iridium_IMEI.Trim() != "") lbtIMEI.Text = Iridium_IMEI;
                    }

                }
            }
            catch (System.Exception excep)
            {
                System.Diagnostics.Debug.WriteLine(excep.ToString());
                System.Windows.Forms.MessageBox.Show("There was a problem fetching the status details.  Please wait a few seconds and try again", "ERROR");
            }
        }

        /// <summary>
        /// Returns every unit-dependent control to its idle look. Feature buttons are disabled with
        /// their _Selected icons, the timer stops, the tracking indicator is hidden and all status
        /// labels go back to "-". It does not close the serial link, and it leaves Upgrade Firmware
        /// and Terminal in whatever state they already have.
        /// </summary>
        private void disConnectSteps()
        {
            connected = false;
            btnConnect.Text = "Connect";
            btnTracking.Enabled = false;
            btnTracking.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_TrackingIcon_Selected;
            btnPots.Enabled = false;
            btnPots.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_RJ11Icon_Selected;
            btnBluetooth.Enabled = false;
            btnBluetooth.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_BluetoothIcon_Selected;
            btnPower.Enabled = false;
            btnPower.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_PowerIcon_Selected;
            btnConfAll.Enabled = false;
            btnConfAll.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_BackupRestoreIcon_Selected;
            btnfactoryDefault.Enabled = false;
            btnChangePIN.Enabled = false;
            btnLog.Enabled = false;
            btnRefresh.Visible = false;
            // Stopping the timer here also ends background probing after a failed check.
            timConnCheck.Enabled = false;

            btnDeactivate.Visible = false;
            lbltrackingOff.Visible = false;
            picTracking.Visible = false;

            modelLBL.Text = "-";
            firmwareLBL.Text = "-";
            pcbLBL.Text = "-";

            tempLBL.Text = "-";
            inputvLBL.Text = "-";

            gpsSatsLBL.Text = "-";

            serialLBL.Text = "-";
            lbtIMEI.Text = "-";

            satsigLBL.Text = "-";
            // The designer hides the satellite signal bar and label; only their values are reset
            // here.
            satsigPGB.Value = 0;

        }

        /// <summary>
        /// Reverses disConnectSteps, and also enables Upgrade Firmware and Terminal and starts the
        /// 2-second timer. It neither opens the link nor checks the version; the Ctrl+Shift+U
        /// shortcut calls it directly.
        /// </summary>
        private void connectSteps()
        {
            connected = true;
            btnConnect.Text = "Disconnect";
            btnTracking.Enabled = true;
            btnTracking.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_TrackingIcon;
            btnPots.Enabled = true;
            btnPots.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_RJ11Icon;
            btnBluetooth.Enabled = true;
            btnBluetooth.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_BluetoothIcon;
            btnPower.Enabled = true;
            btnPower.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_PowerIcon;
            btnConfAll.Enabled = true;
            btnConfAll.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_BackupRestoreIcon;
            btnfactoryDefault.Enabled = true;
            btnChangePIN.Enabled = true;
            btnLog.Enabled = true;
            btnRefresh.Visible = true;
            btnUpgradeFirmware.Enabled = true;
            btnTerminal.Enabled = true;
            timConnCheck.Enabled = true;

            // With a fresh instance on each connect, the dialogs that share potsData start from an
            // empty object.
            potsData = new alarm();
        }

        /// <summary>
        /// Skips the tick while another operation holds the link. Otherwise it takes the flag here,
        /// before a click can, and the check runs on a new thread so the UI does not block during
        /// the serial probe.
        /// </summary>
        private void timConnCheck_Tick(object sender, System.EventArgs e)
        {
            if (busyProcessing) return;
            busyProcessing = true;
            // The worker is not marked as a background thread and is not joined. ThreadRun clears
            // busyProcessing itself when the probe returns.
            System.Threading.Thread newThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ThreadRun));
            newThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. The port passed to checkConnect is the saved comport setting
        /// plus one, as text, so a setting of 2 probes "3". On failure it blocks in
        /// OnUpdateConnectionState until the UI thread has run disConnectSteps, and only then
        /// clears busyProcessing.
        /// </summary>
        public void ThreadRun()
        {
            busyProcessing = true;
            if (!serialComms.checkConnect((Properties.Settings.Default.comport + 1).ToString()))
            {
                connected = false;
                OnUpdateConnectionState(false);
            }
            busyProcessing = false;
        }

        /// <summary>
        /// Uses the bounded wait shared by most feature buttons: up to 11 half-second sleeps with
        /// message pumping. If the flag is still set after the 11th, the click is dropped without a
        /// message. After the wizard closes, the tracking light is refreshed over a new connection,
        /// and any error just closes the link.
        /// </summary>
        private void butTracking_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }

            busyProcessing = true;
            // The wizard gets the shared potsData by reference and the firmware text from the
            // status panel.
            EventWizard tracking = new EventWizard(false, ref potsData, firmwareLBL.Text);
            tracking.ShowDialog();

            try
            {
                if (serialComms.connect())
                {
                    setTrackingStatus();
                    serialComms.disconnect();
                }
            }
            catch
            {
                serialComms.disconnect();
            }

            busyProcessing = false;
        }

        /// <summary>
        /// Same bounded wait. The dialog receives no link or data from this form; the flag only
        /// keeps the timer probe and the other buttons off the unit while it is open.
        /// </summary>
        private void btnBluetooth_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }
            busyProcessing = true;
            bluetoothManager tracking = new bluetoothManager();
            tracking.ShowDialog();
            busyProcessing = false;

        }

        private void btnAdvance_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The threshold 344 + 26 makes the collapsed height of 344 read as hidden and the expanded
        /// height of 412 read as shown.
        /// </summary>
        private void llAdvance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.Height > 344 + 26)
            {
                hide();
                llAdvance.Text = "Show Advance Options";
            }
            else
            {
                expande();
                llAdvance.Text = "Hide Advance Options";
            }
        }


        /// <summary>
        /// Grows the form 4 pixels per step until it reaches at least 410. From 344 that takes 17
        /// steps and ends at 412, because the loop stops only once the height is no longer below
        /// the target.
        /// </summary>
        private void expande()
        {
            int hieghtRequired = 344 + 66;
            while (this.Height < hieghtRequired)
            {
                this.Height += 4;
            }
        }
        /// <summary>
        /// Shrinks the form 4 pixels per step until it is at most 344. From 412 that is 17 steps,
        /// landing exactly on 344.
        /// </summary>
        private void hide()
        {
            int hieghtRequired = 344;
            while (this.Height > hieghtRequired)
            {
                this.Height -= 4;
            }

        }

        /// <summary>
        /// Wired to btnSuperDuperAdvance, which the designer hides. It opens the Main form modally
        /// without taking busyProcessing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Main advanceForm = new Main();
            advanceForm.ShowDialog();
        }

        /// <summary>
        /// Passes the shared link and potsData by reference, so changes the dialog makes to
        /// potsData are seen by the other dialogs that share it.
        /// </summary>
        private void btnPots_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }

            busyProcessing = true;
            frmPOTS POTS = new frmPOTS(ref serialComms, ref potsData);
            POTS.ShowDialog();
            busyProcessing = false;

        }

        private void btnGenSet_Click(object sender, System.EventArgs e)
        {
            while (busyProcessing) System.Threading.Thread.Sleep(100);
            busyProcessing = true;
            frmGenSettings GenSet = new frmGenSettings();
            GenSet.ShowDialog();
            busyProcessing = false;
        }

        /// <summary>
        /// Runs only after the user confirms, in three stages. First it sends the reset command on
        /// its own connection. Then it reconnects to re-read the status panel, sending one extra
        /// command for firmware "1.4". Last, it opens the event wizard with true and the alarms
        /// object. A failed first connect or reset command shows a communication error and skips
        /// the later stages; a failure in the second stage is reported, but the wizard still opens.
        /// </summary>
        private void factoryDefault(string message)
        {
            if (System.Windows.Forms.MessageBox.Show(message, "Factory defaults", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                if (serialComms.connect())
                {
                    string res = "";
                    // Only the boolean result decides success; the reply text is not read.
                    if (serialComms.sendCommand("@82y", "", 5000, ref res))
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Communication Error", "ERROR");
                        serialComms.disconnect();
                        return;
                    }

                    serialComms.disconnect();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Communication Error", "ERROR");
                    return;
                }
                try
                {
                    if (serialComms.connect())
                    {
                        updateStatusPanel();
                        // Compares the freshly read firmware label, and the result of the extra
                        // command is not checked.
                        if (firmwareLBL.Text == "1.4")
                        {
                            string res = "";
                            serialComms.sendCommand("@617y", "OK", 5000, ref res);
                        }
                        serialComms.disconnect();
                    }


                }
                catch
                {
                    serialComms.disconnect();
                    System.Windows.Forms.MessageBox.Show("There was a problem communicating correct with the unit", "ERROR");
                }
                // The wizard gets the firmware text just re-read, or whatever the label still
                // holds if that read failed.
                EventWizard eventNotifications = new EventWizard(true, ref alarms, firmwareLBL.Text);
                eventNotifications.ShowDialog();
            }
        }

        /// <summary>
        /// Holds the flag and shows the marquee bar around factoryDefault, using the same bounded
        /// wait as the other feature buttons.
        /// </summary>
        private void btnfactoryDefault_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Enabled = true;
            busyProcessing = true;
            string message = "Factory defaults will reset all settings. Do you wish to continue?";
            factoryDefault(message);
            toolStripProgressBar1.Visible = false;
            toolStripProgressBar1.Enabled = false;
            busyProcessing = false;
        }

        /// <summary>
        /// The PIN dialog receives nothing from this form; holding the flag keeps the timer probe
        /// off the unit while the dialog is open.
        /// </summary>
        private void btnChangePIN_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }

            busyProcessing = true;
            changePin changePIN = new changePin();
            changePIN.ShowDialog();
            busyProcessing = false;
        }

        /// <summary>
        /// Holds busyProcessing while it runs, so no connection check runs during the upgrade, and
        /// clears it after only if it was clear before. It is also called with null arguments from
        /// the connect path and from isVaidVersion. Defaults are reset and factory defaults offered
        /// only when the reprogram dialog ends with OK.
        /// </summary>
        private void btnUpgradeFirmware_Click(object sender, System.EventArgs e)
        {
            // btnRefresh_Click already holds the flag when it reaches this method through
            // isVaidVersion. Restoring the earlier value, rather than clearing it, keeps that
            // guard in place until the refresh finishes.
            bool wasBusy = busyProcessing;
            busyProcessing = true;
            reprogram RP = new reprogram();
            RP.ShowDialog();
            if (RP.DialogResult != System.Windows.Forms.DialogResult.OK) { if (!wasBusy) busyProcessing = false; return; }
            serialComms.resetDefaults();

            string message = "It is recommended that you perform factory defaults after firmware upgrade." + System.Environment.NewLine + System.Environment.NewLine + "Do you want to perform factory defaults now?";
            factoryDefault(message);
            if (!wasBusy) busyProcessing = false;
        }

        /// <summary>
        /// The flag is taken before the warning, so a No answer also passes through the clear at
        /// the end.
        /// </summary>
        private void btnTerminal_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }
            busyProcessing = true;
            if (System.Windows.Forms.MessageBox.Show("Modification of these parameters may impact your DalraRo performance." + System.Environment.NewLine + "Do you wish to continue?", "WARNING", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                terminal terminalWindow = new terminal();
                terminalWindow.ShowDialog();
            }
            busyProcessing = false;
        }



        /// <summary>
        /// Same pattern as the phone-line button: the backup dialog shares serialComms and potsData
        /// by reference.
        /// </summary>
        private void btnConfAll_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }

            busyProcessing = true;
            frmBackup backup = new frmBackup(ref serialComms, ref potsData);
            backup.ShowDialog();
            busyProcessing = false;

        }



        private void btnLog_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }
            busyProcessing = true;
            log log = new log();
            log.ShowDialog();
            busyProcessing = false;

        }

        /// <summary>
        /// Shown modeless and without taking busyProcessing, so it can stay open alongside other
        /// operations.
        /// </summary>
        private void btnAbout_Click(object sender, System.EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            ab.Show();
        }

        /// <summary>
        /// The wait pumps messages, so a background check that hands its result to this window
        /// can finish and clear the flag.
        /// </summary>
        private void btnDeactivate_Click(object sender, System.EventArgs e)
        {
            // Unlike the feature buttons, this wait has no limit.
            while (busyProcessing) { System.Threading.Thread.Sleep(100); Application.DoEvents(); }
            busyProcessing = true;
            try
            {
                if (serialComms.connect())
                {
                    string res = "";
                    // The result of this 1-second command is not checked; the red light and labels
                    // are set whenever the link opened.
                    serialComms.sendCommand("@71n", "OK", 1000, ref res);
                    btnDeactivate.Visible = false;
                    picTracking.Image = Properties.Resources.PDMS_RedLightButton;
                    toolTipLight.SetToolTip(picTracking, "Configure tracking to activate");
                    picTracking.Visible = true;
                    lbltrackingOff.Visible = true;
                    serialComms.disconnect();
                }


            }
            catch
            {
                serialComms.disconnect();
                System.Windows.Forms.MessageBox.Show("There was a problem communicating correct with the DalraRo unit", "ERROR");
            }
            busyProcessing = false;
        }

        /// <summary>
        /// Opens the manual at StartupPath\Documentation. Any exception, such as one for a missing
        /// file, ends in one error box.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process externalProcess = new System.Diagnostics.Process();
                string filePath = Application.StartupPath + @"\Documentation\DalraRo Management System_manual.pdf";
                System.Diagnostics.Debug.WriteLine(filePath);
                externalProcess.StartInfo.FileName = filePath;
                externalProcess.Start();

            }
            catch { System.Windows.Forms.MessageBox.Show("There was a problem opening up the help PDF file", "ERROR"); }

        }

        /// <summary>
        /// Same bounded wait and shared references as the phone line and backup buttons.
        /// </summary>
        private void btnPower_Click(object sender, System.EventArgs e)
        {
            int cnt = 0;
            while (busyProcessing)
            {
                cnt++;
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                if (cnt > 10) return;
            }
            busyProcessing = true;
            frmPower Power = new frmPower(ref serialComms, ref potsData);
            Power.ShowDialog();
            busyProcessing = false;
        }

        /// <summary>
        /// Re-reads the status over a new connection and re-checks the firmware, with the flag held
        /// throughout. When not connected, it only applies the disconnected state. Unlike Connect,
        /// the version check runs even after a failed read, against whatever the firmware label
        /// holds.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Enabled = true;

            // Waits with no limit, pumping messages so a pending timer check can hand its result
            // to this thread.
            while (busyProcessing) { Application.DoEvents(); }
            busyProcessing = true;
            if (connected)
            {
                try
                {
                    if (serialComms.connect())
                    {
                        updateStatusPanel();
                        serialComms.disconnect();
                    }
                }
                catch
                {
                    serialComms.disconnect();
                    System.Windows.Forms.MessageBox.Show("There was a problem communicating correct with the unit", "ERROR");
                }

                if (!isVaidVersion(firmwareLBL.Text))
                {
                    connected = false;
                    OnUpdateConnectionState(false);
                }
            }
            else
            {
                connected = false;
                OnUpdateConnectionState(false);
            }


            toolStripProgressBar1.Visible = false;
            busyProcessing = false;
        }
        /// <summary>
        /// KeyPreview is set in the designer, so Ctrl+Shift+U reaches this handler from any focused
        /// control. It switches to the connected layout without contacting the unit.
        /// </summary>
        private void Main_New_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.Shift)
                {
                    if (e.KeyCode == Keys.U)
                    {
                        connectSteps();
                    }

                }
            }
        }


        /// <summary>
        /// Removes the first 't' and parses the rest with a dot as the decimal separator. For
        /// example, "2.6t" gives 2.6, which is accepted, while "2.5" prompts for an upgrade and
        /// returns false.
        /// </summary>
        private bool isVaidVersion(string strFirmware)
        {
            try
            {
                strFirmware = strFirmware.Trim();
                int index = strFirmware.IndexOf('t');
                if (index > -1 && index < strFirmware.Length)
                    strFirmware = strFirmware.Remove(strFirmware.IndexOf('t'), 1);
                // The invariant culture parses "2.6" as 2.6 even where the system decimal
                // separator is a comma.
                double version = Convert.ToDouble(strFirmware.Trim(), System.Globalization.CultureInfo.InvariantCulture);
                if (version < 2.6)
                {
                    if (System.Windows.Forms.MessageBox.Show
                        ("An older version of firmware has been detected, please update the firmware to version 2.6 or later." + System.Environment.NewLine +
                        System.Environment.NewLine +
                        "Firmware version 2.6 has been included in this software release, would you like to upgrade the unit to this firmware revision now ?",
                            "Incompatible firmware version", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Yes)
                    {
                        btnUpgradeFirmware_Click(null, null);
                    }

                    // Returns false even when an upgrade was run from here, so the caller still
                    // drops the connection.
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("There was a problem fetching the firmware version.  Please make sure to use latest firmware version", "Warning");
                // A version that cannot be parsed, such as "-", is reported but accepted.
                return true;
            }
        }

        #region forms_generated_data

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container disposed here holds the timer and the tooltip; the base call disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_New));
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnBluetooth = new System.Windows.Forms.Button();
            this.btnPots = new System.Windows.Forms.Button();
            this.btnConfAll = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.modelLBL = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.satsigLBL = new System.Windows.Forms.Label();
            this.satsigPGB = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.gpsSatsLBL = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbtIMEI = new System.Windows.Forms.Label();
            this.inputvLBL = new System.Windows.Forms.Label();
            this.tempLBL = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.firmwareLBL = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pcbLBL = new System.Windows.Forms.Label();
            this.seriallabel = new System.Windows.Forms.Label();
            this.serialLBL = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.timConnCheck = new System.Windows.Forms.Timer(this.components);
            this.btnfactoryDefault = new System.Windows.Forms.Button();
            this.btnChangePIN = new System.Windows.Forms.Button();
            this.btnUpgradeFirmware = new System.Windows.Forms.Button();
            this.llAdvance = new System.Windows.Forms.LinkLabel();
            this.btnSuperDuperAdvance = new System.Windows.Forms.Button();
            this.btnTerminal = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnDeactivate = new System.Windows.Forms.Button();
            this.picTracking = new System.Windows.Forms.PictureBox();
            this.toolTipLight = new System.Windows.Forms.ToolTip(this.components);
            this.btnTracking = new System.Windows.Forms.Button();
            this.lbltrackingOff = new System.Windows.Forms.Label();
            this.btnPower = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTracking)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(404, 13);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(74, 23);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnBluetooth
            // 
            this.btnBluetooth.BackColor = System.Drawing.Color.Transparent;
            this.btnBluetooth.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_BluetoothIcon;
            this.btnBluetooth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBluetooth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBluetooth.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnBluetooth.FlatAppearance.BorderSize = 0;
            this.btnBluetooth.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnBluetooth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBluetooth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBluetooth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBluetooth.ForeColor = System.Drawing.Color.Transparent;
            this.btnBluetooth.Location = new System.Drawing.Point(227, 51);
            this.btnBluetooth.Name = "btnBluetooth";
            this.btnBluetooth.Size = new System.Drawing.Size(82, 74);
            this.btnBluetooth.TabIndex = 3;
            this.btnBluetooth.UseVisualStyleBackColor = false;
            this.btnBluetooth.Click += new System.EventHandler(this.btnBluetooth_Click);
            // 
            // btnPots
            // 
            this.btnPots.BackColor = System.Drawing.Color.Transparent;
            this.btnPots.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_RJ11Icon;
            this.btnPots.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPots.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPots.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnPots.FlatAppearance.BorderSize = 0;
            this.btnPots.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPots.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPots.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPots.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPots.ForeColor = System.Drawing.Color.Transparent;
            this.btnPots.Location = new System.Drawing.Point(122, 51);
            this.btnPots.Name = "btnPots";
            this.btnPots.Size = new System.Drawing.Size(82, 74);
            this.btnPots.TabIndex = 106;
            this.btnPots.UseVisualStyleBackColor = false;
            this.btnPots.Click += new System.EventHandler(this.btnPots_Click);
            // 
            // btnConfAll
            // 
            this.btnConfAll.BackColor = System.Drawing.Color.Transparent;
            this.btnConfAll.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_BackupRestoreIcon;
            this.btnConfAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConfAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfAll.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnConfAll.FlatAppearance.BorderSize = 0;
            this.btnConfAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnConfAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConfAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConfAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfAll.ForeColor = System.Drawing.Color.Transparent;
            this.btnConfAll.Location = new System.Drawing.Point(437, 49);
            this.btnConfAll.Name = "btnConfAll";
            this.btnConfAll.Size = new System.Drawing.Size(82, 74);
            this.btnConfAll.TabIndex = 108;
            this.btnConfAll.UseVisualStyleBackColor = false;
            this.btnConfAll.Click += new System.EventHandler(this.btnConfAll_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.modelLBL);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.satsigLBL);
            this.groupBox1.Controls.Add(this.satsigPGB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.gpsSatsLBL);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lbtIMEI);
            this.groupBox1.Controls.Add(this.inputvLBL);
            this.groupBox1.Controls.Add(this.tempLBL);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.firmwareLBL);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.pcbLBL);
            this.groupBox1.Controls.Add(this.seriallabel);
            this.groupBox1.Controls.Add(this.serialLBL);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(17, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 95);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unit Status";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(427, 38);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 50;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // modelLBL
            // 
            this.modelLBL.AutoSize = true;
            this.modelLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.modelLBL.Location = new System.Drawing.Point(72, 19);
            this.modelLBL.Name = "modelLBL";
            this.modelLBL.Size = new System.Drawing.Size(10, 13);
            this.modelLBL.TabIndex = 49;
            this.modelLBL.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 14);
            this.label14.TabIndex = 48;
            this.label14.Text = "Model";
            // 
            // satsigLBL
            // 
            this.satsigLBL.AutoSize = true;
            this.satsigLBL.Location = new System.Drawing.Point(405, 62);
            this.satsigLBL.Name = "satsigLBL";
            this.satsigLBL.Size = new System.Drawing.Size(13, 13);
            this.satsigLBL.TabIndex = 7;
            this.satsigLBL.Text = "0";
            this.satsigLBL.Visible = false;
            // 
            // satsigPGB
            // 
            this.satsigPGB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.satsigPGB.Location = new System.Drawing.Point(373, 78);
            this.satsigPGB.Maximum = 5;
            this.satsigPGB.Name = "satsigPGB";
            this.satsigPGB.Size = new System.Drawing.Size(131, 13);
            this.satsigPGB.TabIndex = 3;
            this.satsigPGB.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(285, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "Satellite Signal (0-5)";
            this.label2.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(328, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 14);
            this.label15.TabIndex = 23;
            this.label15.Text = "Iridium IMEI";
            // 
            // gpsSatsLBL
            // 
            this.gpsSatsLBL.AutoSize = true;
            this.gpsSatsLBL.Location = new System.Drawing.Point(235, 63);
            this.gpsSatsLBL.Name = "gpsSatsLBL";
            this.gpsSatsLBL.Size = new System.Drawing.Size(10, 13);
            this.gpsSatsLBL.TabIndex = 47;
            this.gpsSatsLBL.Text = "-";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(149, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 28);
            this.label10.TabIndex = 46;
            this.label10.Text = "GPS Satellites\r\nVisible";
            // 
            // lbtIMEI
            // 
            this.lbtIMEI.AutoSize = true;
            this.lbtIMEI.Location = new System.Drawing.Point(405, 16);
            this.lbtIMEI.Name = "lbtIMEI";
            this.lbtIMEI.Size = new System.Drawing.Size(10, 13);
            this.lbtIMEI.TabIndex = 22;
            this.lbtIMEI.Text = "-";
            // 
            // inputvLBL
            // 
            this.inputvLBL.AutoSize = true;
            this.inputvLBL.Location = new System.Drawing.Point(235, 41);
            this.inputvLBL.Name = "inputvLBL";
            this.inputvLBL.Size = new System.Drawing.Size(10, 13);
            this.inputvLBL.TabIndex = 43;
            this.inputvLBL.Text = "-";
            // 
            // tempLBL
            // 
            this.tempLBL.AutoSize = true;
            this.tempLBL.Location = new System.Drawing.Point(405, 41);
            this.tempLBL.Name = "tempLBL";
            this.tempLBL.Size = new System.Drawing.Size(10, 13);
            this.tempLBL.TabIndex = 42;
            this.tempLBL.Text = "-";
            this.tempLBL.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(6, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 14);
            this.label12.TabIndex = 36;
            this.label12.Text = "PCB";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(149, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 14);
            this.label4.TabIndex = 41;
            this.label4.Text = "Input Volts";
            // 
            // firmwareLBL
            // 
            this.firmwareLBL.AutoSize = true;
            this.firmwareLBL.Location = new System.Drawing.Point(72, 43);
            this.firmwareLBL.Name = "firmwareLBL";
            this.firmwareLBL.Size = new System.Drawing.Size(10, 13);
            this.firmwareLBL.TabIndex = 34;
            this.firmwareLBL.Text = "-";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 14);
            this.label11.TabIndex = 35;
            this.label11.Text = "Firmware";
            // 
            // pcbLBL
            // 
            this.pcbLBL.AutoSize = true;
            this.pcbLBL.Location = new System.Drawing.Point(72, 64);
            this.pcbLBL.Name = "pcbLBL";
            this.pcbLBL.Size = new System.Drawing.Size(10, 13);
            this.pcbLBL.TabIndex = 37;
            this.pcbLBL.Text = "-";
            // 
            // seriallabel
            // 
            this.seriallabel.AutoSize = true;
            this.seriallabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seriallabel.Location = new System.Drawing.Point(149, 18);
            this.seriallabel.Name = "seriallabel";
            this.seriallabel.Size = new System.Drawing.Size(58, 14);
            this.seriallabel.TabIndex = 38;
            this.seriallabel.Text = "Serial No.";
            // 
            // serialLBL
            // 
            this.serialLBL.AutoSize = true;
            this.serialLBL.Location = new System.Drawing.Point(235, 18);
            this.serialLBL.Name = "serialLBL";
            this.serialLBL.Size = new System.Drawing.Size(10, 13);
            this.serialLBL.TabIndex = 39;
            this.serialLBL.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(319, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 14);
            this.label3.TabIndex = 40;
            this.label3.Text = "Temperature";
            this.label3.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 352);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(534, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 112;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(530, 16);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.toolStripProgressBar1.Visible = false;
            // 
            // timConnCheck
            // 
            this.timConnCheck.Interval = 2000;
            this.timConnCheck.Tick += new System.EventHandler(this.timConnCheck_Tick);
            // 
            // btnfactoryDefault
            // 
            this.btnfactoryDefault.Location = new System.Drawing.Point(12, 319);
            this.btnfactoryDefault.Name = "btnfactoryDefault";
            this.btnfactoryDefault.Size = new System.Drawing.Size(95, 23);
            this.btnfactoryDefault.TabIndex = 113;
            this.btnfactoryDefault.Text = "Factory Defaults";
            this.btnfactoryDefault.UseVisualStyleBackColor = true;
            this.btnfactoryDefault.Click += new System.EventHandler(this.btnfactoryDefault_Click);
            // 
            // btnChangePIN
            // 
            this.btnChangePIN.Location = new System.Drawing.Point(115, 319);
            this.btnChangePIN.Name = "btnChangePIN";
            this.btnChangePIN.Size = new System.Drawing.Size(127, 23);
            this.btnChangePIN.TabIndex = 114;
            this.btnChangePIN.Text = "Change Supervisor Pin";
            this.btnChangePIN.UseVisualStyleBackColor = true;
            this.btnChangePIN.Click += new System.EventHandler(this.btnChangePIN_Click);
            // 
            // btnUpgradeFirmware
            // 
            this.btnUpgradeFirmware.Location = new System.Drawing.Point(328, 319);
            this.btnUpgradeFirmware.Name = "btnUpgradeFirmware";
            this.btnUpgradeFirmware.Size = new System.Drawing.Size(103, 23);
            this.btnUpgradeFirmware.TabIndex = 118;
            this.btnUpgradeFirmware.Text = "Upgrade Firmware";
            this.btnUpgradeFirmware.UseVisualStyleBackColor = true;
            this.btnUpgradeFirmware.Click += new System.EventHandler(this.btnUpgradeFirmware_Click);
            // 
            // llAdvance
            // 
            this.llAdvance.AutoSize = true;
            this.llAdvance.BackColor = System.Drawing.Color.Transparent;
            this.llAdvance.Location = new System.Drawing.Point(18, 265);
            this.llAdvance.Name = "llAdvance";
            this.llAdvance.Size = new System.Drawing.Size(119, 13);
            this.llAdvance.TabIndex = 116;
            this.llAdvance.TabStop = true;
            this.llAdvance.Text = "Show Advance Options";
            this.llAdvance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAdvance_LinkClicked);
            // 
            // btnSuperDuperAdvance
            // 
            this.btnSuperDuperAdvance.Location = new System.Drawing.Point(288, 260);
            this.btnSuperDuperAdvance.Name = "btnSuperDuperAdvance";
            this.btnSuperDuperAdvance.Size = new System.Drawing.Size(128, 23);
            this.btnSuperDuperAdvance.TabIndex = 117;
            this.btnSuperDuperAdvance.Text = "Super Duper Advance";
            this.btnSuperDuperAdvance.UseVisualStyleBackColor = true;
            this.btnSuperDuperAdvance.Visible = false;
            this.btnSuperDuperAdvance.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnTerminal
            // 
            this.btnTerminal.Location = new System.Drawing.Point(439, 319);
            this.btnTerminal.Name = "btnTerminal";
            this.btnTerminal.Size = new System.Drawing.Size(93, 23);
            this.btnTerminal.TabIndex = 115;
            this.btnTerminal.Text = "Terminal";
            this.btnTerminal.UseVisualStyleBackColor = true;
            this.btnTerminal.Click += new System.EventHandler(this.btnTerminal_Click);
            // 
            // btnLog
            // 
            this.btnLog.Location = new System.Drawing.Point(250, 319);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(70, 23);
            this.btnLog.TabIndex = 119;
            this.btnLog.Text = "Log History";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Location = new System.Drawing.Point(452, 260);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 23);
            this.btnAbout.TabIndex = 120;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(349, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "DalraRo Management System";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BackgroundImage = global::EvriTec.Properties.Resources.QuestionMark;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(484, 5);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(38, 38);
            this.btnHelp.TabIndex = 105;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.btnDeactivate.Location = new System.Drawing.Point(45, 126);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(66, 19);
            this.btnDeactivate.TabIndex = 121;
            this.btnDeactivate.Text = "Turn OFF";
            this.btnDeactivate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDeactivate.UseVisualStyleBackColor = true;
            this.btnDeactivate.Visible = false;
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // picTracking
            // 
            this.picTracking.BackColor = System.Drawing.Color.Transparent;
            this.picTracking.Image = global::EvriTec.Properties.Resources.PDMS_GreenLightButton;
            this.picTracking.Location = new System.Drawing.Point(21, 128);
            this.picTracking.Name = "picTracking";
            this.picTracking.Size = new System.Drawing.Size(17, 17);
            this.picTracking.TabIndex = 122;
            this.picTracking.TabStop = false;
            this.picTracking.Visible = false;
            // 
            // btnTracking
            // 
            this.btnTracking.BackColor = System.Drawing.Color.Transparent;
            this.btnTracking.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_TrackingIcon;
            this.btnTracking.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTracking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTracking.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnTracking.FlatAppearance.BorderSize = 0;
            this.btnTracking.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnTracking.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTracking.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTracking.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTracking.ForeColor = System.Drawing.Color.Transparent;
            this.btnTracking.Location = new System.Drawing.Point(21, 51);
            this.btnTracking.Name = "btnTracking";
            this.btnTracking.Size = new System.Drawing.Size(82, 74);
            this.btnTracking.TabIndex = 123;
            this.btnTracking.UseVisualStyleBackColor = false;
            this.btnTracking.Click += new System.EventHandler(this.butTracking_Click);
            // 
            // lbltrackingOff
            // 
            this.lbltrackingOff.AutoSize = true;
            this.lbltrackingOff.BackColor = System.Drawing.Color.Transparent;
            this.lbltrackingOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltrackingOff.Location = new System.Drawing.Point(38, 130);
            this.lbltrackingOff.Name = "lbltrackingOff";
            this.lbltrackingOff.Size = new System.Drawing.Size(73, 12);
            this.lbltrackingOff.TabIndex = 124;
            this.lbltrackingOff.Text = "Tracking OFF";
            // 
            // btnPower
            // 
            this.btnPower.BackColor = System.Drawing.Color.Transparent;
            this.btnPower.BackgroundImage = global::EvriTec.Properties.Resources.PDMS_PowerIcon;
            this.btnPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPower.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnPower.FlatAppearance.BorderSize = 0;
            this.btnPower.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPower.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPower.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPower.ForeColor = System.Drawing.Color.Transparent;
            this.btnPower.Location = new System.Drawing.Point(332, 51);
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(82, 74);
            this.btnPower.TabIndex = 125;
            this.btnPower.UseVisualStyleBackColor = false;
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // Main_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(534, 374);
            this.Controls.Add(this.btnPower);
            this.Controls.Add(this.lbltrackingOff);
            this.Controls.Add(this.btnTracking);
            this.Controls.Add(this.picTracking);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnTerminal);
            this.Controls.Add(this.btnSuperDuperAdvance);
            this.Controls.Add(this.llAdvance);
            this.Controls.Add(this.btnUpgradeFirmware);
            this.Controls.Add(this.btnChangePIN);
            this.Controls.Add(this.btnfactoryDefault);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnConfAll);
            this.Controls.Add(this.btnPots);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnBluetooth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Main_New";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalraRo Management System";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Main_New_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTracking)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
