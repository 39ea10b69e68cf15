using System;
using Evritra.Udc.Common;

namespace Example
{
    /// <summary>
    /// Parses and formats a date, then shows today, the process role and the database folders.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Usage: Example.exe DATE FORMAT
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example.exe DATE FORMAT");
                return 1;
            }

            try
            {
                Date date = Date.Parse(args[0]);
                Console.WriteLine("formatted: " + date.ToString(args[1]));
                Console.WriteLine("default:   " + date);
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            Console.WriteLine("today:     " + Date.Today());
            Console.WriteLine("elevated:  " + ProcessIdentity.IsProcessRunUnderElevatedRole.Value);
            Console.WriteLine("DB folder: " + Utility.GetDBPathByProcessRole());
            Console.WriteLine("cloned DB: " + Utility.ClonedDBPath);
            return 0;
        }
    }
}
