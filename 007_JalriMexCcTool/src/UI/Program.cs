/*
 * Entry point: runs on a single-threaded apartment, as Windows Forms requires, and passes the
 * command-line arguments to Initialize.Init.
 */
using System;

namespace JalriMex.CcTool.UI
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            new Initialize().Init(args);
        }
    }
}
