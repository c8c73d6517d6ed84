using Enterprise.Installation.CustomActions.Actions;
using Xunit;

namespace Installation.CustomActions.Tests
{
    public class ActionTests
    {
        [Theory]
        [InlineData(@"db01\KSE", "1")]
        [InlineData(@".\KSE", "")]
        [InlineData("LOCALHOST,1433", "")]
        public void IsRemoteSqlServerComparesTheHostPart(string server, string remote)
        {
            var session = new InstallerSession { ["SQL_SERVER"] = server };
            new IsRemoteSqlServerAction(session).Run();
            Assert.Equal(remote, session["IS_REMOTE_SQL_SERVER"]);
        }
    }
}
