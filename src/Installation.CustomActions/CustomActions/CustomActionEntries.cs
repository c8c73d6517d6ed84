/*
 * Exposes Windows Installer custom action entry points, each a public static method that takes the
 * installer Session and returns an ActionResult, as the deployment tools library requires. Every
 * entry point passes the session to CustomActionExecutor.ExecuteWithInstallerEnvironment along
 * with a lambda. The lambda receives an object w from the executor, builds one action object
 * around it and calls Run. Whatever the executor returns becomes the entry point's result. The
 * only state the methods share is the ServiceFeatureName constant. Nothing in this class orders
 * the calls, so each entry point stands alone.
 */
using Enterprise.Common;
using Enterprise.Installation.CustomActions.Actions;
using Installation.CustomActions.Actions;
using Microsoft.Deployment.WindowsInstaller;

namespace Installation.CustomActions.Entries
{
    public static class CustomActionEntries
    {
        /// <summary>
        /// Feature name used by AddServiceFeatureAction, RemoveServiceFeatureAction and
        /// CheckIsUpgradeAllowedAction. Editing this one value moves all three to another feature
        /// together.
        /// </summary>
        const string ServiceFeatureName = "Service";

        /// <summary>
        /// The CustomAction attribute lets the deployment tools export this method so a package can
        /// call it by name. Renaming any of these methods changes the exported name the package
        /// must refer to.
        /// </summary>
        [CustomAction]
        public static ActionResult IsElevationRequired(Session session)
        {
            // Unlike the other actions, this one also receives a UacEnvironment built here, so the
            // entry point decides which UAC environment object the elevation check works with.
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session, w => new IsElevationRequiredAction(w, new UacEnvironment()).Run());
        }

        [CustomAction]
        public static ActionResult IsRemoteSqlServer(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session, w => new IsRemoteSqlServerAction(w).Run());
        }

        [CustomAction]
        public static ActionResult ProcessSqlConnectionData(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new KseCheckSqlConnectionDataAction(w, Common.Constants.ProductVersionTableName).Run());
        }

        [CustomAction]
        public static ActionResult SelectSqlAccountUser(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new SelectSqlAccountUserAction(w).Run());
        }

        [CustomAction]
        public static ActionResult SelectSqlServer(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new SelectSqlServerAction(w).Run());
        }

        [CustomAction]
        public static ActionResult InstallFinalizeActionsBeforeServiceStart(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new InstallFinalizeActionsBeforeServiceStart(w).Run());
        }

        [CustomAction]
        public static ActionResult InstallInitializeActions(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new InstallInitializeActions(w).Run());
        }

        [CustomAction]
        public static ActionResult InstallFinalizeActionsAfterServiceStart(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new InstallFinalizeActionsAfterServiceStart(w).Run());
        }

        [CustomAction]
        public static ActionResult KseSaveAggregatedActionPropertiesAction(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new KseSaveAggregatedActionPropertiesAction(w).Run());
        }

        [CustomAction]
        public static ActionResult DetectExchangeServerVersionAndFeaturesInstallability(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new DetectExchangeServerVersionAndFeaturesInstallabilityAction(w).Run());
        }

        [CustomAction]
        public static ActionResult DetectIfDlpInstalledForUpgradeWarningMessage(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new DetectIfDlpInstalledForUpgradeWarningMessageAction(w).Run());
        }


        [CustomAction]
        public static ActionResult AddServiceFeatureAction(Session session)
        {
            // Requests the Service feature with InstallState.Local, meaning installed on the local
            // machine. RemoveServiceFeatureAction reuses the same action class with
            // InstallState.Absent to request removal, so the two differ only in this state
            // argument.
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new SetFeatureRequestedStateAction(w, ServiceFeatureName, InstallState.Local).Run());
        }

        [CustomAction]
        public static ActionResult RemoveServiceFeatureAction(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new SetFeatureRequestedStateAction(w, ServiceFeatureName, InstallState.Absent).Run());
        }

        [CustomAction]
        public static ActionResult ProcessWatchdogAccountWithEwsReadAccessRightsCheck(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new CheckWatchdogEwsReadAccessRightsAction(w).Run());
        }

        [CustomAction]
        public static ActionResult WarnIfServerComponentsNotInstallableAction(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new WarnIfServerComponentsNotInstallableAction(w).Run());
        }

        [CustomAction]
        public static ActionResult CheckUniversalCrtIsInstalledAction(Session session)
        {
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new CheckUniversalCrtIsInstalledAction(w).Run());
        }

        [CustomAction]
        public static ActionResult CheckIsUpgradeAllowedAction(Session session)
        {
            // The upgrade check is the only action besides the two feature-state actions that is
            // given the feature name, so it works on the same feature they add or remove.
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new CheckIsUpgradeAllowedAction(w, ServiceFeatureName).Run());
        }

        [CustomAction]
        public static ActionResult CreateServicePrincipalName(Session session)
        {
            // As with every other entry point, the ActionResult reported to the installer is the
            // value the executor returns for this action, not one built in this method.
            return CustomActionExecutor.ExecuteWithInstallerEnvironment(session,
                w => new CreateServicePrincipalNameAction(w).Run());
        }
    }
}
