using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Example;
using Melnovo.ApplicationFramework;
using Melnovo.ApplicationFramework.Presentation;
using Melnovo.Core.Database;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RevisionControlAddin.Tests
{
    /// <summary>
    /// Plays the host as the example does, on a copy of the sample database, and works the
    /// dialogs that a command opens from a WinForms timer.
    /// </summary>
    internal static class Host
    {
        public const string ConfigurationCommand = "Melnovo.RevisionControl.RevisionConfigurationCommand";
        public const string BlockDefinitionCommand = "Melnovo.RevisionControl.RevisionBlockDefinitionCommand";
        public const string NumberDefinitionCommand = "Melnovo.RevisionControl.RevisionNumberDefinitionCommand";

        private static string mPath;

        public static CommandManager Commands { get; private set; }

        public static ResourceManager Resources { get; private set; }

        /// <summary>
        /// Loads a fresh copy of the sample database and starts the add-in.
        /// </summary>
        public static void Start()
        {
            mPath = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleDatabase.xml"), mPath, true);
            DbStore.Load(mPath);
            Commands = new CommandManager();
            Resources = new ResourceManager();
            new Melnovo.RevisionControlAddin.RevisionControlAddin().Start(new Resolver(Commands, Resources));
        }

        /// <summary>
        /// Makes the element current and runs the command. Each timer tick posts the next step for
        /// the topmost open form, so that a step that opens a dialog does not hold up the timer;
        /// a form still open well after the last step, or after a failed step, is closed.
        /// </summary>
        public static void Execute(string reference, string key, params Action<Form>[] steps)
        {
            CurrentElement.Element = DbStore.Find(reference);
            Exception failure = null;
            int next = 0;
            int idle = 0;
            bool posted = false;
            void CloseAll() => Array.ForEach(Application.OpenForms.Cast<Form>().ToArray(), form => form.Close());
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    if (Application.OpenForms.Count == 0 || posted)
                    {
                        return;
                    }
                    if (failure != null || next == steps.Length)
                    {
                        if (failure != null || ++idle > 40)
                        {
                            failure = failure ?? new InvalidOperationException("a form stayed open after the last step");
                            CloseAll();
                        }
                        return;
                    }
                    Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                    Action<Form> step = steps[next++];
                    posted = true;
                    top.BeginInvoke((Action)(() =>
                    {
                        posted = false;
                        try
                        {
                            step(top);
                        }
                        catch (Exception exception)
                        {
                            failure = failure ?? exception;
                            CloseAll();
                        }
                    }));
                };
                timer.Start();
                Commands.Commands.Single(command => command.Key == key).Execute();
            }
            Assert.Null(failure);
            Assert.Equal(steps.Length, next);
        }

        /// <summary>
        /// Writes the database file and loads it again, as a new session of the host would.
        /// </summary>
        public static void SaveAndReload()
        {
            DbStore.Save();
            DbStore.Load(mPath);
        }

        /// <summary>
        /// Loads the database again without the element, as after another user deleted it.
        /// </summary>
        public static void Delete(string reference)
        {
            DbStore.Save();
            XElement database = XElement.Load(mPath);
            database.Descendants().Single(element => (string)element.Attribute("REF") == reference).Remove();
            database.Save(mPath);
            DbStore.Load(mPath);
        }

        public static string SavedFile => File.ReadAllText(mPath);

        public static T Find<T>(this Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static void ClickButton(this Form form, string name) => form.Find<Button>(name).PerformClick();

        public static void ClickLink(this Form form, string name)
        {
            LinkLabel link = form.Find<LinkLabel>(name);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        public static string[] Texts(this ListControl list, IEnumerable items) => items.Cast<object>().Select(list.GetItemText).ToArray();

        /// <summary>
        /// A step that closes the message box on top of the dialog.
        /// </summary>
        public static void CloseMessageBox(Form form)
        {
            Assert.Equal(2, Application.OpenForms.Count);
            form.Close();
        }
    }
}
