using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace obviBex.Tests
{
    // Shared by StatusTests and ToolTests: stand-in printers on 127.0.0.23 - .27 (each with its
    // state folder, running while a test uses it), printers put in the tree as the add-printer
    // dialog hands them over, their right-click menu and message boxes. Removes the printers it
    // adds.
    public abstract class T2Test : IDisposable
    {
        protected readonly App app;
        protected readonly TreeView tree;
        readonly TreeNode[] before;
        readonly int messages;

        protected static readonly string Dir = Path.Combine(Path.GetTempPath(), "t2-" + Environment.UserName);
        static readonly Dictionary<string, PrinterStandIn.Printer> standIns = new Dictionary<string, PrinterStandIn.Printer>();
        readonly List<PrinterStandIn.Printer> running = new List<PrinterStandIn.Printer>();

        protected T2Test(App app)
        {
            this.app = app;
            tree = App.Get<TreeView>(app.Main, "treeView");
            before = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray());
            lock (app.Messages) messages = app.Messages.Count;
            Directory.CreateDirectory(Dir);
        }

        public virtual void Dispose()
        {
            app.Answer = DialogResult.Yes;
            app.Do(() =>
            {
                // a dialog a failed test left open
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList())
                    f.Close();
                foreach (TreeNode n in tree.Nodes[0].Nodes.Cast<TreeNode>().Except(before).ToList())
                {
                    if (n.Tag is ObviBexer) ((ObviBexer)n.Tag).stopThread();
                    n.Remove();
                }
                tree.SelectedNode = tree.Nodes[0];
            });
            // stopped, so that they answer no other test's discovery
            foreach (PrinterStandIn.Printer p in running) p.Stop();
        }

        /// <summary>The stand-in printer of this model on ip, started for this test, its jobs and condition reset.</summary>
        protected PrinterStandIn.Printer StandIn(string model, string ip)
        {
            lock (standIns)
            {
                PrinterStandIn.Printer p;
                if (!standIns.TryGetValue(ip, out p))
                {
                    string state = Path.Combine(Dir, "printer-" + ip);
                    if (Directory.Exists(state)) Directory.Delete(state, true);
                    standIns[ip] = p = new PrinterStandIn.Printer(model, ip, state);
                }
                if (!running.Contains(p))
                {
                    p.Start();
                    running.Add(p);
                }
                foreach (string job in p.Jobs) File.Delete(job);
                p.Set("status.error", "none");
                p.Set("status.protocol", "");
                return p;
            }
        }

        /// <summary>The jobs the printer received, as text.</summary>
        protected static string[] Jobs(PrinterStandIn.Printer p)
        {
            return p.Jobs.Select(f => Encoding.ASCII.GetString(File.ReadAllBytes(f))).ToArray();
        }

        protected static string[] WaitJobs(PrinterStandIn.Printer p, int count)
        {
            for (int i = 0; i < 100 && p.Jobs.Length < count; i++) Thread.Sleep(100);
            return Jobs(p);
        }

        /// <summary>A printer put in the tree as the add-printer dialog hands it over.</summary>
        protected ObviBexer Add(string model, string name, string ip, string iface = "LAN INTERFACE")
        {
            ObviBexer p = new ObviBexer { PsName = name, Model = model, PsType = model, InterfaceType = iface, IpAddr = ip, Port = iface == "PARALLEL INTERFACE" ? "1" : "9100" };
            app.Do(() => app.Main.addNewPrinter(p));
            return p;
        }

        protected TreeNode Node(ObviBexer p)
        {
            return app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag == p));
        }

        /// <summary>Right-clicks the printer and returns the menu item at path (item texts).</summary>
        protected ToolStripMenuItem Menu(ObviBexer p, params string[] path)
        {
            TreeNode node = Node(p);
            return app.Do(() =>
            {
                App.Invoke(app.Main, "treeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0));
                ToolStripItemCollection items = node.ContextMenuStrip.Items;
                ToolStripMenuItem item = null;
                foreach (string text in path)
                {
                    item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                    items = item.DropDownItems;
                }
                return item;
            });
        }

        /// <summary>Clicks a menu item from a helper thread (its handler may open a modal window).</summary>
        protected Task Click(ToolStripItem item)
        {
            return Task.Run(() => app.Do(() => item.PerformClick()));
        }

        protected Task Run(object target, string method, params object[] args)
        {
            return Task.Run(() => app.Call(target, method, args));
        }

        protected void Press(Form f, string button)
        {
            app.Do(() => App.Get<Button>(f, button).PerformClick());
        }

        /// <summary>The first message box shown since the test began whose text holds text.</summary>
        protected string Message(string text, int ms = 20000)
        {
            string found = null;
            for (int i = 0; i < ms / 100 && found == null; i++)
            {
                lock (app.Messages) found = app.Messages.Skip(messages).FirstOrDefault(m => m.Contains(text));
                if (found == null) Thread.Sleep(100);
            }
            Assert.True(found != null, "no message \"" + text + "\" among: " + string.Join(" | ", Messages()));
            app.MessageBoxesClosed();
            return found;
        }

        protected string[] Messages()
        {
            lock (app.Messages) return app.Messages.Skip(messages).ToArray();
        }

        protected static void Until(Func<bool> done, int ms = 20000)
        {
            for (int i = 0; i < ms / 100 && !done(); i++) Thread.Sleep(100);
            Assert.True(done(), "condition not met");
        }

        /// <summary>A reply as the code receives it: hex byte strings.</summary>
        protected static string[] Hex(string reply)
        {
            return reply.Select(c => ((int)c).ToString("X2")).ToArray();
        }
    }
}
