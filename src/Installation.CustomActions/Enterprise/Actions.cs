/*
 * Derives an installer property from the SQL server name and passes feature state requests to the
 * environment. The other actions return NotExecuted and change nothing.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Microsoft.Deployment.WindowsInstaller;

namespace Enterprise.Installation.CustomActions.Actions
{
    public class IsRemoteSqlServerAction(InstallerEnvironment environment)
    {
        /// <summary>
        /// Names that count as this machine, compared ignoring case; "" makes an empty server name
        /// local.
        /// </summary>
        static readonly string[] LocalHosts = { "", ".", "(local)", "localhost", Environment.MachineName };

        public ActionResult Run()
        {
            // The host is the text before the first backslash or comma, so @"db01\KSE" gives
            // "db01", which is remote ("1"), and "LOCALHOST,1433" gives "LOCALHOST", which is
            // local ("").
            environment["IS_REMOTE_SQL_SERVER"] = LocalHosts.Contains(environment["SQL_SERVER"].Split('\\', ',')[0], StringComparer.OrdinalIgnoreCase) ? "" : "1";
            return ActionResult.Success;
        }
    }

    public class SetFeatureRequestedStateAction(InstallerEnvironment environment, string feature, InstallState state)
    {
        public ActionResult Run()
        {
            // Only records the request; the feature's current state is not changed here.
            environment.RequestFeatureState(feature, state);
            return ActionResult.Success;
        }
    }

    public class IsElevationRequiredAction(InstallerEnvironment environment, UacEnvironment uac)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class CheckUniversalCrtIsInstalledAction(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class SelectSqlServerAction(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class SelectSqlAccountUserAction(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }

    public class CreateServicePrincipalNameAction(InstallerEnvironment environment)
    {
        public ActionResult Run() => ActionResult.NotExecuted;
    }
}
