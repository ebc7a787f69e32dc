/*
 * Checks that starting the add-in registers the configuration, block definition and number
 * definition commands in that order, each with a caption resource. It also checks that each
 * command is offered only on the element type it edits.
 */
using System.Linq;
using Melnovo.ApplicationFramework.Presentation;
using Melnovo.Core.Database;
using Xunit;

namespace RevisionControlAddin.Tests
{
    public class RevisionControlAddinTests
    {
        [Fact]
        public void StartRegistersTheThreeCommandsAndLoadsTheirCaptions()
        {
            Host.Start();

            string[] keys = Host.Commands.Commands.Select(command => command.Key).ToArray();
            Assert.Equal(new[] { Host.ConfigurationCommand, Host.BlockDefinitionCommand, Host.NumberDefinitionCommand }, keys);
            Assert.All(keys, key => Assert.False(string.IsNullOrEmpty(Host.Resources.GetString(key))));
        }

        [Fact]
        public void EachCommandIsEnabledOnItsOwnElementTypeAlone()
        {
            Host.Start();
            var ownElements = new[] { (Host.ConfigurationCommand, "=20/1"), (Host.BlockDefinitionCommand, "=40/1"), (Host.NumberDefinitionCommand, "=30/1") };

            foreach ((string key, string own) in ownElements)
            {
                Command command = Host.Commands.Commands.Single(c => c.Key == key);
                // The references =50/1 and =99/99 belong to no command, so every command must be
                // disabled and hidden there.
                foreach (string reference in new[] { "=20/1", "=40/1", "=30/1", "=50/1", "=99/99" })
                {
                    CurrentElement.Element = DbStore.Find(reference);
                    CommandState state = command.GetState(null);
                    // Enabled and Hidden are exact opposites: a command is enabled and shown only
                    // on its own element, and hidden and disabled on every other reference.
                    Assert.True(state.HasFlag(CommandState.Enabled) == (reference == own), key + " on " + reference);
                    Assert.True(state.HasFlag(CommandState.Hidden) != (reference == own), key + " on " + reference);
                }
            }
        }
    }
}
