/*
 * Manages one serial link to a unit that prompts for a PIN: it opens the port, wakes the unit,
 * waits for the "Enter PIN:" prompt, logs in with the stored supervisor PIN, then exchanges
 * commands and waits for expected reply text. The field sp holds the current port, and connect,
 * tryConnect and executeCode each replace it, so every other method works on whichever port was
 * opened last. outputCommand is the central exchange; the sendCommand overloads feed it, and on a
 * failed reply it closes the port, calls connect and resends once. It also lists candidate ports
 * by joining Windows device names with bare port names, and maps either form to a port number.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Diagnostics;
using System.Management;

namespace EvriTec
{
    public class leoComms
    {
        /// <summary>
        /// Current port object; null until a connect, tryConnect or executeCode call creates one.
        /// </summary>
        serial sp;
        /// <summary>
        /// Supervisor PIN copied from settings at each connect or tryConnect, so a PIN changed in
        /// settings takes effect on the next connect.
        /// </summary>
        string suppin = "";
        public leoComms()
        {    
        }
        /// <summary>
        /// After a firmware upgrade the unit answers to its factory PIN again, so the stored
        /// supervisor PIN goes back to its default; the port stays.
        /// </summary>
        public void resetDefaults()
        {
            // Reads the default from the settings property metadata rather than a literal; Save
            // persists it for later runs.
            EvriTec.Properties.Settings.Default.supervisorPin = (string)EvriTec.Properties.Settings.Default.Properties["supervisorPin"].DefaultValue;
            EvriTec.Properties.Settings.Default.Save();
        }
        public void sleep(int ms)
        {
            // Short waits block the thread. Longer ones poll in 100 ms steps and pump Windows
            // messages so the UI keeps responding; sleep(1000) runs about ten rounds.
            if (ms < 600)
                Thread.Sleep(ms);
            else
            {
                DateTime t = DateTime.Now;
                t = t.AddMilliseconds(ms);
                while (DateTime.Now < t)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Returns true if the number in com, such as "3", matches the number of any port present
        /// now. Non-numeric input fails int.Parse and returns false.
        /// </summary>
        public bool checkConnect(string com)
        {
            try
            {
                int ciCom = int.Parse(com);

                string[] portNames = SerialPort.GetPortNames();
                
                foreach (string s in portNames)
                {
                    if (ciCom == getCommNum(s))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Probes a port named "COM"+com: sends the wake sequence and waits up to 2 s for the PIN
        /// prompt. It never logs in, and it closes the port whether or not the prompt arrives.
        /// </summary>
        public bool tryConnect(string com)
        {
            try
            {
                sp = new serial("COM" + com);
                suppin = EvriTec.Properties.Settings.Default.supervisorPin.ToString();
                if (sp.IsOpen)
                {
                    sp.Close();
                }
                sp.connect();
                sp.writeLine("", false);
                sleep(10);
                sp.writeLine("0", false);
                sleep(10);
                sp.writeLine("*", false);
                sleep(10);
                sp.writeLine("at@m");
                sleep(10);
                Debug.WriteLine(sp.inData);
                sp.ReadTimeout = 2000;
                // Throws on timeout, which sends control to the catch and a false result.
                sp.ReadTo("Enter PIN:");
                sleep(10);
                sp.disconnect();
                return true;
            }
            catch
            {
                sp.disconnect();
                return false;
            }
        }
        /// <summary>
        /// The port number is the stored comport setting plus one, so a setting of 0 opens "COM1".
        /// </summary>
        public bool connect()
        {
            try
            {
                bool connected = false;
                
                sp = new serial("COM" + (EvriTec.Properties.Settings.Default.comport + 1));

                suppin = EvriTec.Properties.Settings.Default.supervisorPin.ToString();
                if (sp.IsOpen)
                {
                    sp.Close();
                }
                sp.connect();
                sp.writeLine("", false);
                sleep(10);
                sp.writeLine("0", false);
                sleep(10);
                sp.writeLine("0", false);
                sleep(10);
                sp.writeLine("0", false);
                sleep(10);
                sp.writeLine("0", false);
                sleep(10);
                sp.writeLine("", false);
                sleep(10);
                sp.writeLine("*", false);
                sleep(10);
                sp.writeLine("", false);
                sleep(10);
                sp.writeLine("", false);
                sleep(10);
                sp.writeLine("at@m");
                sleep(10);
                sp.writeLine("", false);
                sleep(100);
                Debug.WriteLine(sp.inData);
                sp.ReadTimeout = 2000;
                
                // Failures here show the login dialog. If the user confirms, connect calls itself
                // again, so each retry reopens the port and resends the wake sequence; cancelling
                // disconnects and returns false.
                try
                {
                    sp.ReadTo("Enter PIN:");
                    sleep(1000);
                    string rmsg = "";

                    try
                    {
                        // "@@" commands are exempt from outputCommand's reconnect path, so a
                        // failed login lands in the catch below and the dialog rather than a
                        // nested connect.
                        if (sendCommand("@@" + suppin, "0288", 3000, ref rmsg))
                        {
                            Debug.WriteLine("connected");
                            connected = true;
                            // Clears leftover login output so the next command starts with an
                            // empty input buffer.
                            sp.DiscardInBuffer();
                            sp.ReadExisting();
                        }
                        else
                            throw new Exception();
                    }
                    catch
                    {
                        Debug.WriteLine("incorrect supervisor pin");
                        login l = new login("Incorrect supervisor pin", 1, this);
                        l.ShowDialog();
                        if (l.DialogResult == DialogResult.OK)
                        {
                            connected = connect();
                        }
                        else
                        {
                            disconnect();
                        }
                    }
                }
                catch
                {
                    // Reached when the "Enter PIN:" prompt does not arrive within the 2 s
                    // ReadTimeout.
                    Debug.WriteLine("Comport problem");
                    if (sp.IsOpen)
                    {
                        sp.Close();
                    }
                    login l = new login("Comport problem", 2, this);
                    l.ShowDialog();
                    if (l.DialogResult == DialogResult.OK)
                    {
                        connected = connect();
                    }
                    else
                    {
                        disconnect();
                    }
                }
                return connected;
            }
            catch (Exception ex)
            {
                try
                {
                    if (sp.IsOpen)
                    {
                        sp.Close();
                    }
                }
                catch
                {
                }
                Debug.WriteLine("Comport Error (connect):" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Sends the same "*" sequence used before login, then allows a second for the unit before
        /// closing. It does nothing if the port is null or already closed.
        /// </summary>
        public void disconnect()
        {
            if (sp != null)
            {
                if (sp.IsOpen)
                {
                    sp.writeLine("", false);
                    sleep(10);
                    sp.writeLine("*", false);
                    sleep(10);
                    sp.writeLine("", false);
                    sleep(1000);
                    sp.Close();
                    Debug.WriteLine("Disconnected");
                }
            }
        }
        /// <summary>
        /// Closes at once without sending anything to the unit. A close error is absorbed by a
        /// one-second wait.
        /// </summary>
        public void instDisconnect()
        {
            try
            {
                if (sp != null)
                {
                    if (sp.IsOpen)
                    {
                        sp.Close();
                    }
                }
            }
            catch
            {
                sleep(1000);
            }
        }
        /// <summary>
        /// Returns whatever text is already buffered, or "" if the read throws, for example when sp
        /// is null.
        /// </summary>
        public string read()
        {
            string retVal = "";
            try
            {
                retVal = sp.ReadExisting();
            }
            catch
            {
            }
            return retVal;
        }
        public bool isConnected()
        {
            return true;
        }
        /// <summary>
        /// Opens its own port from the comport setting, replacing sp, and sends one line without
        /// waiting for a reply.
        /// </summary>
        public bool executeCode()
        {
            sp = new serial("COM" + (EvriTec.Properties.Settings.Default.comport + 1));
            sp.connect();
            sp.writeLine("G 0 A");
            sp.disconnect();
            return true;
        }
        public bool setReprogram()
        {
            string rDATA = "";
            sendCommand("@9y", ")", 2000, ref rDATA);
            return true;
        }
        /// <summary>
        /// Returns the text between the first '(' and the last ')'. For "ok(12)" that is "12". With
        /// neither bracket, or no ')' after the '(' as in a cut-off "ok(12", the result is "".
        /// </summary>
        public string parseResult(string unitData)
        {
            int indexStart = 0;
            int indexEnd = 0;
            indexStart = unitData.IndexOf('(');
            indexEnd = unitData.LastIndexOf(')');
            if (indexEnd > indexStart)
            {
                return unitData.Substring(indexStart + 1, (indexEnd - indexStart) - 1);
            }
            else
            {

                return "";
            }
        }
        /// <summary>
        /// cleanData and retry default to true, and the retry count starts at 0.
        /// </summary>
        public bool sendCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA)
        {
            return outputCommand(rstCMD, cmdResult, delay, ref rstDATA, 0, true, true);
        }
        public bool sendCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA, bool cleanData)
        {
            return outputCommand(rstCMD, cmdResult, delay, ref rstDATA, 0, cleanData, true);
        }
        public bool sendCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA, bool cleanData, bool retry)
        {
            return outputCommand(rstCMD, cmdResult, delay, ref rstDATA, 0, cleanData, retry);
        }
        /// <summary>
        /// Writes without waiting for any reply: writeLine when sendEnter is set, raw Write
        /// otherwise. Returns false if the port is closed or the write throws.
        /// </summary>
        public bool sendRead(string rstCMD, bool sendEnter)
        {
            try
            {
                if (sp.IsOpen)
                {
                    if (sendEnter)
                    {
                        sp.writeLine(rstCMD);
                    }
                    else
                    {
                        sp.Write(rstCMD);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true once the accumulated reply contains cmdResult. With retry off, any failure
        /// returns false. With retry on, it closes the port, reconnects and resends once when
        /// retries is 0, then throws leoExceptions.
        /// </summary>
        public bool outputCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA, int retries, bool cleanData, bool retry)
        {

            try
            {
                // Drops stale input so an earlier reply cannot satisfy this command's match.
                sp.DiscardInBuffer();
                sp.ReadExisting();
                if (sp.IsOpen)
                {
                    Debug.WriteLine("connection still open");
                }
                // Commands starting with "@@" carry the PIN, so the debug log shows a mask
                // instead.
                Debug.WriteLine(rstCMD.StartsWith("@@") ? "@@****" : rstCMD);
                sp.writeLine(rstCMD);
                Debug.WriteLine("DATA SENT");
                Debug.WriteLine("WAITING FOR RESPONSE");
                // The timeout applies to each wait for a character, not to the whole reply. A unit
                // that keeps sending other text keeps the loop running.
                sp.ReadTimeout = delay;
                rstDATA = "";
                while (!(rstDATA.Contains(cmdResult)))
                {
                    char[] c = new char[99999];
                    int nRead = 0;
                    // With nothing buffered, a one-character blocking read waits up to ReadTimeout
                    // and throws on silence. Otherwise it takes every buffered character in one
                    // read.
                    if (sp.BytesToRead == 0)
                        nRead = sp.Read(c, 0, 1);
                    else
                        nRead = sp.Read(c, 0, sp.BytesToRead);
                    for (int i = 0; i < nRead; i++)
                    {
                        // Stripping CR and LF lets a match span line breaks: "ok\r\n(12)" is kept
                        // as "ok(12)".
                        if (cleanData)
                        {
                            if (c[i] != '\n' && c[i] != '\r')
                                rstDATA = rstDATA + c[i];
                        }
                        else
                        {
                            rstDATA = rstDATA + c[i];
                        }
                    }
                }
                Debug.WriteLine(rstDATA);

                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                return true;

            }
            catch
            {
                if (retry)
                {
                    string s = "";
                    // Drains the bytes still pending, up to BytesToRead as it shrinks, before
                    // logging the error.
                    for (int i = 0; sp.IsOpen && i < sp.BytesToRead; i++)
                    {
                        int inByte = sp.ReadByte();
                        if (inByte == '<' || inByte == '>')
                        {
                            s = s + ((char)inByte).ToString();
                        }
                        else
                        {
                            s = s + string.Format("{00:X2}", inByte) + " ";
                        }
                    }
                    Debug.WriteLine("ERROR inDATA:" + (sp.IsOpen ? sp.ReadExisting() : "") + "|Was expected:" + cmdResult);
                    if (sp.IsOpen)
                    {
                        sp.Close();
                    }
                    // "@@" commands skip reconnecting because connect itself sends an "@@" login.
                    if (!rstCMD.Contains("@@"))
                    {
                        // Only the first failure reconnects. The recursive call passes retries as
                        // 1, so a second failure disconnects and throws.
                        if (retries < 1)
                        {
                            retries++;
                            if (connect())
                            {
                                return outputCommand(rstCMD, cmdResult, delay, ref rstDATA, retries, cleanData, true);
                            }
                            else
                            {
                                throw new leoExceptions("command not returned");
                            }
                        }
                        else
                        {
                            disconnect();
                            throw new leoExceptions("command not returned");
                        }
                    }
                    else
                    {
                        throw new leoExceptions("command not returned");
                    }
                }
                else
                {

                    return false;
                }

            }


        }
        /// <summary>
        /// Gathers Windows device names containing "COM"; names containing "Beam" are inserted at
        /// the front, so the last one found comes first. WMI errors are swallowed and leave the
        /// list as gathered so far.
        /// </summary>
        public ArrayList GetComFriendlyNames()
        {
            ArrayList ret = new ArrayList();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity"))
                using (ManagementObjectCollection moc = searcher.Get())
                {
                    string value;
                    foreach (ManagementObject queryObj in moc)
                    using (queryObj)
                    {
                        try
                        {
                            value = queryObj["Name"].ToString();
                            if (value.Contains("COM"))
                            {
                                if (value.Contains("Beam"))
                                    ret.Insert(0, value);
                                else
                                    ret.Add(value);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            // Adds each bare port name not already found, case-insensitively, inside a friendly
            // name, so ports without a device entry still appear.
            try
            {
                string[] CommArray = SerialPort.GetPortNames();

                bool bInArray;
                foreach (string comm in CommArray)
                {
                    bInArray = false;
                    foreach (string friendly in ret)
                    {
                        if (friendly.ToLower().Contains(comm.ToLower()))
                            bInArray = true;
                    }
                    if (!bInArray)
                        ret.Add(comm);
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Cuts from one character before "COM": "USB Serial (COM3)" becomes "(COM3)". A name
        /// starting with "COM" has iPos 0 and stays unchanged.
        /// </summary>
        public string removeFriendlyName(string commName)
        {
            int iPos = commName.IndexOf("COM");
            if (iPos > 0)
                commName = commName.Substring(iPos - 1);
            return commName;
        }

        /// <summary>
        /// Keeps only the digits of the trimmed name, so "USB Serial (COM3)" gives "(COM3)" and
        /// then 3. With no digits int.Parse throws and the result is 1.
        /// </summary>
        public int getCommNum(string comm)
        {
            comm = removeFriendlyName(comm);
            try
            {
                string refValue = "0123456789";

                string retVal = "";
                char[] myArray = comm.ToCharArray();

                foreach (char c in myArray)
                {
                    if (refValue.IndexOf(c) != -1)
                        retVal = retVal + c;
                }
                return int.Parse(retVal);
            }
            catch
            {
                return 1;
            }
        }
    }
}
