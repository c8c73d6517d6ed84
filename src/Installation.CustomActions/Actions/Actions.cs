using Enterprise.Installation.CustomActions.Actions;
using Microsoft.Deployment.WindowsInstaller;

namespace Installation.CustomActions.Actions
{
    public class DetectExchangeServerVersionAndFeaturesInstallabilityAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class WarnIfServerComponentsNotInstallableAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class CheckIsUpgradeAllowedAction(InstallerEnvironment w, string serviceFeatureName)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class DetectIfDlpInstalledForUpgradeWarningMessageAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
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
