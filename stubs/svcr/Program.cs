// Stand-in for svcr.exe, the legacy licence helper that reads and activates legacy licence files.
// It checks nothing and always answers "not valid": asked for the licence ("lge") it reports one
// that is not valid, asked to activate ("lac") it refuses.
using System;

namespace Svcr
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 1 && args[1] == "lge")
            {
                Console.Write("<license><v>0</v></license>");
            }
            else
            {
                Console.Write("F");
            }
        }
    }
}
