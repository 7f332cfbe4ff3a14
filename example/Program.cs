using System;
using System.Reflection;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;

namespace Example
{
    /// <summary>
    /// Does the test runner's part: for each pair "page URL, coded step method name" it drives the
    /// browser to the page and calls that step of one GlobalLandingPage.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: Example.exe <page URL> <coded step method name> [...]");
                return 2;
            }
            Manager manager = new Manager();
            manager.LaunchNewBrowser();
            GlobalLandingPage.GlobalLandingPage test = new GlobalLandingPage.GlobalLandingPage();
            int exitCode = 0;
            for (int i = 0; i < args.Length; i += 2)
            {
                manager.ActiveBrowser.NavigateTo(args[i]);
                MethodInfo step = test.GetType().GetMethod(args[i + 1]);
                string description = step.GetCustomAttribute<CodedStepAttribute>().Description;
                try
                {
                    step.Invoke(test, null);
                    Console.WriteLine("PASS " + description);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine("FAIL " + description + ":" + e.InnerException.Message);
                    exitCode = 1;
                }
            }
            return exitCode;
        }
    }
}
