/*
 * Runs actions against in-memory InstallerSession properties. The Exchange test also writes the
 * real HKLM registry, so it needs write access there.
 */
using Enterprise.Installation.CustomActions.Actions;
using Installation.CustomActions.Actions;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using Xunit;

namespace Installation.CustomActions.Tests
{
    public class ActionTests
    {
        [Theory]
        [InlineData(@"db01\KSE", "1")]
        [InlineData("LOCALHOST,1433", "")]
        public void IsRemoteSqlServerComparesTheHostPart(string server, string remote)
        {
            var session = new InstallerSession { ["SQL_SERVER"] = server };
            new IsRemoteSqlServerAction(session).Run();
            Assert.Equal(remote, session["IS_REMOTE_SQL_SERVER"]);
        }

        [Fact]
        public void FeatureStatesReachTheSession()
        {
            // The collection initializer adds to the readonly dictionary, which is allowed because
            // the field itself is not reassigned.
            var session = new InstallerSession { Features = { ["Dlp"] = InstallState.Local } };
            new SetFeatureRequestedStateAction(session, "Service", InstallState.Absent).Run();
            new DetectIfDlpInstalledForUpgradeWarningMessageAction(session).Run();
            Assert.Equal(InstallState.Absent, session.Features["Service"]);
            Assert.Equal("1", session["DLP_INSTALLED"]);
        }

        [Theory]
        [InlineData(false, "", 1, "")]
        [InlineData(true, "15.2", 0, "1")]
        public void ExchangeDecidesWarningAndUpgrade(bool exchange, string version, int warnings, string upgradeAllowed)
        {
            // Passing false skips the exception when the key is absent, so each case starts
            // without values left by the other.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\ExchangeServer", false);
            if (exchange)
            {
                // Stored as DWORD integers; detection concatenates them into "15.2".
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\ExchangeServer\v15\Setup", "MsiProductMajor", 15);
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\ExchangeServer\v15\Setup", "MsiProductMinor", 2);
            }
            // With Service installed locally, the outcome hinges on Exchange: without it
            // installability is "", giving one warning and upgrade "".
            var session = new InstallerSession { Features = { ["Service"] = InstallState.Local } };
            // Detection must run first because the next two actions read its
            // SERVER_COMPONENTS_INSTALLABLE.
            new DetectExchangeServerVersionAndFeaturesInstallabilityAction(session).Run();
            new WarnIfServerComponentsNotInstallableAction(session).Run();
            new CheckIsUpgradeAllowedAction(session, "Service").Run();
            Assert.Equal(version, session["EXCHANGE_VERSION"]);
            Assert.Equal(warnings, session.Warnings.Count);
            Assert.Equal(upgradeAllowed, session["UPGRADE_ALLOWED"]);
        }
    }
}
