// Does the host's part for the add-in, and no more: loads a database file, makes an element
// current, starts the add-in, lists its commands by their state, runs the enabled one, and
// saves the database file.
using System;
using System.Collections.Generic;
using Melnovo.ApplicationFramework;
using Melnovo.ApplicationFramework.Presentation;
using Melnovo.Core.Database;

namespace Example
{
    /// <summary>
    /// Hands the add-in the host's services.
    /// </summary>
    public class Resolver : IDependencyResolver
    {
        private readonly Dictionary<Type, object> mServices = new Dictionary<Type, object>();

        public Resolver(CommandManager commandManager, ResourceManager resourceManager)
        {
            mServices.Add(typeof(ICommandManager), commandManager);
            mServices.Add(typeof(IResourceManager), resourceManager);
        }

        public T GetImplementationOf<T>() => (T)mServices[typeof(T)];
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example.exe <database file> <element reference>");
                return 2;
            }
            DbStore.Load(args[0]);
            CurrentElement.Element = DbStore.Find(args[1]);

            CommandManager commandManager = new CommandManager();
            ResourceManager resourceManager = new ResourceManager();
            IAddinInjected addin = new Melnovo.RevisionControlAddin.RevisionControlAddin();
            addin.Start(new Resolver(commandManager, resourceManager));

            Command enabled = null;
            foreach (Command command in commandManager.Commands)
            {
                CommandState state = command.GetState(null);
                Console.WriteLine("{0}: {1}", resourceManager.GetString(command.Key), state);
                if (state.HasFlag(CommandState.Enabled))
                {
                    enabled = command;
                }
            }
            enabled?.Execute();

            addin.Stop();
            DbStore.Save();
            return 0;
        }
    }
}
