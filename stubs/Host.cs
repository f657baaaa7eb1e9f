// Stand-in for the CDM host's part, the start: loads a diag DLL, creates its Diag class, sets the
// Name=Value arguments and runs it for up to N tries (1 when not given), as the host does.
// Usage: CDMHost.exe Diag.dll [N] [Name=Value ...]
using System;
using System.Linq;
using System.Reflection;

namespace CDM
{
    public static class Host
    {
        public static int Main(string[] args)
        {
            try
            {
                Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.IsSubclassOf(typeof(Diag)) && !t.IsAbstract);
                Diag diag = (Diag)Activator.CreateInstance(type);
                int tries = 1;
                foreach (string arg in args.Skip(1))
                {
                    int split = arg.IndexOf('=');
                    if (split < 0)
                        tries = int.Parse(arg);
                    else
                        diag.setArgument(arg.Substring(0, split), arg.Substring(split + 1));
                }
                CDMException failure = Run(diag, tries);
                Console.WriteLine(failure == null ? "PASSED" : "FAILED " + failure.Code + ": " + failure.Message);
                return failure == null ? 0 : 1;
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
                return 2;
            }
        }

        // Runs the diag as the host does and returns the last try's failure, or null when a try passed.
        public static CDMException Run(Diag diag, int tries)
        {
            CDMException failure = null;
            diag.onTestStarted();
            for (DataCollection.triesAttempted = 0; DataCollection.triesAttempted < tries; DataCollection.triesAttempted++)
            {
                if (DataCollection.triesAttempted > 0)
                    diag.onRetry((uint)DataCollection.triesAttempted);
                try
                {
                    diag.run();
                    failure = null;
                    break;
                }
                catch (CDMException e)
                {
                    failure = e;
                }
            }
            if (failure == null)
                diag.onTestPassed();
            else
                diag.onTestFailed(failure);
            return failure;
        }
    }
}
