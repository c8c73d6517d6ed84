using System;
using Microsoft.Deployment.WindowsInstaller;

namespace Enterprise.Installation.CustomActions.Actions
{
    public class InstallerEnvironment(Session session)
    {
        public virtual string this[string property] { get => session[property]; set => session[property] = value; }
    }

    public static class CustomActionExecutor
    {
        public static ActionResult ExecuteWithInstallerEnvironment(Session session, Func<InstallerEnvironment, ActionResult> action) => action(new InstallerEnvironment(session));
    }
}
