/*
 * Exercises the database-backed phone book and call log, the call-log card inside MainForm, and
 * the upgrade Program.Main runs at start. xUnit builds a new instance for every test, so each test
 * gets a fresh copy of the PhoneBook resource in its own folder with MDBController pointed at it.
 * Dispose restores the environment and deletes the folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRo;
using VelvoNix;
using VelvoNix.Properties;
using Xunit;

// The phone book and call log kept in a fresh copy of the deployed database, in a temp work folder
// (under XDG_DATA_HOME), with every host absent.
public class DataTests : IDisposable
{
    private readonly string m_folder = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initialisers run before the constructor body, so these hold the values from before the
    /// test changed them; Dispose puts them back, with null meaning unset.
    /// </summary>
    private readonly string m_oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    private readonly string m_oldStubs = Environment.GetEnvironmentVariable("WELRELIX_STUBS");

    public DataTests()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_folder);
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", null);
        File.WriteAllBytes(ConstVariable.GetDatabasePath(), Resources.PhoneBook);
        // MdbPath is static, so each test must point it at its own copy.
        MDBController.MdbPath = ConstVariable.GetDatabasePath();
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_oldData);
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_oldStubs);
        Directory.Delete(m_folder, true);
    }

    private static string[] Shown(PhoneLogView log)
    {
        return log.Items.Cast<PhoneLogData>().Select(entry => entry.DisplayName + "," + entry.PhoneNumber).ToArray();
    }

    [Fact]
    public void ContactIsAddedFoundByNameAndDeleted()
    {
        Assert.True(MDBController.AddBookData("Ann Lee", "5550001", "", "5551234", "", "1"));
        Assert.True(MDBController.AddBookData("Bob", "", "5550002", "", "", "2"));

        // The recogniser's names are matched ignoring case, and only those asked for come back.
        DataTable found = MDBController.GetPhoneContactByNames(new[] { "ann lee", "Carl" });
        // After the id column come the name and four numbers in the order given, with empty ones
        // showing as nothing between commas.
        Assert.Equal("Ann Lee,5550001,,5551234,", string.Join(",", found.Rows[0].ItemArray.Skip(1)));
        Assert.Equal(1, found.Rows.Count);

        string id = found.Rows[0][0].ToString();
        // Ann was added before Bob, so the test expects her id to be one below the greatest.
        Assert.Equal(MDBController.GetMaxContactId() - 1, int.Parse(id));
        Assert.True(MDBController.DeleteBookData(id));
        // A second delete of the same id finds no row and reports false.
        Assert.False(MDBController.DeleteBookData(id));
        Assert.Equal("Bob", MDBController.GetBookData().Rows.Cast<DataRow>().Single()[1]);
    }

    [Fact]
    public void CallLogIsKeptFilteredSearchedRelabelledAndCleared()
    {
        PhoneLogView log = new PhoneLogView(new Container());
        string shownState = null;
        // -1 is a sentinel, so the final check shows the badge event really fired with 0.
        int badge = -1;
        log.OnCallLogEmpty += () => shownState = "empty";
        log.OnCallLogNotEmpty += () => shownState = "shown";
        log.UpdateBadgeEvent += count => badge = count;

        log.AddIncomingLog("Ann Lee", "5551234", false);
        log.AddOutgoingLog("5559876");
        log.AddOutgoingLog("5551234", "Ann Lee");
        log.AddOutgoingLog("5559876");
        // Only this entry is added with true, and it is the only one MISSED lists below.
        log.AddIncomingLog(null, "5550000", true);
        Assert.Equal("shown", shownState);
        // Only outgoing numbers count, newest first and without repeats: 5559876, 5551234, 5559876
        // gives 5559876, 5551234. 5550000, though newest overall, is incoming.
        Assert.Equal(new[] { "5559876", "5551234" }, log.GetRecentLog(20));
        Assert.Equal(new[] { "5559876" }, log.GetRecentLog(1));

        log.ChangeModeTo(PhoneLogMode.MISSED);
        Assert.Equal(new[] { Resources.UnknownUserName + ",5550000" }, Shown(log));
        log.ChangeModeTo(PhoneLogMode.IN);
        // Both 9876 entries are outgoing, so IN finds none and the view reports itself empty.
        Assert.Equal(0, log.Search("9876"));
        Assert.Equal("empty", shownState);
        log.ChangeModeTo(PhoneLogMode.ALL);
        Assert.Equal(2, log.Search("9876"));
        // Matching ignores case: ANN finds both the incoming and the outgoing Ann Lee entry.
        Assert.Equal(2, log.Search("ANN"));
        // A query of one space matches all five, though only the two Ann Lee names contain a
        // space.
        Assert.Equal(5, log.Search(" "));

        // A deleted contact and a number dropped from a contact both unlink their entries.
        log.UpdateCallLogInfoBy("[*~!@#$$%%^&*()*]", "5551234");
        log.UpdateCallLogInfoBy("Bob", "5559876");
        // This empty name and the string given for 5551234 both leave their entries unnamed, as
        // the reread below shows.
        log.UpdateCallLogInfoBy(string.Empty, "5550000");

        // A new view reads the same entries back from the database, newest first.
        PhoneLogView reread = new PhoneLogView(new Container());
        reread.ChangeModeTo(PhoneLogMode.ALL);
        string unknown = Resources.UnknownUserName;
        // Newest first: the missed 5550000, then the three outgoing calls, then Ann's incoming
        // call. Both 5551234 entries lost their name, and every 5559876 entry is now Bob.
        Assert.Equal(new[] { unknown + ",5550000", "Bob,5559876", unknown + ",5551234", "Bob,5559876", unknown + ",5551234" }, Shown(reread));
        Assert.Equal(PhoneLogMode.OUT, ((PhoneLogData)reread.Items[1]).Mode);

        log.ClearAllLogHistory();
        Assert.Empty(log.Items);
        Assert.Equal("empty", shownState);
        Assert.Equal(0, badge);
        // A fresh view finds nothing, so clearing removed the entries from the database too.
        Assert.Empty(new PhoneLogView(new Container()).GetRecentLog(20));
    }

    // The entry's card, opened by the log view inside MainForm's call-log panel: a contact created
    // there reaches the phone book once, and removing the entry removes it from the database.
    [Fact]
    public void EntryCardAddsTheCallerOnceAndRemovesTheEntry()
    {
        using (MainForm form = new MainForm())
        {
            PhoneLogView log = (PhoneLogView)form.Controls.Find("m_historyLogView", true)[0];
            PhoneBookTreeView book = (PhoneBookTreeView)form.Controls.Find("m_phoneBookTreeView", true)[0];
            int added = 0;
            log.ContactAdded += node => added++;
            form.Show();
            log.AddIncomingLog(string.Empty, "5551234", true);
            log.AddOutgoingLog("5559876");

            // Entries list newest first, so Items[1] is the incoming 5551234 and Items[0] the
            // outgoing 5559876.
            log.ShowLogEditView((PhoneLogData)log.Items[1]);
            LogEditView card = log.Parent.Controls.OfType<LogEditView>().Single();
            ((Button)card.Controls.Find("m_createBtn", true)[0]).PerformClick();
            Assert.Equal("5551234", card.Controls.Find("m_mobileTB", true)[0].Text);
            // The form shows whole, its Save button inside every panel that holds it.
            Button save = (Button)card.Controls.Find("m_saveBtn", true)[0];
            // Walks up from Save's parent to the card, requiring each panel's screen area to
            // contain the whole button.
            for (Control panel = save.Parent; panel != card; panel = panel.Parent)
                Assert.True(panel.RectangleToScreen(panel.ClientRectangle).Contains(save.RectangleToScreen(save.ClientRectangle)));
            card.Controls.Find("m_nameTB", true)[0].Text = "Ann Lee";
            save.PerformClick();

            // ContactAdded stays silent for a contact made from the card, yet the book gets
            // exactly one row and one tree node.
            Assert.Equal(0, added);
            Assert.Single(MDBController.GetBookData().Rows.Cast<DataRow>());
            Assert.Single(((TreeView)book.Controls.Find("treeView_PhoneBook", true)[0]).Nodes.Cast<TreeNode>());
            Assert.Equal("Ann Lee", book.GetContactName("5551234"));
            Assert.Equal("Ann Lee", ((PhoneLogData)log.Items[1]).DisplayName);
            Assert.Empty(log.Parent.Controls.OfType<LogEditView>());

            log.ShowLogEditView((PhoneLogData)log.Items[0]);
            card = log.Parent.Controls.OfType<LogEditView>().Single();
            ((Button)card.Controls.Find("m_delBtn", true)[0]).PerformClick();
            ((Button)card.Controls.Find("button2", true)[0]).PerformClick();
            // After the second click only Ann's incoming entry is left, and the card is gone.
            Assert.Equal(new[] { "Ann Lee,5551234" }, Shown(log));
            Assert.Empty(log.Parent.Controls.OfType<LogEditView>());
            // The removed entry was the only outgoing one, so the database holds no recent
            // numbers.
            Assert.Empty(new PhoneLogView(new Container()).GetRecentLog(20));
        }
    }

    // An old database (VersionInfo older, no ContactRank) is upgraded by Program.Main at start, and
    // keeps its contacts.
    [Fact]
    public void StartUpgradesAnOldDatabase()
    {
        MDBController.AddBookData("Ann Lee", "", "", "5551234", "", "1");
        MDBController.Execute("DROP TABLE ContactRank");
        // With ContactRank gone and the version set back, the copy looks like an older database.
        MDBController.Execute("UPDATE VersionInfo SET Version = ?", "1.0.0.3");

        // The window quits through its tray menu as soon as it is up.
        EventHandler quit = null;
        // quit is declared first so the lambda can name itself, and it unhooks before acting so it
        // runs on one idle only.
        quit = (sender, e) =>
        {
            Application.Idle -= quit;
            Form form = Application.OpenForms.OfType<MainForm>().Single();
            form.GetType().GetMethod("m_quitToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        };
        Application.Idle += quit;
        // Main runs on this thread and returns only after quit closes the window, so the checks
        // below see the finished upgrade.
        typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "0", "0" } });

        Assert.Equal("1.0.0.4", MDBController.Query("SELECT Version FROM VersionInfo").Rows[0][0]);
        // COUNT(*) comes back as a long, and the query would fail if ContactRank did not exist
        // again after the upgrade.
        Assert.Equal(0L, MDBController.Query("SELECT COUNT(*) FROM ContactRank").Rows[0][0]);
        Assert.Equal("Ann Lee", MDBController.GetBookData().Rows[0][1]);
    }
}
