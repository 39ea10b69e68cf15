/*
 * Chooses a database folder under the machine-wide application data folder based on whether the
 * current process runs as the Windows SYSTEM account or as a member of the Administrators role.
 * The elevation check runs once and is cached, and GetDBPathByProcessRole reads that cached result
 * on every call.
 */
using System;
using System.IO;
using System.Security.Principal;

namespace Evritra.Udc.Common
{
    public static class ProcessIdentity
    {
        /// <summary>
        /// The factory runs on the first read of Value; later reads return the stored result
        /// without querying Windows again.
        /// </summary>
        public static Lazy<bool> IsProcessRunUnderElevatedRole = new Lazy<bool>(() =>
        {
            // In some high frequency scenario, e.g. 1 ~ 3 msec loop, calling GetCurrent() will cause CPU issue, so the result is evaluated once
            bool isSystem = false, isAdmin = false;
            // The identity is disposed when this block ends, so both flags are read from it inside
            // the block.
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                isSystem = identity.IsSystem;
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            return isSystem || isAdmin;
        });
    }

    public class Utility
    {

        static readonly string udcAppDataRootPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                      + @"\Evritra\UDC";

        public static string DBPath = Path.Combine(udcAppDataRootPath, @"DB");
        public static string SharedDBPath = Path.Combine(udcAppDataRootPath, @"SharedDB");
        public static string ClonedDBPath = Path.Combine(udcAppDataRootPath, @"LocalDB");

        public static string GetDBPathByProcessRole()
        {
            // A process that is neither SYSTEM nor an administrator gets the SharedDB folder; an
            // elevated process gets the DB folder.
            if (!ProcessIdentity.IsProcessRunUnderElevatedRole.Value)
            {
                return SharedDBPath;
            }
            else
            {
                return DBPath;
            }
        }
    }
}
