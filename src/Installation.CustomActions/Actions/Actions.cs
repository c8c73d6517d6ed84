using Enterprise.Installation.CustomActions.Actions;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;

namespace Installation.CustomActions.Actions
{
    public class DetectExchangeServerVersionAndFeaturesInstallabilityAction(InstallerEnvironment w)
    {
        const string SetupKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\ExchangeServer\v15\Setup";

        public ActionResult Run()
        {
            var major = Registry.GetValue(SetupKey, "MsiProductMajor", null);
            w["EXCHANGE_VERSION"] = major == null ? "" : major + "." + Registry.GetValue(SetupKey, "MsiProductMinor", null);
            w["SERVER_COMPONENTS_INSTALLABLE"] = major == null ? "" : "1";
            return ActionResult.Success;
        }
    }

    public class WarnIfServerComponentsNotInstallableAction(InstallerEnvironment w)
    {
        public ActionResult Run()
        {
            if (w["SERVER_COMPONENTS_INSTALLABLE"] == "")
                w.Warn("The server components cannot be installed because no supported Microsoft Exchange Server was found.");
            return ActionResult.Success;
        }
    }

    public class CheckIsUpgradeAllowedAction(InstallerEnvironment w, string serviceFeatureName)
    {
        public ActionResult Run()
        {
            w["UPGRADE_ALLOWED"] = w.GetFeatureState(serviceFeatureName) == InstallState.Local && w["SERVER_COMPONENTS_INSTALLABLE"] == "" ? "" : "1";
            return ActionResult.Success;
        }
    }

    public class DetectIfDlpInstalledForUpgradeWarningMessageAction(InstallerEnvironment w)
    {
        public ActionResult Run()
        {
            w["DLP_INSTALLED"] = w.GetFeatureState("Dlp") == InstallState.Local ? "1" : "";
            return ActionResult.Success;
        }
    }

    public class KseCheckSqlConnectionDataAction(InstallerEnvironment w, string productVersionTableName)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class CheckWatchdogEwsReadAccessRightsAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class KseSaveAggregatedActionPropertiesAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class InstallInitializeActions(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class InstallFinalizeActionsBeforeServiceStart(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class InstallFinalizeActionsAfterServiceStart(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }
}
