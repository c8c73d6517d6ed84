using System;
using System.Linq;
using Enterprise.Common;
using Microsoft.Deployment.WindowsInstaller;

namespace Enterprise.Installation.CustomActions.Actions
{
    public class IsRemoteSqlServerAction(InstallerEnvironment w)
    {
        static readonly string[] LocalHosts = { "", ".", "(local)", "localhost", Environment.MachineName };

        public ActionResult Run()
        {
            w["IS_REMOTE_SQL_SERVER"] = LocalHosts.Contains(w["SQL_SERVER"].Split('\\', ',')[0], StringComparer.OrdinalIgnoreCase) ? "" : "1";
            return ActionResult.Success;
        }
    }

    public class SetFeatureRequestedStateAction(InstallerEnvironment w, string feature, InstallState state)
    {
        public ActionResult Run()
        {
            w.RequestFeatureState(feature, state);
            return ActionResult.Success;
        }
    }

    public class IsElevationRequiredAction(InstallerEnvironment w, UacEnvironment uac)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class CheckUniversalCrtIsInstalledAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class SelectSqlServerAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class SelectSqlAccountUserAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class CreateServicePrincipalNameAction(InstallerEnvironment w)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }
}
