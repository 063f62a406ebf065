/*
 * One short test a job (../../../shared/JOBS.md), then the error paths and rules the jobs rest on.
 * Each drives the real Form1 as a user does, shown on the Xvfb display, against the MariaDB server
 * that tests/run starts and names in SQL_TEST_HOST, SQL_TEST_PORT, SQL_TEST_USER and SQL_TEST_PASSWORD.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sql.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own shown Form1 and an
    /// empty message list. The tests still share the serverInfo file, the outFolder tree and the
    /// process PATH, and the assembly attribute above runs them one at a time.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// These flags reach Form1's private control fields, the message box's private text field,
        /// and Control's protected mouse handlers.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// If one of these variables is unset, the value is null, and string interpolation turns it
        /// into empty text in the connection strings below.
        /// </summary>
        static readonly string Host = Environment.GetEnvironmentVariable("SQL_TEST_HOST");
        static readonly string Port = Environment.GetEnvironmentVariable("SQL_TEST_PORT");
        static readonly string User = Environment.GetEnvironmentVariable("SQL_TEST_USER");
        static readonly string Password = Environment.GetEnvironmentVariable("SQL_TEST_PASSWORD");
        /// <summary>
        /// The form writes serverInfo and outFolder under this directory, and the tests read them
        /// back from the same place.
        /// </summary>
        static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        readonly Form1 form = new Form1();
        readonly List<string> messages = new List<string>();

        public FormTests()
        {
            // Showing the form runs its load work. J1 depends on this, because a second form must
            // load the saved server when it is shown.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Reads a private field of Form1 by name, from the test's own form unless another owner is
        /// passed. An unknown name makes GetField return null and throws, and a wrong T throws on
        /// the cast.
        /// </summary>
        T Get<T>(string name, Form1 owner = null) => (T)typeof(Form1).GetField(name, Private).GetValue(owner ?? form);

        /// <summary>Makes a database of its own holding the given tables, for example "t1 (id int)".</summary>
        static string Db(params string[] tables)
        {
            // The name is "t" plus the first 8 hex digits of a new GUID, such as t3f9a0c12. It
            // starts with a letter and uses no characters that need quoting.
            string db = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new MySqlConnection($"server={Host};port={Port};userid={User};password={Password};"))
            {
                conn.Open();
                // Db("t1 (id int)") sends one batch: CREATE DATABASE tX; USE tX; CREATE TABLE t1
                // (id int);. With no arguments it makes an empty database.
                string sql = $"CREATE DATABASE {db}; USE {db};" + string.Concat(tables.Select(t => $" CREATE TABLE {t};"));
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
            return db;
        }

        /// <summary>Does what the user does, answers each message box with OK and keeps its text, until done holds.</summary>
        void Run(Action act, Func<bool> done)
        {
            // Close is only posted, so a box can still be open on the next tick. This set stops
            // that box's text from being recorded twice.
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, and that
            // includes the loop of a modal message box. This lets it close boxes that act itself
            // opens.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Message boxes are found by their type name and their text is read from a private
                // field. ToList copies the open forms first, so closing one does not change the
                // collection being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (answered.Add(box))
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                        // Posting Close makes the box close after this tick returns, not from
                        // inside it.
                        box.BeginInvoke(new Action(box.Close));
                    }
                }
            };
            timer.Start();
            // If act opens a modal box, this call returns only after the timer has closed it.
            act();
            // Pumps messages every 20 ms until done holds, or gives up silently after 20 seconds.
            // The caller's assertions then show what never happened.
            for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            timer.Stop();
        }

        void Wait(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The action does nothing, so this only pumps messages, letting timers and finished
            // background work act on the form.
            Run(() => { }, () => DateTime.Now > end);
        }

        void Connect(string password)
        {
            // Deleting the file first means any serverInfo that J2 reads afterwards was written by
            // this connect.
            File.Delete(Path.Combine(BaseDir, "serverInfo"));
            Get<TextBox>("strIP").Text = Host;
            Get<TextBox>("strPort").Text = Port;
            Get<TextBox>("strUserid").Text = User;
            Get<TextBox>("strPassword").Text = password;
            // PerformClick runs the connect handler synchronously, so the database list is already
            // filled when this returns.
            Get<Button>("btn_connectDB").PerformClick();
        }

        CheckedListBox PickDatabase(string db)
        {
            Connect(Password);
            // Selecting a database triggers the form's handler, which loads that database's tables
            // into dtList.
            Get<ListBox>("bdList").SelectedItem = db;
            return Get<CheckedListBox>("dtList");
        }

        /// <summary>Exports every table of db; then, if given, picks another database while the export runs.</summary>
        string Export(string db, string nameSpace, string then = null)
        {
            PickDatabase(db);
            Get<TextBox>("strNamespace").Text = nameSpace;
            Get<CheckBox>("dtcheckBox_all").Checked = true;
            // The second pick runs right after the click, inside the same action, so it lands
            // while the export may still be running. Run waits for the first message box, whether
            // it reports success or an error.
            Run(() => { Get<Button>("btn_fdfile").PerformClick(); if (then != null) Get<ListBox>("bdList").SelectedItem = then; }, () => messages.Count > 0);
            // This path is built, not read from the form: outFolder/files/<today as
            // yyyyMMdd>/<db>.
            return Path.Combine(BaseDir, "outFolder", "files", DateTime.Now.ToString("yyyyMMdd"), db);
        }

        void Hover(string label, bool enter)
        {
            // Calls the protected handler directly, so the label's enter and leave handlers run
            // without a real pointer.
            typeof(Control).GetMethod(enter ? "OnMouseEnter" : "OnMouseLeave", Private).Invoke(Get<Label>(label), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Only the exact form "yyyy-MM-dd HH:mm:ss" passes, parsed with the current culture.
        /// </summary>
        static bool IsTime(string text) => DateTime.TryParseExact(text, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out _);

        [Fact]
        public void J1_StartFillsTheSavedServerAndTicksTheClock()
        {
            // Connecting saves the server. A second form must then show those same values, along
            // with the connection string built from them.
            Connect(Password);
            using (var next = new Form1())
            {
                next.Show();
                var fields = new[] { "strIP", "strPort", "strUserid", "strPassword", "connectionString" };
                var values = fields.Select(f => Get<TextBox>(f, next).Text);
                Assert.Equal(new[] { Host, Port, User, Password, $"server={Host};port={Port};userid={User};password={Password};" }, values);
            }
            var clock = Get<Label>("TimerPrt");
            // Each reading comes more than a second after the one before. The two must differ,
            // which proves the clock ticked in between, and both must parse as times.
            Wait(1.2);
            string first = clock.Text;
            Wait(1.2);
            Assert.True(IsTime(first) && IsTime(clock.Text) && first != clock.Text, first + " / " + clock.Text);
        }

        [Fact]
        public void J2_ConnectListsEveryDatabaseAndSavesTheServer()
        {
            string db = Db();
            Connect(Password);
            var list = Get<ListBox>("bdList").Items.Cast<object>().Select(o => o.ToString()).ToList();
            Assert.Contains(db, list);
            Assert.Contains("information_schema", list);
            // Checking the port confirms that serverInfo was written again after Connect deleted
            // it.
            Assert.Contains($"\"strPort\":\"{Port}\"", File.ReadAllText(Path.Combine(BaseDir, "serverInfo")));
        }

        [Fact]
        public void J2_WrongPasswordLogsTheErrorAndLeavesTheListEmpty()
        {
            string log = Path.Combine(BaseDir, "outFolder", "logs", "MySqlHelper", DateTime.Now.ToString("yyyy-MM"), "Error", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            // Records the log's starting length, so only text written during this test is
            // searched.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            Connect("not-" + Password);
            Assert.Empty(Get<ListBox>("bdList").Items);
            Assert.Contains("Access denied", File.ReadAllText(log).Substring((int)before));
        }

        [Fact]
        public void J3_PickADatabaseListsItsTables()
        {
            string db = Db("t1 (id int)", "t2 (id int)");
            var tables = PickDatabase(db);
            // Sorting removes any dependence on the order in which the server lists the tables.
            Assert.Equal(new[] { "t1", "t2" }, tables.Items.Cast<object>().Select(o => o.ToString()).OrderBy(t => t));
            // After a pick, the connection string ends with the chosen database appended.
            Assert.EndsWith($"password={Password};database={db};", Get<TextBox>("connectionString").Text);
            Assert.True(Get<CheckBox>("dtcheckBox_all").Enabled && Get<CheckBox>("dtcheckBox_cancel").Enabled && Get<CheckBox>("dtcheckBox_inverse").Enabled && Get<Button>("btn_fdfile").Enabled);
        }

        [Fact]
        public void J4_PickATableListsItsFieldsAndTypes()
        {
            var tables = PickDatabase(Db("t1 (id int, name varchar(20))"));
            tables.SelectedIndex = 0;
            var rows = Get<ListView>("fdListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text);
            // The server reports int as int(11), and these rows show the type text exactly as the
            // server gives it.
            Assert.Equal(new[] { "id int(11)", "name varchar(20)" }, rows);
        }

        [Fact]
        public void J5_SelectAllNoneAndInverse()
        {
            var tables = PickDatabase(Db("a (id int)", "b (id int)", "c (id int)"));
            // Reads each item's checked flag in list order.
            Func<bool[]> states = () => Enumerable.Range(0, tables.Items.Count).Select(tables.GetItemChecked).ToArray();
            Get<CheckBox>("dtcheckBox_all").Checked = true;
            Assert.Equal(new[] { true, true, true }, states());
            Get<CheckBox>("dtcheckBox_cancel").Checked = true;
            Assert.Equal(new[] { false, false, false }, states());
            tables.SetItemChecked(0, true);
            Get<CheckBox>("dtcheckBox_inverse").Checked = true;
            // Inverse flips each item: [true, false, false] becomes [false, true, true].
            Assert.Equal(new[] { false, true, true }, states());
        }

        [Fact]
        public void J6_ExportWritesAClassPerCheckedTable()
        {
            string folder = Export(Db("t1 (id int, name varchar(20))", "t2 (big bigint unsigned, note text)"), "Shop.Models");
            // Exactly one box must appear, the one the export shows when it ends, so no error box
            // may appear before it.
            Assert.Equal(new[] { "操作，完成！" }, messages);
            string t1 = File.ReadAllText(Path.Combine(folder, "t1.cs")), t2 = File.ReadAllText(Path.Combine(folder, "t2.cs"));
            Assert.Contains("namespace Shop.Models", t1);
            Assert.Contains("public class t1", t1);
            Assert.Contains("public int id { get; set; }", t1);
            Assert.Contains("public string name { get; set; }", t1);
            // An unsigned bigint column comes out as int in the generated class, and a text column
            // comes out as string.
            Assert.Contains("public int big { get; set; }", t2);
            Assert.Contains("public string note { get; set; }", t2);
            Assert.True(Get<Button>("btn_openOutFolder").Enabled);
        }

        [Fact]
        public void J6_ExportKeepsItsDatabaseWhenAnotherIsPicked()
        {
            string other = Db("t1 (note text)");
            string folder = Export(Db("t1 (id int)"), "Shop.Models", other);
            Assert.Contains("public int id { get; set; }", File.ReadAllText(Path.Combine(folder, "t1.cs")));
            // No folder is made for the database picked during the export. It would have sat next
            // to the first database's folder.
            Assert.False(Directory.Exists(Path.Combine(Path.GetDirectoryName(folder), other)));
        }

        [Fact]
        public void J6_EmptyNamespaceWritesNothing()
        {
            string folder = Export(Db("t1 (id int)"), "");
            // Waiting lets any late export work show itself. After that there must still be just
            // the one message and no folder.
            Wait(2);
            Assert.Equal(new[] { "请输入实体类的namespace值!" }, messages);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void J7_OpenFolderShowsTheExportedFiles()
        {
            string folder = Export(Db("t1 (id int)"), "Shop.Models");
            // Records what the stand-in stubs/explorer.exe, next on PATH, prints.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string shown = Path.Combine(dir, "shown");
            // The script drops its own directory, the first PATH entry, and then runs the next
            // explorer.exe on PATH. It writes to a .part file and renames it at the end, so
            // File.Exists(shown) turns true only once the output is complete.
            File.WriteAllText(Path.Combine(dir, "explorer.exe"), $"#!/bin/sh\nPATH=\"${{PATH#*:}}\"\nexplorer.exe \"$@\" > {shown}.part && mv {shown}.part {shown}\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "explorer.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the script's directory first makes it the explorer.exe the form starts.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Run(Get<Button>("btn_openOutFolder").PerformClick, () => File.Exists(shown));
            }
            finally
            {
                // PATH is restored even if Run throws, so later tests run with the usual PATH.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The recorded output must list the exported folder, followed by its one generated
            // file.
            Assert.Equal(new[] { folder, "t1.cs" }, File.ReadAllLines(shown));
        }

        [Fact]
        public void J8_InfoAreaAnswersTheMouse()
        {
            var clock = Get<Label>("TimerPrt");
            Hover("TimerPrt", true);
            // The wait lets the clock tick at least once. The hover text must survive that tick
            // and not be replaced by the time.
            Wait(1.2);
            Assert.Equal("好好学习，天天向上...", clock.Text);
            Assert.Equal(Color.Blue, clock.ForeColor);
            Hover("TimerPrt", false);
            // Leaving puts the time back and sets the color to black right away, without waiting
            // for the next tick.
            Assert.True(IsTime(clock.Text), clock.Text);
            Assert.Equal(Color.Black, clock.ForeColor);
            Hover("prtLabel", true);
            Assert.Equal(Color.Blue, Get<Label>("prtLabel").ForeColor);
            Hover("prtLabel", false);
            // On leave, prtLabel turns red and label5 turns black. Each label has its own pair of
            // colors.
            Assert.Equal(Color.Red, Get<Label>("prtLabel").ForeColor);
            Hover("label5", true);
            Assert.Equal(Color.Red, Get<Label>("label5").ForeColor);
            Hover("label5", false);
            Assert.Equal(Color.Black, Get<Label>("label5").ForeColor);
        }
    }
}
