// Stand-in for the CAD host's application framework: the add-in contract, the service
// interfaces that the host hands to an add-in, and the command and resource managers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using Melnovo.ApplicationFramework.Presentation;

namespace Melnovo.ApplicationFramework
{
    public interface IAddin
    {
        string Name { get; }

        string Description { get; }

        void Start(ServiceManager serviceManager);

        void Stop();
    }

    /// <summary>
    /// An add-in that the host starts with a resolver for its services.
    /// </summary>
    public interface IAddinInjected : IAddin
    {
        void Start(IDependencyResolver resolver);
    }

    public interface IDependencyResolver
    {
        T GetImplementationOf<T>();
    }

    public class ServiceManager
    {
    }

    public interface ICommandManager
    {
    }

    public interface IResourceManager
    {
    }

    /// <summary>
    /// Holds the commands that add-ins register.
    /// </summary>
    public class CommandManager : ICommandManager
    {
        public List<Command> Commands { get; } = new List<Command>();
    }

    /// <summary>
    /// Holds the strings of the resource files that add-ins load.
    /// </summary>
    public class ResourceManager : IResourceManager
    {
        private readonly Dictionary<string, string> mStrings = new Dictionary<string, string>();

        /// <summary>
        /// Loads the named .resx file from the folder of the calling add-in; a missing file throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadResourceFile(string name)
        {
            // CodeBase, not Location: a shadow-copied add-in keeps its files in its original folder.
            string folder = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            using (ResXResourceReader reader = new ResXResourceReader(Path.Combine(folder, name + ".resx")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    mStrings[(string)entry.Key] = entry.Value as string;
                }
            }
        }

        public string GetString(string key) => mStrings.TryGetValue(key, out string value) ? value : null;
    }
}

namespace Melnovo.ApplicationFramework.Presentation
{
    [System.Flags]
    public enum CommandState
    {
        Enabled = 1,
        Disabled = 2,
        Visible = 4,
        Hidden = 8,
        Invisible = Hidden
    }

    /// <summary>
    /// A command that the host offers by its state for the current element and runs when picked.
    /// </summary>
    public abstract class Command
    {
        public string Key { get; protected set; }

        public abstract void Execute();

        public abstract CommandState GetState(string context);
    }
}
