/*
 * Turns Exchange setup registry values and feature states into installer properties, where "1"
 * means true and "" means false or unknown. The Exchange detection action writes
 * SERVER_COMPONENTS_INSTALLABLE, which the warning and upgrade actions then read, so it must run
 * before them. The remaining classes return NotExecuted and change nothing.
 */
using Enterprise.Installation.CustomActions.Actions;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;

namespace Installation.CustomActions.Actions
{
    public class DetectExchangeServerVersionAndFeaturesInstallabilityAction(InstallerEnvironment environment)
    {
        const string SetupKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\ExchangeServer\v15\Setup";

        public ActionResult Run()
        {
            // Registry.GetValue gives null whether the key or the value is missing, since null is
            // passed as the default.
            var major = Registry.GetValue(SetupKey, "MsiProductMajor", null);
            // Major 15 and minor 2 give "15.2"; a missing minor gives "15." because a null
            // concatenates as empty.
            environment["EXCHANGE_VERSION"] = major == null ? "" : major + "." + Registry.GetValue(SetupKey, "MsiProductMinor", null);
            // Installability depends only on the major value being present.
            environment["SERVER_COMPONENTS_INSTALLABLE"] = major == null ? "" : "1";
            return ActionResult.Success;
        }
    }

    public class WarnIfServerComponentsNotInstallableAction(InstallerEnvironment environment)
    {
        public ActionResult Run()
        {
            // Only an empty value warns, which covers both "no Exchange found" and the detection
            // action never having run.
            if (environment["SERVER_COMPONENTS_INSTALLABLE"] == "")
                environment.Warn("The server components cannot be installed because no supported Microsoft Exchange Server was found.");
            return ActionResult.Success;
        }
    }

    public class CheckIsUpgradeAllowedAction(InstallerEnvironment environment, string serviceFeatureName)
    {
        public ActionResult Run()
        {
            // The ternary takes the whole && as its condition: the upgrade is refused ("") only
            // when the feature is installed locally and no Exchange was found; every other
            // combination gives "1".
            environment["UPGRADE_ALLOWED"] = environment.GetFeatureState(serviceFeatureName) == InstallState.Local && environment["SERVER_COMPONENTS_INSTALLABLE"] == "" ? "" : "1";
            return ActionResult.Success;
        }
    }

    public class DetectIfDlpInstalledForUpgradeWarningMessageAction(InstallerEnvironment environment)
    {
        public ActionResult Run()
        {
            // Uses the installed state, not any requested one.
            environment["DLP_INSTALLED"] = environment.GetFeatureState("Dlp") == InstallState.Local ? "1" : "";
            return ActionResult.Success;
        }
    }

    public class KseCheckSqlConnectionDataAction(InstallerEnvironment environment, string productVersionTableName)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class CheckWatchdogEwsReadAccessRightsAction(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class KseSaveAggregatedActionPropertiesAction(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class InstallInitializeActions(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class InstallFinalizeActionsBeforeServiceStart(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class InstallFinalizeActionsAfterServiceStart(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }
}
