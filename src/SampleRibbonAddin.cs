using ABB.Robotics.RobotStudio;
using ABB.Robotics.RobotStudio.Environment;

namespace SupportSampleRobotStudioAddin
{
    public class SampleRibbonAddin
    {
        // This is the main method. It is executed at add-in loading time
        public static void AddinMain()
        {
            // Logged before the UI is built, so this line appears even when setup then throws.
            Logger.AddMessage("SupportSample-AddinMain");

            // Add menus and buttons in RobotStudio
            AddMenusAndButtons();
        }

        // This method will be run when the add-in is to be stopped
        public static void AddInShutdown() 
        {
            Logger.AddMessage("SupportSample-AddInShutdown");
        }
        /// <summary>
        /// Add a new tab SampleTab1 and two new groups: SampleGroup1, SampleGroup2.
        /// Two buttons [Button1 and Button2] will be added to SampleGroup1 and SampleGroup2 respectively in this method.
        /// </summary>
        public static void AddMenusAndButtons()
        {
            // Menus and controls added/removed in a single context will be put into
            // a single "undo step". No user confirmation dialog will be displayed, and the
            // user can undo all those operations in a single step.
            Project.UndoContext.BeginUndoStep("Add Menus And Buttons");  
            // Creating the tab, groups and buttons happens inside one undo step, so a failure part
            // way through removes whatever was already added.
            try
            {
                // Create a new Tab.
                RibbonTab newTab = new RibbonTab("SampleTab1", "Sample Tab 1");
                UIEnvironment.RibbonTabs.Add(newTab);
                
                // Create two new Groups
                RibbonGroup generalGroup = new RibbonGroup("SampleGroup1", "Sample Group 1");
                RibbonGroup debugGroup = new RibbonGroup("SampleGroup2", "Sample Group 2");
                // Groups appear on the tab in the order they are added: Sample Group 1 first, then
                // Sample Group 2.
                newTab.Groups.Add(generalGroup);
                newTab.Groups.Add(debugGroup);
	      
                // Create two new buttons
                CommandBarButton button1 = new CommandBarButton("button1", "Button 1");
                CommandBarButton button2 = new CommandBarButton("button2", "Button 2");

                // Add event handlers
                button1.UpdateCommandUI += button1_UpdateCommandUI;
                button2.UpdateCommandUI += button2_UpdateCommandUI;
                button1.ExecuteCommand += button1_ExecuteCommand;
                button2.ExecuteCommand += button2_ExecuteCommand;
	      
                // Some optional properties that can be set
                button1.Tag = "SupportSample";
                button2.Tag = "SupportSample";
                button1.HelpText = "Help text for button 1.";
                button2.HelpText = "Help text for button 2.";
	      
                // Add the buttons into the UI
                generalGroup.Controls.Add(button1);
                debugGroup.Controls.Add(button2);

            }
            catch 
            {
                // Roll back this operation if there was an exception.
                Project.UndoContext.CancelUndoStep(CancelUndoStepType.RollBackMenu);

                // Rethrow the exception so that RobotStudio can catch and log it.
                throw;
            }
            finally
            {
                // EndUndoStep runs on success and after a rollback alike, so every BeginUndoStep
                // is always closed even when the setup throws.
                Project.UndoContext.EndUndoStep();
            }
        }

        private static void button1_UpdateCommandUI(object sender, UpdateCommandUIEventArgs e)
        {
            // Enabled is set unconditionally, so button 1 is clickable in every state.
            e.Enabled = true;
        }

        private static void button1_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
        {
            // The message names whatever object raised the event, via its ToString, so both
            // buttons can share the same text.
            Logger.AddMessage(new LogMessage("You have clicked: " + sender.ToString()));
        }

        private static void button2_UpdateCommandUI(object sender, UpdateCommandUIEventArgs e)
        {
            // Same as button 1: always enabled, with no check of the station or selection.
            e.Enabled = true;
        }

        private static void button2_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
        {
           Logger.AddMessage(new LogMessage("You have clicked: " + sender.ToString()));             	      
        }
    
    }

}
