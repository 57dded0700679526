using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RENRITEC.MES.FW.Configuration;
using RENRITEC.MES.FW.SQLMAP;
using RENRITEC.MES.FW.SQLMAP.MSSQL;
using RENRITEC.MES.FW.SQLMAP.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SqlMapEditor.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in of stubs/ on a new database and a free port, points the program's
    /// settings at it, and runs all window work on one UI thread.
    /// </summary>
    static class Env
    {
        static Control _Invoker;

        static Env()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            string stub = Directory.GetFiles(Path.Combine(root, "stubs", "bin"), "SqlServerStub.dll", SearchOption.AllDirectories)[0];
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string db = Path.Combine(Path.GetTempPath(), "sqlmap-test-" + Guid.NewGuid() + ".db");
            ProcessStartInfo info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", stub, port, db, Path.Combine(root, "src", "schema.sql")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process process = Process.Start(info);
            process.StandardOutput.ReadLine();
            EventHandler stop = delegate { if (!process.HasExited) process.Kill(); };
            AppDomain.CurrentDomain.DomainUnload += stop;
            AppDomain.CurrentDomain.ProcessExit += stop;
            string cs = "Data Source=127.0.0.1," + port + ";User ID=sqlmap;Password=sqlmap";
            ConfigManager.Default.WriteConfig("CONNECTIONSTRINGS", "SQLMAPSTORE", cs, true);
            ConfigManager.Default.WriteConfig("CONNECTIONSTRINGS", "SQLMAPEDITOREXEC", cs, true);

            // The UI thread must not touch Env's statics while this constructor runs.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control invoker = new Control();
            Thread ui = new Thread(delegate ()
            {
                invoker.CreateControl();
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            _Invoker = invoker;
        }

        /// <summary>Runs the action on the UI thread, with the main window shown.</summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            _Invoker.Invoke((MethodInvoker)delegate
            {
                try
                {
                    formMain.Default.Show();
                    Application.DoEvents();
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // What a failed test left open would fail the next.
                foreach (Form child in formMain.Default.MdiChildren) child.Close();
            });
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Stores a new statement with a unique SQL ID and lists it; returns the ID.</summary>
        public static string Store(string body)
        {
            string sqlid = "TEST." + Guid.NewGuid().ToString("N").Substring(0, 8);
            SQLCache.Storage.Put(string.Format("<sql id=\"{0}\">{1}</sql>", sqlid, body), false, "");
            formMain.Default.ReLoad(null);
            return sqlid;
        }

        public static DataTable Query(string query, string sqlid)
        {
            return DacUtil.ExecuteDataSet(MSSqlStorage.ConnectionString, query, new SqlParameter("@SQLID", sqlid)).Tables[0];
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static string Status(Editor editor)
        {
            return Get<ToolStripStatusLabel>(editor, "MainStatusBar").Text;
        }

        /// <summary>
        /// Clicks the button, answering each modal dialog that it opens, in order, with the given function,
        /// which may fill the dialog; a dialog beyond them is cancelled, and fails the call.
        /// </summary>
        public static void Click(Form form, string button, params Func<Form, DialogResult>[] answers)
        {
            List<Form> seen = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && open.Visible && !seen.Contains(open))
                    {
                        seen.Add(open);
                        open.DialogResult = seen.Count <= answers.Length ? answers[seen.Count - 1](open) : DialogResult.Cancel;
                        return;
                    }
                }
            };
            timer.Start();
            Get<Button>(form, button).PerformClick();
            timer.Dispose();
            Application.DoEvents();
            Assert.Equal(answers.Length, seen.Count);
        }

        /// <summary>Edits the editor's text between a key's KeyDown and KeyUp, as typing does.</summary>
        public static void Type(Editor editor, Action<RichTextBox> edit)
        {
            RichTextBox box = Get<RichTextBox>(editor, "txtEditor");
            MethodInfo down = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo up = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
            down.Invoke(box, new object[] { new KeyEventArgs(Keys.A) });
            edit(box);
            up.Invoke(box, new object[] { new KeyEventArgs(Keys.A) });
        }

        public static DialogResult Ok(Form dialog)
        {
            return DialogResult.OK;
        }

        public static DialogResult Cancel(Form dialog)
        {
            return DialogResult.Cancel;
        }
    }
}
