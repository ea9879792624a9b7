using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EvriTec.Tests
{
    /// <summary>
    /// Runs stubs/unit.py, the unit's stand-in, on COM<port> in the test's working folder, and
    /// points the program's comport setting at it.
    /// </summary>
    class UnitStandIn : IDisposable
    {
        public const int Port = 7;
        Process process;

        public UnitStandIn() : this("") { }

        public UnitStandIn(string options) : this(Port, options) { }

        public UnitStandIn(int port, string options)
        {
            string script = Path.Combine(RepoRoot, "stubs/unit.py");
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + script + "\" --port " + port + " --dir \"" + Environment.CurrentDirectory + "\" " + options);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            process.StandardOutput.ReadLine();
            Properties.Settings.Default.comport = port - 1;
        }

        public static string RepoRoot
        {
            get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(UnitStandIn).Assembly.Location), "../../..")); }
        }

        /// <summary>
        /// Sends lines to the unit over one connection and returns the last answer.
        /// </summary>
        public static string Send(params string[] lines)
        {
            leoComms comms = new leoComms();
            comms.connect();
            string reply = "";
            foreach (string line in lines)
                comms.sendCommand(line, "OK", 3000, ref reply);
            comms.disconnect();
            return reply;
        }

        public static string Setting(string code)
        {
            return new leoComms().parseResult(Send("@" + code));
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }

    static class Ui
    {
        /// <summary>
        /// Reaches a form's designer field or private method, as a click on the control would.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args);
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Hands each modal window that opens from now on (until the next call), newest first, to answer on the UI
        /// thread until it returns true. The answer runs outside the timer's tick, so that a
        /// dialog it opens in turn is answered too. Returns the texts of the message boxes seen.
        /// </summary>
        public static System.Collections.Generic.List<string> Answer(Func<Form, bool> answer)
        {
            System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
            if (answering != null) answering.Stop();
            Timer timer = answering = new Timer();
            bool pending = false;
            timer.Interval = 200;
            timer.Tick += delegate
            {
                if (pending) return;
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form form = Application.OpenForms[i];
                    if (!form.Modal || !form.Visible) continue;
                    pending = true;
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        pending = false;
                        if (form.GetType().Name == "MessageBoxForm") seen.Add(form.Text + ": " + MessageText(form));
                        if (answer(form)) timer.Stop();
                    });
                    break;
                }
            };
            timer.Start();
            return seen;
        }

        static Timer answering;

        static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return f == null ? "" : (string)f.GetValue(box);
        }

        /// <summary>
        /// Closes every message box with the given result; other windows are left alone.
        /// </summary>
        public static System.Collections.Generic.List<string> AnswerMessages(DialogResult result)
        {
            return Answer(delegate(Form form)
            {
                if (form.GetType().Name == "MessageBoxForm") form.DialogResult = result;
                return false;
            });
        }
    }
}
