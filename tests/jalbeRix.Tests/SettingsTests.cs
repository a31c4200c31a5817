/*
 * Drives the settings forms end to end against the test server. Each test signs in as a seed
 * account, opens a form, types into controls found by name and clicks buttons. It then reads both
 * the server's store and the program's static globals to see that values went out and came back.
 * Saves and loads are asynchronous, so the tests wait with Ui.WaitFor, which pumps the message
 * loop, instead of asserting at once. OnUiThread, OpenConfig, Click and InDialog are the shared
 * steps; a modal dialog is driven only through InDialog's timer while the click that opened it is
 * blocked. A Ui.MessageBoxes closer answers message boxes and keeps their texts for the asserts.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The program's own message loop runs the forms' awaits on the UI thread; xunit's context
        /// would run them on other threads, in a race with Load.
        /// </summary>
        private static void OnUiThread()
        {
            // The check leaves an existing context of the right kind in place, so calling this
            // again, as each opening does, installs no second one.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Settings as the main menu opens them, once the member list and the settings read on load
        /// (the decimal places stand for them) are in.
        /// </summary>
        private static frmConfig OpenConfig()
        {
            OnUiThread();
            Globals.NumberOfDecimalPlace = -1;
            frmConfig f = new frmConfig();
            f.Show();
            // Show returns while Load's awaits are still pending. WaitFor pumps messages so they
            // can resume, and throws a TimeoutException after its default ten seconds.
            Ui.WaitFor(() => Ui.Find<ComboBox>(f, "cboMember").Items.Count > 0 && Ui.Find<TextBox>(f, "txtDecimalPlace").Text == "0");
            return f;
        }

        /// <summary>Clicks a button as a user does, after bringing its tab to the front.</summary>
        private static void Click(Form f, string button)
        {
            Button b = Ui.Find<Button>(f, button);
            // Walks from the button up through every parent, inner page first, so a button inside
            // nested tab controls has each enclosing page selected.
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            // A button on a page that is not shown is not visible, and PerformClick raises Click
            // only for a control that can be selected, so without the loop above the click would
            // be lost.
            b.PerformClick();
        }

        /// <summary>
        /// Runs the steps on the dialog that the click opens (modal, as its caller shows it), then
        /// closes it; an assertion that fails inside is raised here.
        /// </summary>
        private static void InDialog<T>(Action open, Action<T> steps) where T : Form
        {
            Exception failed = null;
            T d = null;
            // A Forms timer ticks on this thread's message loop, which keeps running inside the
            // modal loop that open() enters, so the steps run while open() has not yet returned.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (o, e) =>
            {
                // Only a visible T counts, so a form of that type that exists but is not shown is
                // passed over until the modal one appears.
                d = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (d == null) return;
                // Stopped before the steps, because the steps pump messages through WaitFor and a
                // further tick would otherwise run them a second time on the same dialog.
                t.Stop();
                // An exception thrown from a Tick handler would reach the message loop rather than
                // the test, so it is kept and raised once open() returns.
                try { steps(d); }
                catch (Exception ex) { failed = ex; }
                // Closing ends the modal loop, which lets open() return; it runs even when the
                // steps failed, so the test does not hang.
                d.Close();
            };
            t.Start();
            open();
            t.Dispose();
            // A form shown modally is hidden, not disposed, when closed, so it is disposed here; d
            // stays null if no T ever appeared.
            d?.Dispose();
            // Wrapping keeps the inner exception, and using its ToString as the message carries
            // the original stack trace into the test report.
            if (failed != null) throw new Exception(failed.ToString(), failed);
        }

        [Fact]
        public void LimitsUnitAndMinimumBetAreSavedAndReadAgain()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                // The thousands separator is typed as a user would; the store and globals below
                // get the plain number 150000.
                Ui.Find<TextBox>(f, "txt2DALimit").Text = "150,000";
                Ui.Find<TextBox>(f, "txtMBA").Text = "200";
                Click(f, "cmdSave");
                Ui.WaitFor(() => boxes.Texts.Contains("Updated Successfully!"));
                // One save lands in two places: the server's Config and the static Globals the
                // rest of the program reads.
                Assert.Equal(150000, (double)s.Store.Config["D2ALIMIT"]);
                Assert.Equal(200, (double)s.Store.Config["MBA"]);
                Assert.Equal(150000, Globals.D2ALIMIT);
                Assert.Equal(200, Globals.MBA);
                f.Dispose();

                // Changed straight in the store, not through the form, so the next opening can
                // only show 7,777 by reading it from the server.
                s.Store.Config["D3LIMIT"] = 7777;
                f = OpenConfig();
                // Numbers come back with a thousands separator: 7777 shows as 7,777, and the saved
                // 150000 as 150,000.
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txt3DLimit").Text == "7,777");
                Assert.Equal("150,000", Ui.Find<TextBox>(f, "txt2DALimit").Text);
                Assert.Equal(7777, Globals.D3LIMIT);
                f.Dispose();
            }
        }

        [Fact]
        public void NonNumericLimitBreakOrCommissionIsRefused()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                // A letter among the digits makes the value non-numeric, so the save is refused
                // with a box.
                Ui.Find<TextBox>(f, "txt3DLimit").Text = "5O000";
                Click(f, "cmdSave");
                Ui.WaitFor(() => boxes.Texts.Contains("Invlid Value"));
                // 50000 is the value the store starts with; it is unchanged because the refused
                // save never reached the server.
                Assert.Equal(50000, (double)s.Store.Config["D3LIMIT"]);

                Ui.Find<TextBox>(f, "txtD2ABreak").Text = "x";
                Click(f, "cmd2DABreakUpdate");
                // No wait is needed: the refusal box is modal inside the click, and the closer
                // records its text before closing it, so the text is kept by the time Click
                // returns. The count is at least 2 because Texts still holds the first refusal.
                Assert.True(boxes.Texts.Count(x => x == "Invlid Value") >= 2);
                // The break update would write to the server's Cache; an empty Cache means the
                // refused value was not sent.
                Assert.Empty(s.Store.Cache);

                Ui.Find<TextBox>(f, "txt3DComission").Text = "abc";
                Click(f, "cmd3DCorUpdate");
                Ui.Find<TextBox>(f, "txt3DFactor").Text = "600";
                Click(f, "cmd3DFactorUpdate");
                // The valid factor update, clicked after the bad commission, gives a point to wait
                // for; once it is stored, the commission is checked for having been left out.
                Ui.WaitFor(() => s.Store.Config["D3Factor"] != null && boxes.Texts.Contains("Updated Successfully!"));
                Assert.Null(s.Store.Config["D3Commission"]);
                f.Dispose();
            }
        }

        [Fact]
        public void CommissionsAndFactorsPerChannelAreKept()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                Ui.Find<TextBox>(f, "txt2DBOnlineCor").Text = "12";
                // button8 saves the 2D B online commission; each channel's commission and factor
                // go to their own Config key.
                Click(f, "button8");
                Ui.WaitFor(() => s.Store.Config["D2BOnlineCommission"] != null);
                Ui.Find<TextBox>(f, "txt3DFactor").Text = "600";
                Click(f, "cmd3DFactorUpdate");
                Ui.WaitFor(() => s.Store.Config["D3Factor"] != null);
                Assert.Equal(12, (double)s.Store.Config["D2BOnlineCommission"]);
                Assert.Equal(600, (double)s.Store.Config["D3Factor"]);
                f.Dispose();
            }
        }

        [Fact]
        public void BreakAmountsAreSentInUnitsAndShownAgain()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                // Set before sign-in so the unit is in place when settings are read. Breaks are
                // typed in units and sent multiplied by it.
                s.Store.Config["UNIT"] = 100;
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                Ui.Find<TextBox>(f, "txtD3Break").Text = "5";
                Click(f, "cmd3DBreakUpdate");
                Ui.Find<TextBox>(f, "txtD3HotPercent").Text = "25";
                Click(f, "cmd3DHotPerUpdate");
                // Both updates write to Cache, so a count of 2 means both have arrived.
                Ui.WaitFor(() => s.Store.Cache.Count == 2);
                // Worked example: 5 typed × UNIT 100 = 500 sent. The hot percent is not scaled, so
                // 25 stays 25.
                Assert.Equal(500, (double)s.Store.Cache["D3Break"]);
                Assert.Equal(25, (double)s.Store.Cache["D3HotPer"]);
                f.Dispose();

                f = OpenConfig();
                // On the reopened form the stored 500 is divided by the unit again and shown as 5.
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtD3Break").Text == "5");
                Assert.Equal("25", Ui.Find<TextBox>(f, "txtD3HotPercent").Text);
                // A break that was never set shows 0.
                Assert.Equal("0", Ui.Find<TextBox>(f, "txtD2ABreak").Text);
                f.Dispose();
            }
        }

        [Fact]
        public void SwitchesChangeTheStoreAndGlobals()
        {
            using (TestServer s = new TestServer())
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                // There is no save button here: changing a check box sends the change by itself,
                // so the test waits on the globals instead of clicking.
                Ui.Find<CheckBox>(f, "chk3DOverBreak").Checked = true;
                Ui.Find<CheckBox>(f, "chkMultiUser").Checked = false;
                Ui.Find<CheckBox>(f, "chk2DHotControl").Checked = true;
                Ui.WaitFor(() => Globals.D3LimitOverAllBreak == 1 && Globals.AllowMultiUser == 0 && Globals.HotControl == 1);
                // A checked box is stored as 1 and a cleared one as 0.
                Assert.Equal(1, (int)s.Store.Config["D3LimitOverAllBreak"]);
                Assert.Equal(0, (int)s.Store.Config["AllowMultiUser"]);
                Assert.Equal(1, (int)s.Store.Config["HotControl"]);
                f.Dispose();
            }
        }

        [Fact]
        public void PrintVoucherSwitchIsTheUsersOwn()
        {
            using (TestServer s = new TestServer())
            {
                // Signed in as admin: the voucher switch is stored on user row 2 in the store, not
                // in the shared Config.
                s.SignIn("admin");
                frmConfig f = OpenConfig();
                CheckBox chk = Ui.Find<CheckBox>(f, "chkPrintVoucher");
                // Toggled from whatever the load showed, so the test holds for either starting
                // value.
                chk.Checked = !chk.Checked;
                Ui.WaitFor(() => User.UserPrintVoucher == (chk.Checked ? 1 : 0));
                Assert.Equal(User.UserPrintVoucher, (int)s.Store.User(2)["printvoucher"]);
                f.Dispose();
            }
        }

        [Fact]
        public void PeriodTypeAndChannelCaptionsAreSaved()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                Ui.Find<TextBox>(f, "txtPeriodType11Desc").Text = "Noon";
                Ui.Find<TextBox>(f, "txtPeriodType21Desc2").Text = "B 1 PM";
                // This first button saves both captions typed above it, including the second B
                // caption.
                Click(f, "cmdPreiodTypeDescSave");
                Ui.Find<TextBox>(f, "txtPeriodType15Desc").Text = "Dubai 3 PM";
                Click(f, "cmdUpdateP2");
                Ui.Find<TextBox>(f, "txtDimension4Desc").Text = "3D Low";
                Click(f, "cmdUpdateD4Desc");
                Ui.WaitFor(() => Globals.PeriodType11Desc == "Noon" && Globals.PeriodType15Desc == "Dubai 3 PM" && Globals.Dimension4Desc == "3D Low");
                Assert.Equal("Noon", (string)s.Store.Config["PeriodType11Desc"]);
                Assert.Equal("B 1 PM", (string)s.Store.Config["PeriodType21Desc2"]);
                Assert.Equal("B 1 PM", Globals.PeriodType21Desc2);
                Assert.Equal("Dubai 3 PM", (string)s.Store.Config["PeriodType15Desc"]);
                Assert.Equal("3D Low", (string)s.Store.Config["Dimension4Desc"]);
                f.Dispose();
            }
        }

        [Fact]
        public void SlipAndSMSSettingsOfTheOwnerAreTheSystems()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                // List position 3 is stored as 4 in Config and read back as the
                // p3_5inchwith2Column size, so the stored number is one above the position.
                Ui.Find<ComboBox>(f, "cboSlipPaperSize").SelectedIndex = 3;
                Ui.Find<TextBox>(f, "txtSlipHeader").Text = "Shop 1";
                Click(f, "cmdSlipSave");
                Ui.Find<TextBox>(f, "txtSMSPort").Text = "9090";
                Click(f, "cmdSMSSave");
                Ui.WaitFor(() => PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column && SMSSetting.Port == "9090");
                Assert.Equal(4, (int)s.Store.Config["SlipPaperSize"]);
                Assert.Equal("Shop 1", (string)s.Store.Config["SlipHeader"]);
                Assert.Equal("9090", (string)s.Store.Config["SMSPort"]);
                f.Dispose();
            }
        }

        [Fact]
        public void TestSMSGoesToTheGateway()
        {
            using (TestServer s = new TestServer())
            {
                // Binding to port 0 lets the system pick a free loopback port; the listener is
                // stopped at once so the gateway below can take that port.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                HttpListener gateway = new HttpListener();
                gateway.Prefixes.Add("http://127.0.0.1:" + port + "/");
                gateway.Start();
                // Started before the click so the gateway is already listening; the task completes
                // with the first request that arrives.
                var request = gateway.GetContextAsync();
                s.SignIn("owner");
                // The main menu sets the gateway from the server's settings; this test's one replaces it.
                Ui.WaitFor(() => SMSSetting.Port == "5081");
                SMSSetting.IPAddress = "127.0.0.1";
                SMSSetting.Port = port.ToString();
                frmConfig f = OpenConfig();
                Ui.Find<TextBox>(f, "txtPhoneNo").Text = "09123456";
                Ui.Find<TextBox>(f, "txtMessage").Text = "Test 1";
                // button2 sends the test message; the phone number and text arrive as query-string
                // values.
                Click(f, "button2");
                Ui.WaitFor(() => request.IsCompleted);
                Assert.Equal("09123456", request.Result.Request.QueryString["phone"]);
                Assert.Equal("Test 1", request.Result.Request.QueryString["text"]);
                // Closing the response sends the reply back to the program's request before the
                // gateway shuts.
                request.Result.Response.Close();
                gateway.Close();
                f.Dispose();
            }
        }

        [Fact]
        public void AgentAndCustomerSeeAndChangeTheirOwnSlipSettings()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                // The agent form is created directly rather than through OpenConfig, so the UI
                // thread context is set here.
                s.SignIn("agent");
                OnUiThread();
                frmConfigForAgent f = new frmConfigForAgent();
                f.Show();
                // Waiting for the loaded header ensures that load has finished before the footer
                // is typed.
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtSlipHeader").Text == "jalbeRix");
                Ui.Find<TextBox>(f, "txtSlipFooter").Text = "Bye";
                Click(f, "cmdSlipSave");
                Ui.WaitFor(() => PrinterSetting.SlipFooter == "Bye");
                f.Dispose();
                f = new frmConfigForAgent();
                f.Show();
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtSlipFooter").Text == "Bye");
                f.Dispose();
                // Printer settings are kept per user and machine name: row 3 on this machine took
                // the new footer, while row 1 kept Thank you.
                Assert.Equal("Bye", (string)s.Store.PrinterRow(3, Environment.MachineName)["slipfooter"]);
                Assert.Equal("Thank you", (string)s.Store.PrinterRow(1, Environment.MachineName)["slipfooter"]);

                s.SignIn("customer");
                // The same variable holds the customer form, so frmConfigForCustomer is a
                // frmConfigForAgent. Signed in as the customer, it shows Thank you, not the
                // agent's Bye.
                f = new frmConfigForCustomer();
                f.Show();
                Ui.WaitFor(() => Ui.Find<TextBox>(f, "txtSlipFooter").Text == "Thank you");
                f.Dispose();
            }
        }

        [Fact]
        public void PasswordResetAndLockOfAMember()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                // SelectedValue picks the member whose id is 4; the reset and single lock buttons
                // act on that member.
                Ui.Find<ComboBox>(f, "cboMember").SelectedValue = 4;
                Ui.Find<TextBox>(f, "txtNewPassword").Text = "secret";
                Click(f, "button5");
                Ui.WaitFor(() => (string)s.Store.User(4)["password"] == "secret");
                Click(f, "btnLock");
                Ui.WaitFor(() => (int)s.Store.User(4)["lockstatus"] == 1);
                Click(f, "btnUnlock");
                Ui.WaitFor(() => (int)s.Store.User(4)["lockstatus"] == 0);
                // The lock-all and unlock-all buttons are checked on member 3, a row the single
                // lock did not touch.
                Click(f, "btnAllLock");
                Ui.WaitFor(() => (int)s.Store.User(3)["lockstatus"] == 1);
                Click(f, "btnAllUnlock");
                Ui.WaitFor(() => (int)s.Store.User(3)["lockstatus"] == 0);
                f.Dispose();
            }
        }

        [Fact]
        public void TextEditorKeepsItsText()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                // Set before opening, so the editor's load has a known text to show.
                s.Store.Texts["HotText"] = "Hot: 12";
                frmConfig f = OpenConfig();
                InDialog<frmHotTextEdit>(() => Click(f, "button6"), d =>
                {
                    Ui.WaitFor(() => Ui.Find<TextBox>(d, "txtText").Text == "Hot: 12");
                    Ui.Find<TextBox>(d, "txtText").Text = "Hot: 45, 54";
                    Click(d, "cmdSave");
                    Ui.WaitFor(() => boxes.Texts.Contains("Updated Successfully!"));
                });
                Assert.Equal("Hot: 45, 54", s.Store.Texts["HotText"]);
                // Opening the editor a second time shows the saved text, read back from the store.
                InDialog<frmHotTextEdit>(() => Click(f, "button6"), d => Ui.WaitFor(() => Ui.Find<TextBox>(d, "txtText").Text == "Hot: 45, 54"));
                f.Dispose();
            }
        }

        [Fact]
        public void DrawInfoIsKeptPerDimensionAndPeriodType()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                s.Store.Texts["LTY11"] = "Draw at 11:00";
                frmConfig f = OpenConfig();
                InDialog<frmLTYInfo>(() => Click(f, "cmdLTYUpdate"), d =>
                {
                    Ui.WaitFor(() => Ui.Find<TextBox>(d, "txtText").Text == "Draw at 11:00");
                    Ui.Find<TextBox>(d, "txtText").Text = "Draw at 12:01";
                    Click(d, "cmdSave");
                    Ui.WaitFor(() => boxes.Texts.Contains("Updated Successfully!"));
                });
                Assert.Equal("Draw at 12:01", s.Store.Texts["LTY11"]);
                f.Dispose();
            }
        }

        [Fact]
        public void WinningNumberIsKeptOnTheLastPeriodAndABadOneRefused()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                // The open period is fetched and given a winning number before the dialog opens,
                // so the dialog shows both that number and the period's description.
                JObject p = s.Store.OpenPeriod(1, 1);
                p["winno"] = "12";
                InDialog<frmPNEdit>(() => Click(f, "cmdUpdatePyautNo"), d =>
                {
                    Ui.WaitFor(() => d.Controls.Find("lblPeriod", true)[0].Text == (string)p["description"] && Ui.Find<TextBox>(d, "txtNumber").Text == "12");
                    Ui.Find<TextBox>(d, "txtNumber").Text = "4x";
                    Click(d, "cmdSave");
                    // 4x is refused with a box and the dialog stays open, so the same dialog then
                    // takes the valid 45.
                    Ui.WaitFor(() => boxes.Texts.Contains("Invlid Value"));
                    Ui.Find<TextBox>(d, "txtNumber").Text = "45";
                    Click(d, "cmdSave");
                    Ui.WaitFor(() => boxes.Texts.Contains("Updated Successfully!"));
                });
                Assert.Equal("45", (string)p["winno"]);
                f.Dispose();
            }
        }

        [Fact]
        public void ProcessReRunSumsTheWinningSalesForTheOwnerOnly()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                JObject p = s.Store.OpenPeriod(1, 1);
                p["winno"] = "45";
                // Worked example: the two sales on the winning code 45 sum to 300 + 200 = 500; the
                // 900 on code 54 does not count.
                s.Store.Sales.Add(new JObject { ["period"] = p["unkid"], ["code"] = "45", ["amount"] = 300.0 });
                s.Store.Sales.Add(new JObject { ["period"] = p["unkid"], ["code"] = "45", ["amount"] = 200.0 });
                s.Store.Sales.Add(new JObject { ["period"] = p["unkid"], ["code"] = "54", ["amount"] = 900.0 });
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                InDialog<frmProcessReRun>(() => Click(f, "cmdProcessRerun"), d =>
                {
                    Click(d, "cmdRun");
                    Ui.WaitFor(() => boxes.Texts.Contains("Process Re-Run Successfully!"));
                });
                Assert.Equal(500, (double)p["hitamount"]);
                f.Dispose();

                s.SignIn("admin");
                f = OpenConfig();
                // Called without InDialog: for the admin no re-run dialog opens, so the click
                // returns and none is found among the open forms.
                Click(f, "cmdProcessRerun");
                Assert.Empty(Application.OpenForms.OfType<frmProcessReRun>());
                f.Dispose();
            }
        }

        [Fact]
        public void FBlockCodesAreAddedAndDeleted()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes { Answer = DialogResult.Yes })
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                InDialog<frmFBlock>(() => Click(f, "cmdFBlock"), d =>
                {
                    DataGridView dgv = Ui.Find<DataGridView>(d, "dgvFBlock");
                    Ui.Find<TextBox>(d, "txtCode").Text = "25";
                    Click(d, "cmdAdd");
                    Ui.WaitFor(() => dgv.Rows.Count == 1);
                    Assert.Equal("25", dgv.Rows[0].Cells["colCode"].Value);
                    // The added code is stored with kind fblock and dimension 1.
                    Assert.Contains(s.Store.Codes, c => (string)c["kind"] == "fblock" && (int)c["dimension"] == 1 && (string)c["code"] == "25");
                    // Delete acts on the current row, so the first row is made current before the
                    // click.
                    dgv.CurrentCell = dgv.Rows[0].Cells[0];
                    Click(d, "cmdDelete");
                    Ui.WaitFor(() => dgv.Rows.Count == 0);
                });
                Assert.DoesNotContain(s.Store.Codes, c => (string)c["kind"] == "fblock");
                f.Dispose();
            }
        }

        [Fact]
        public void NoticeGoesToTheUsers()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                InDialog<frmSendNoti>(() => Click(f, "cmdSendNoti"), d =>
                {
                    Ui.Find<TextBox>(d, "txtTitle").Text = "Holiday";
                    Ui.Find<TextBox>(d, "txtMessage").Text = "No draw on Monday";
                    Click(d, "cmdSend");
                    Ui.WaitFor(() => boxes.Texts.Contains("Sent Successfully!"));
                });
                // Single also checks that exactly one notice was stored.
                Assert.Equal("No draw on Monday", (string)s.Store.Notices.Single()["message"]);
                f.Dispose();
            }
        }

        [Fact]
        public void DeleteDataRemovesSalesOlderThanTheChosenDays()
        {
            using (TestServer s = new TestServer())
            using (var boxes = new Ui.MessageBoxes())
            {
                // The two sales, 90 and 40 days old, fall on either side of the cutoff.
                s.Store.Sales.Add(new JObject { ["period"] = 1, ["code"] = "12", ["amount"] = 100.0, ["transdate"] = DateTime.Today.AddDays(-90) });
                s.Store.Sales.Add(new JObject { ["period"] = 2, ["code"] = "12", ["amount"] = 100.0, ["transdate"] = DateTime.Today.AddDays(-40) });
                s.SignIn("owner");
                frmConfig f = OpenConfig();
                // cmdOK accepts the dialog's preset day count unchanged.
                InDialog<frmDeleteData>(() => Click(f, "cmdDataDelete"), d => Click(d, "cmdOK"));
                Ui.WaitFor(() => boxes.Texts.Contains("Delete Data Changed Successfully!"));
                // Only the 40-day-old sale of period 2 remains, so the preset cutoff lies between
                // 40 and 90 days.
                Assert.Equal(2, (int)s.Store.Sales.Single()["period"]);
                f.Dispose();
            }
        }
    }
}
