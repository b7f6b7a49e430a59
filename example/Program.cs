// The host's part, on the stand-in of stubs/: load the add-in, print its ribbon, click the buttons
// whose ids come on standard input, and stop the add-in at the end of input.
using System;
using ABB.Robotics.RobotStudio;
using ABB.Robotics.RobotStudio.Environment;
using SupportSampleRobotStudioAddin;

try
{
    SampleRibbonAddin.AddinMain();
}
catch (Exception exception)
{
    // The add-in has rolled back its setup and rethrown, for the host to log.
    Logger.AddMessage(exception.Message);
}

foreach (RibbonTab tab in UIEnvironment.RibbonTabs)
    foreach (RibbonGroup group in tab.Groups)
        foreach (CommandBarButton button in group.Controls)
            Console.WriteLine($"{tab.Caption} > {group.Caption} > {button.Caption} ({button.Id}): {button.HelpText}");

string line;
while ((line = Console.ReadLine()) != null)
{
    if (CommandBarButton.Commands.TryGetValue(line, out CommandBarButton button))
        button.Click();
    else
        Console.WriteLine("No button has the id: " + line);
}

SampleRibbonAddin.AddInShutdown();
