/*
 * Tests that loading the add-in logs a start message and adds one ribbon tab with two
 * single-button groups, that clicking each button and then shutting down log in that order, and
 * that a clash over a button id makes loading throw and undo itself. All tests read the same
 * static logger, tab list and command table, so each test starts from the emptied state.
 */
using System;
using System.Linq;
using ABB.Robotics.RobotStudio;
using ABB.Robotics.RobotStudio.Environment;
using Xunit;

namespace SupportSampleRobotStudioAddin.Tests
{
    public class SampleRibbonAddinTests
    {
        // The stand-in keeps the host's state in statics: empty it before each test.
        public SampleRibbonAddinTests()
        {
            Logger.Messages.Clear();
            UIEnvironment.RibbonTabs.Clear();
            CommandBarButton.Commands.Clear();
        }

        [Fact]
        public void LoadAddsOneTabWithTwoGroupsOfOneButton()
        {
            SampleRibbonAddin.AddinMain();

            Assert.Equal(new[] { "SupportSample-AddinMain" }, Logger.Messages);
            RibbonTab tab = Assert.Single(UIEnvironment.RibbonTabs);
            Assert.Equal("SampleTab1", tab.Id);
            // Each group flattens to "group: id, help", with several buttons joined by "; ", so
            // one string per group checks ids, help texts and order together.
            Assert.Equal(new[] { "SampleGroup1: button1, Help text for button 1.", "SampleGroup2: button2, Help text for button 2." },
                tab.Groups.Select(group => group.Id + ": " + string.Join("; ", group.Controls.Select(button => button.Id + ", " + button.HelpText))));
        }

        [Fact]
        public void ButtonsRunWhenClickedAndShutdownLogs()
        {
            SampleRibbonAddin.AddinMain();

            Assert.True(CommandBarButton.Commands["button1"].Click());
            Assert.True(CommandBarButton.Commands["button2"].Click());
            SampleRibbonAddin.AddInShutdown();
            Assert.Equal(new[] { "SupportSample-AddinMain", "You have clicked: Button 1", "You have clicked: Button 2", "SupportSample-AddInShutdown" },
                Logger.Messages);
        }

        [Fact]
        public void TakenIdRollsTheSetupBack()
        {
            // Constructing the button registers it under "button2", so the add-in's own button2
            // collides.
            CommandBarButton earlier = new CommandBarButton("button2", "Another add-in's button");

            Assert.ThrowsAny<ArgumentException>(SampleRibbonAddin.AddinMain);
            Assert.Empty(UIEnvironment.RibbonTabs);
            // The earlier button keeps its entry, and no button1 is left registered.
            Assert.Same(earlier, Assert.Single(CommandBarButton.Commands.Values));
            Assert.Equal(new[] { "SupportSample-AddinMain" }, Logger.Messages);
        }
    }
}
