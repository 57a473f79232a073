/*
 * Starts the user station shell in-process for tests and acts as its message-box service,
 * recording each prompt text and returning answers that the test sets beforehand. The constructor
 * registers the station in the root work item's services, builds the settings collection, hands
 * both to Program.Start, then shows the form and pumps messages once. Helpers find controls by
 * type with a depth-first search, fetch toolbar items by text, answer modal dialogs from a polling
 * timer, and read or move grid cells. Server reads the shell's server handle through the client
 * entrance service in the same work item.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Mam.Server;
using MamClient2.Infrastructure.Interface;
using MamClient2.UserStation;
using Microsoft.Practices.CompositeUI;
using Shell;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MamClient2.UserStation.Tests
{
    /// <summary>The shell started as its Main starts it, with message boxes that the test answers.</summary>
    public sealed class Station : IMessageBoxService, IDisposable
    {
        /// <summary>
        /// Root work item given to Program.Start; the station registers itself in its services, and
        /// Server looks up the client entrance there.
        /// </summary>
        public readonly WorkItem Root = new WorkItem();
        public readonly ShellForm Form;
        /// <summary>
        /// Text of every ShowError, AskYesNo and AskYesNoCancel call, in call order; captions are
        /// not kept.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Answers handed back by the ask methods; a test sets them before the action that prompts.
        /// </summary>
        public bool YesNoAnswer = true;
        public DialogResult YesNoCancelAnswer = DialogResult.Yes;

        public Station(string userName = "admin", string runningParams = "", string enableVSNetCatalog = null)
        {
            // Added before Program.Start runs, so this message-box service is already present
            // while the shell starts.
            Root.Services.Add<IMessageBoxService>(this);
            NameValueCollection settings = new NameValueCollection { { "UserName", userName }, { "RunningParams", runningParams } };
            // The key is added only for a non-null value, so the default leaves EnableVSNetCatalog
            // out of the settings entirely.
            if (enableVSNetCatalog != null)
                settings.Add("EnableVSNetCatalog", enableVSNetCatalog);
            Form = Program.Start(Root, settings);
            Form.Show();
            // Processes pending window messages so the shown form has handled its startup messages
            // before a test inspects it.
            Application.DoEvents();
        }

        public MamServer Server
        {
            get { return Root.Services.Get<IClientEntrance>().ServerHandle; }
        }

        public GridControl UserGrid
        {
            get { return Find<GridControl>(Find<UserListView>()); }
        }

        public GridControl RoleGrid
        {
            get { return Find<GridControl>(Find<RoleListView>()); }
        }

        public T Find<T>(Control parent = null) where T : Control
        {
            // Depth-first in Controls order, so the first match wins; UserGrid and RoleGrid pass a
            // view as parent to pick the grid inside that view.
            foreach (Control child in (parent ?? Form).Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The toolbar button, else the top menu, with that text.</summary>
        public ToolStripItem Button(string text)
        {
            // Only items of ToolStrips that sit directly on the form are searched; First throws
            // InvalidOperationException when no item has that text.
            return Form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
        }

        /// <summary>Clicks the toolbar button; a dialog it opens is filled by answer and closed with OK.</summary>
        public void Click<TForm>(string text, Action<TForm> answer) where TForm : Form
        {
            // PerformClick does not return while a modal dialog is open, so this UI-thread timer
            // ticks inside the dialog's message loop, stops itself, lets answer fill the dialog,
            // and sets DialogResult to OK, which closes a modal form. If no dialog of that type
            // opens, the timer just keeps polling until it is disposed.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += delegate
            {
                TForm dialog = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
            Button(text).PerformClick();
            timer.Dispose();
        }

        public static void Select(GridControl grid, int row, int column = 0)
        {
            // Setting CurrentCell changes the selection the same way a user would, so the view's
            // selection handling runs.
            grid.CurrentCell = grid.Rows[row].Cells[column];
        }

        public static List<string> Column(GridControl grid, string name)
        {
            // Convert.ToString yields an empty string for a null value and "True" or "False" for
            // booleans, which is why check-box columns are compared with those strings.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToList();
        }

        public void ShowError(string text)
        {
            Messages.Add(text);
        }

        public bool AskYesNo(string text, string caption)
        {
            Messages.Add(text);
            return YesNoAnswer;
        }

        public DialogResult AskYesNoCancel(string text, string caption)
        {
            Messages.Add(text);
            return YesNoCancelAnswer;
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
