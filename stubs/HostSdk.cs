// A stand-in for the host's SDK, which no registry serves: only the members that the add-in and the
// example call. It keeps the log, the ribbon and the command table in memory.
using System;
using System.Collections.Generic;
using ABB.Robotics.RobotStudio.Environment;

namespace ABB.Robotics.RobotStudio
{
    public class LogMessage(string text)
    {
        public string Text { get; } = text;
    }

    public static class Logger
    {
        // Every message, in order; each is written to standard output too (the host's output window).
        public static List<string> Messages { get; } = new();

        public static void AddMessage(string text)
        {
            Messages.Add(text);
            Console.WriteLine(text);
        }

        public static void AddMessage(LogMessage message)
        {
            AddMessage(message.Text);
        }
    }

    public enum CancelUndoStepType { RollBackMenu }

    public class UndoContext
    {
        private List<RibbonTab> tabs;
        private Dictionary<string, CommandBarButton> commands;

        // Remembers the ribbon's tabs and the command table as they are when the step begins.
        public void BeginUndoStep(string name)
        {
            tabs = new(UIEnvironment.RibbonTabs);
            commands = new(CommandBarButton.Commands);
        }

        // Puts both back as they were at the begin.
        public void CancelUndoStep(CancelUndoStepType type)
        {
            UIEnvironment.RibbonTabs = tabs;
            CommandBarButton.Commands = commands;
        }

        public void EndUndoStep()
        {
            tabs = null;
            commands = null;
        }
    }

    public static class Project
    {
        public static UndoContext UndoContext { get; } = new();
    }
}

namespace ABB.Robotics.RobotStudio.Environment
{
    public static class UIEnvironment
    {
        // The ribbon: its tabs in the order they are added.
        public static List<RibbonTab> RibbonTabs { get; set; } = new();
    }

    public class RibbonTab(string id, string caption)
    {
        public string Id { get; } = id;
        public string Caption { get; } = caption;
        public List<RibbonGroup> Groups { get; } = new();
    }

    public class RibbonGroup(string id, string caption)
    {
        public string Id { get; } = id;
        public string Caption { get; } = caption;
        public List<CommandBarButton> Controls { get; } = new();
    }

    public class UpdateCommandUIEventArgs : EventArgs
    {
        public bool Enabled { get; set; }
    }

    public class ExecuteCommandEventArgs : EventArgs { }

    public class CommandBarButton
    {
        // The host's command table: an id is unique across all add-ins, so a taken one throws.
        public static Dictionary<string, CommandBarButton> Commands { get; set; } = new();

        public CommandBarButton(string id, string caption)
        {
            Commands.Add(id, this);
            Id = id;
            Caption = caption;
        }

        public string Id { get; }
        public string Caption { get; }
        public object Tag { get; set; }
        public string HelpText { get; set; }
        public event EventHandler<UpdateCommandUIEventArgs> UpdateCommandUI;
        public event EventHandler<ExecuteCommandEventArgs> ExecuteCommand;

        // A click, as the host makes it: the button runs only when a handler has enabled it.
        public bool Click()
        {
            UpdateCommandUIEventArgs state = new();
            UpdateCommandUI?.Invoke(this, state);
            if (state.Enabled)
                ExecuteCommand?.Invoke(this, new ExecuteCommandEventArgs());
            return state.Enabled;
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
