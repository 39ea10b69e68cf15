using System;
using Xunit;

namespace Evritra.Udc.Common.Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// Under Mono, root counts as SYSTEM and any other account as neither SYSTEM nor Administrator.
        /// </summary>
        private static readonly bool RunsAsRoot = Environment.UserName == "root";

        [Fact]
        public void ElevatedFollowsAccount()
        {
            Assert.Equal(RunsAsRoot, ProcessIdentity.IsProcessRunUnderElevatedRole.Value);
        }

        [Fact]
        public void DBPathFollowsProcessRole()
        {
            Assert.Equal(RunsAsRoot ? Utility.DBPath : Utility.SharedDBPath, Utility.GetDBPathByProcessRole());
        }
    }
}
