/*
 * Exercises the phone-book tree view on a plain form, against a fresh database written from the
 * program's resources. Tests drive it as a user would: CreateAddContact and the panel's buttons
 * add and edit contacts, reflection raises the tree's mouse and key handlers, and SearchContact
 * and ImportFromOutlook cover the rest. Results are read from the database through MDBController,
 * from the panel's message label, and from m_entries, which records every OnUpdatePhoneBookEntry
 * event. The constructor saves the two environment variables it changes, and Dispose restores
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BranoRo;
using VelvoNix;
using VelvoNix.Properties;
using Xunit;

// The phone-book tab as MainForm builds it: the tree view loaded from a fresh database, driven
// through its panel's buttons.
public class PhoneBookTests : IDisposable
{
    private readonly string m_folder = Path.Combine(Path.GetTempPath(), "book-" + Guid.NewGuid().ToString("N"));
    private readonly string m_oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    private readonly string m_oldStubs = Environment.GetEnvironmentVariable("WELRELIX_STUBS");
    private readonly Form m_form = new Form();
    private readonly PhoneBookTreeView m_book = new PhoneBookTreeView();
    private readonly List<string> m_entries = new List<string>();

    public PhoneBookTests()
    {
        // Set before ConstVariable is asked for any path, so the paths taken below follow the
        // temporary folder that Dispose deletes.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_folder);
        // With no stubs folder set, an Outlook import finds nothing unless a test sets one.
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", null);
        File.WriteAllBytes(ConstVariable.GetDatabasePath(), Resources.PhoneBook);
        File.WriteAllBytes(ConstVariable.GetVR_BuildList_ExeFilePath(), Resources.BuildList_vc9);
        // Each entry event is stored as "caller|number".
        m_book.OnUpdatePhoneBookEntry += (caller, number) => m_entries.Add(caller + "|" + number);
        m_form.Controls.Add(m_book);
        // Showing the form makes its controls visible, which Button.PerformClick needs before it
        // will raise a click.
        m_form.Show();
        m_book.GetPhoneBookData(ConstVariable.GetDatabasePath());
    }

    public void Dispose()
    {
        m_form.Dispose();
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_oldData);
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_oldStubs);
        Directory.Delete(m_folder, true);
    }

    private T Find<T>(string name) where T : Control
    {
        // Searches all descendants, and [0] throws when no control has that name.
        return (T)m_book.Controls.Find(name, true)[0];
    }

    private PhoneBookView Tree { get { return Find<PhoneBookView>("treeView_PhoneBook"); } }
    private PhoneBookPanel Panel { get { return Find<PhoneBookPanel>("m_PhoneBookPanel"); } }
    private string Message { get { return Find<Label>("m_messageLabel").Text; } }

    private void Click(string button)
    {
        Find<Button>(button).PerformClick();
    }

    private void Add(string name, string mobile)
    {
        // Opens the add panel with the mobile number already filled in, names the contact and
        // saves.
        m_book.CreateAddContact(mobile);
        Find<TextBox>("m_nameTB").Text = name;
        Click("m_saveBtn");
    }

    private static void Call(Control control, string method, EventArgs e)
    {
        // Calls a non-public handler directly with its event-args as the only argument.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    private static string[] Rows()
    {
        // Each row as its values joined by commas, without the first column, in the order
        // GetBookData returns them.
        return MDBController.GetBookData().Rows.Cast<DataRow>()
            .Select(row => string.Join(",", row.ItemArray.Skip(1))).ToArray();
    }

    [Fact]
    public void ContactIsAddedEditedFoundAndDeleted()
    {
        Add("Bob", "5550001");
        m_book.CreateAddContact("5551234");
        Find<TextBox>("m_nameTB").Text = "Ann Lee";
        Find<TextBox>("m_workTB").Text = "5559876";
        Click("m_saveBtn");
        // Ann's row comes first although Bob was added first.
        Assert.Equal(new[] { "Ann Lee,,5559876,5551234,", "Bob,,,5550001," }, Rows());
        // Saving adds a dictionary entry made from the lowercased name with underscores.
        Assert.Contains("call_ann_lee", File.ReadAllLines(ConstVariable.GetPhoneBookDictionary()));

        // The edit button of Ann's row opens her in the update form; dropping the work number is
        // reported so the call log unlinks it.
        TreeNode ann = Tree.Nodes[0];
        // Presses 20 pixels from the tree's right edge on Ann's row, which opens her in the update
        // form with her mobile filled in.
        Call(Tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, Tree.ClientSize.Width - 20, ann.Bounds.Y + 5, 0));
        Assert.Equal("5551234", Find<TextBox>("m_mobileTB").Text);
        Find<TextBox>("m_nameTB").Text = "Ann Long";
        Find<TextBox>("m_workTB").Text = string.Empty;
        Click("m_saveBtn");
        Assert.Equal("Ann Long,,,5551234,", Rows()[0]);
        // The node's text and its single child follow the new name and the one number left.
        Assert.Equal("Ann Long 5551234 1", ann.Text + " " + ann.Nodes[0].Text + " " + ann.Nodes.Count);
        // Dropping the work number raises the entry event with an empty caller and the old number.
        Assert.Contains("|5559876", m_entries);

        // A lowercase name matches an uppercase query, and part of a number finds Bob.
        m_book.SearchContact("LONG");
        Assert.Equal(new[] { ann }, Tree.Nodes.Cast<TreeNode>().ToArray());
        m_book.SearchContact("555000");
        Assert.Equal("Bob", Tree.Nodes[0].Text);
        m_book.SearchContact("zz");
        Assert.Equal(string.Format(Resources.MsgSearchEmpty, "zz"), Message);
        m_book.SearchContact(string.Empty);
        // An empty search brings back both contacts.
        Assert.Equal(2, Tree.Nodes.Count);

        // Delete on a number row opens nothing: only contacts can be deleted.
        Tree.SelectedNode = ann.Nodes[0];
        Call(Tree, "OnKeyUp", new KeyEventArgs(Keys.Delete));
        Assert.Equal(PanelState.Hide, Panel.PanelState);
        Tree.SelectedNode = ann;
        Call(Tree, "OnKeyUp", new KeyEventArgs(Keys.Delete));
        // Yes confirms the deletion the Delete key asked about.
        Click("m_yesBtn");
        Assert.Equal(Resources.MsgDeleteFinish, Message);
        Assert.Equal(new[] { "Bob,,,5550001," }, Rows());
        // The deleted contact's mobile is reported with that fixed string as its caller.
        Assert.Contains("[*~!@#$$%%^&*()*]|5551234", m_entries);
        Assert.DoesNotContain("call_ann_long", File.ReadAllLines(ConstVariable.GetPhoneBookDictionary()));
    }

    [Fact]
    public void SaveWithoutNameOrNumberIsRefused()
    {
        m_book.CreateAddContact("5551234");
        // A save with no name is refused, and so is a mobile holding only a space. The hint shows,
        // the add panel stays open and no row is written.
        Click("m_saveBtn");
        Find<TextBox>("m_nameTB").Text = "Bob";
        Find<TextBox>("m_mobileTB").Text = " ";
        Click("m_saveBtn");
        Assert.True(Find<Label>("m_hintLabel").Visible);
        Assert.Equal(PanelState.ShowAddPanel, Panel.PanelState);
        Assert.Empty(Rows());
    }

    [Fact]
    public void ImportAddsOutlookContactsAndReplacesTheLastImport()
    {
        string stubs = Path.Combine(m_folder, "stubs");
        Directory.CreateDirectory(stubs);
        File.WriteAllLines(Path.Combine(stubs, "outlook.in"), new[] { "Ann|Lee|+44 20 7946 0000||555-1234|", "DL:Team", "No|Number", "Bob||||+1 555 0100" });
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", stubs);
        Add("Carl", "5550001");
        // The worker is read by reflection so the loop can wait until it has really ended, not
        // just until the finish text appears.
        var worker = (System.ComponentModel.BackgroundWorker)typeof(PhoneBookTreeView).GetField("m_ImportBackgroundWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_book);
        for (int run = 0; run < 2; run++)
        {
            m_book.ImportFromOutlook();
            Click("m_yesBtn");
            DateTime end = DateTime.Now.AddSeconds(30);
            // The worker shows the finish just before it ends; a Yes before it has ended is ignored.
            while ((Message != string.Format(Resources.MsgImportFinish, 2) || worker.IsBusy) && DateTime.Now < end)
            {
                // A Stop pressed once the last contact is in must leave the next import whole.
                if (run == 0 && Message == string.Format(Resources.MsgImportingOutlook.Replace("\\n", "\n"), 1, 3))
                {
                    Click("m_stopBtn");
                }
                // DoEvents lets the worker's progress and completion events run on this thread;
                // the loop gives up after 30 seconds.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal(string.Format(Resources.MsgImportFinish, 2), Message);
        }
        // Both imports leave only Ann and Bob beside Carl, and the numbers are rewritten: +44 20
        // 7946 0000 becomes 011442079460000 and +1 555 0100 becomes 15550100.
        Assert.Equal(new[] { "Ann Lee,5551234,,011442079460000,", "Bob,15550100,,,", "Carl,,,5550001," }, Rows());
        Assert.Equal(3, Tree.Nodes.Count);
    }

    [Fact]
    public void ImportWithoutOutlookSaysItIsNotInstalled()
    {
        // With no stubs folder, the import reports that Outlook is not installed and offers only
        // OK.
        m_book.ImportFromOutlook();
        Assert.Equal(Resources.MsgOutlookNotExist, Message);
        Assert.True(Find<Button>("m_okBtn").Visible);
    }
}
