using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using jalbeRix.Server;
using Xunit;

// One worker thread: every form and its async continuations stay on the thread that pumps them.
[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

namespace jalbeRix.Tests
{
    /// <summary>The server stand-in on a free loopback port, with the program pointed at it.</summary>
    public sealed class TestServer : IDisposable
    {
        public readonly ApiServer Api;
        private readonly Ui.MessageBoxes strays;

        public TestServer()
        {
            // xunit's own context would run the forms' await continuations on another thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            Api = new ApiServer("http://127.0.0.1:" + port + "/", Store.Load(seed));
            Api.Start();
            Properties.Settings.Default["BaseURL"] = Api.Prefix;
            Globals.BaseURL = Api.Prefix;
            if (Globals.httpClient == null)
                Globals.httpClient = new HttpClient();
            // Closes the message boxes that no test's own closer is there for.
            strays = new Ui.MessageBoxes();
        }

        public Store Store { get { return Api.Store; } }

        /// <summary>Signs in through frmLogin as the seed account (login id = password).</summary>
        public void SignIn(string login)
        {
            using (frmLogin f = new frmLogin())
            {
                f.Show();
                Ui.Find<TextBox>(f, "txtLoginID").Text = login;
                Ui.Find<TextBox>(f, "txtPassword").Text = login;
                Ui.Find<Button>(f, "cmdOK").PerformClick();
                Ui.WaitFor(() => !f.Visible);
            }
        }

        /// <summary>Puts a sold line of slip 1 into the open period of the dimension (period type 1).</summary>
        public void Sale(int dim, int user, int agent, string code, double price)
        {
            Store.Sales.Add(new Newtonsoft.Json.Linq.JObject
            {
                ["unkid"] = Store.NextId(), ["rowid"] = Guid.NewGuid().ToString("N"), ["refno"] = "1",
                ["period"] = Store.OpenPeriod(dim, 1)["unkid"], ["dimension"] = dim, ["periodtype"] = 1,
                ["userunkid"] = user, ["agentunkid"] = agent, ["code"] = code, ["price"] = price, ["amount"] = price,
                ["commission"] = 0, ["factor"] = 0, ["transdate"] = DateTime.Now,
            });
        }

        /// <summary>
        /// Closes the test's forms, and lets the replies still on their way arrive while the server
        /// answers, so that none of them shows its box in the next test.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name != "MessageBoxForm").ToList())
                f.Dispose();
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 300)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            strays.Dispose();
            Api.Stop();
        }
    }

    /// <summary>Drives forms as a user would: controls by name, and the message loop pumped.</summary>
    public static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Closes the first T that opens modal, after looking at it.</summary>
        public static System.Windows.Forms.Timer OnDialog<T>(Action<T> look) where T : Form
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (o, e) =>
            {
                T d = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (d == null) return;
                t.Stop();
                look(d);
                d.Close();
            };
            t.Start();
            return t;
        }

        /// <summary>Raises a control's event through its protected On… method, as a click or key would.</summary>
        public static void Raise(Control c, string on, EventArgs e)
        {
            c.GetType().GetMethod(on, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static void WaitFor(Func<bool> done, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms)
                    throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers every message box that opens while it is in use and keeps its text. A timer
        /// thread finds the box and has the box's own thread close it, or click Answer's button.
        /// </summary>
        public sealed class MessageBoxes : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            public DialogResult Answer = DialogResult.None;
            private readonly HashSet<Form> seen = new HashSet<Form>();
            private readonly System.Threading.Timer timer;

            /// <summary>The closers in use; only the newest answers.</summary>
            private static readonly List<MessageBoxes> active = new List<MessageBoxes>();

            public MessageBoxes()
            {
                lock (active)
                    active.Add(this);
                timer = new System.Threading.Timer(_ => Tick(), null, 50, 50);
            }

            private void Tick()
            {
                lock (active)
                    if (active.LastOrDefault() != this)
                        return;
                List<Form> boxes;
                try
                {
                    boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && f.Visible).ToList();
                }
                catch (InvalidOperationException)
                {
                    return; // the list changed while it was read
                }
                foreach (Form f in boxes)
                {
                    bool first;
                    lock (seen)
                        first = seen.Add(f);
                    // A box closed before its modal loop runs stays open, so it is answered again
                    // at each tick until it is gone; its text is kept once.
                    f.BeginInvoke((Action)(() =>
                    {
                        if (first)
                        {
                            var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                            lock (Texts)
                                Texts.Add(field == null ? f.Text : (string)field.GetValue(f));
                        }
                        // Mono's message box answers through its YesClick, NoClick, OkClick… methods.
                        var click = f.GetType().GetMethod(Answer + "Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        if (Answer != DialogResult.None && click != null)
                            click.Invoke(f, new object[] { f, EventArgs.Empty });
                        else
                            f.Close();
                    }));
                }
            }

            public void Dispose()
            {
                timer.Dispose();
                lock (active)
                    active.Remove(this);
            }
        }
    }
}
