using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace obviBex.Tests
{
    // The program as Program builds it: the preferences loaded, the Main window run on its own UI thread.
    // Message boxes are answered by a watcher (OK/Yes unless a test says otherwise) and their texts kept.
    public sealed class App : IDisposable
    {
        public Main Main;
        readonly Thread ui;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        volatile bool closing;

        public App()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Main = new Main(Preferences.loadPreferences());
                Main.Shown += (s, e) => shown.Set();
                Application.Run(Main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(60000), "the main window did not show");
            new Thread(AnswerMessageBoxes) { IsBackground = true }.Start();
        }

        void AnswerMessageBoxes()
        {
            while (!closing)
            {
                Thread.Sleep(200);
                try
                {
                    Do(() =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            lock (Messages) Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                            f.DialogResult = Answer;
                            f.Close();
                        }
                    });
                }
                catch (Exception) { }
            }
        }

        /// <summary>Runs on the UI thread.</summary>
        public void Do(Action a) { Main.Invoke(a); }
        public T Do<T>(Func<T> f) { return (T)Main.Invoke(f); }

        /// <summary>Calls a method of an object (private ones included) on the UI thread.</summary>
        public object Call(object target, string method, params object[] args)
        {
            return Do(() => Invoke(target, method, args));
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)f.GetValue(target);
        }

        /// <summary>Waits until a form of type T is open and returns it.</summary>
        public T WaitForm<T>(int ms = 20000) where T : Form
        {
            for (int i = 0; i < ms / 100; i++)
            {
                T f = Do(() => Application.OpenForms.OfType<T>().FirstOrDefault());
                if (f != null) return f;
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name + " did not open");
        }

        /// <summary>Waits for a condition, checked on the UI thread.</summary>
        public void WaitFor(Func<bool> done, int ms = 20000)
        {
            for (int i = 0; i < ms / 100; i++)
            {
                if (Do(done)) return;
                Thread.Sleep(100);
            }
            throw new TimeoutException("condition not met");
        }

        /// <summary>Waits until no message box is open and the code after the last one has run on.</summary>
        public void MessageBoxesClosed()
        {
            Thread.Sleep(300);
            WaitFor(() => !Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "MessageBoxForm"));
        }

        /// <summary>Waits for the open, save or folder dialog now showing and returns it.</summary>
        public Form FileDialog()
        {
            Form f = null;
            WaitFor(() => (f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible)) != null);
            return f;
        }

        /// <summary>Answers the open or save file dialog with path.</summary>
        public void ChooseFile(string path)
        {
            Form f = FileDialog();
            Do(() =>
            {
                object d = Field(f, "owner");
                ((ComboBox)Field(d, "fileNameComboBox")).Text = path;
                ((Button)Field(d, "openSaveButton")).PerformClick();
            });
        }

        /// <summary>A field of an object, declared by its type or a base type (private ones included).</summary>
        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Waits until the main window has closed and its message loop ended.</summary>
        public bool WaitClosed(int ms = 20000) { return ui.Join(ms); }

        public void Dispose()
        {
            closing = true;
            try { Do(() => Main.Dispose()); } catch (Exception) { }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App> { }
}
