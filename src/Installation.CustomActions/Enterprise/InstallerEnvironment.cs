/*
 * Wraps a Windows Installer session so actions reach its properties, feature states and warning
 * messages through overridable members. The executor builds a fresh wrapper on each call and
 * passes it to the action.
 */
using System;
using Microsoft.Deployment.WindowsInstaller;

namespace Enterprise.Installation.CustomActions.Actions
{
    public class InstallerEnvironment(Session session)
    {
        public virtual string this[string property] { get => session[property]; set => session[property] = value; }

        /// <summary>
        /// CurrentState is the feature's installed state, not a pending request.
        /// </summary>
        public virtual InstallState GetFeatureState(string feature) => session.Features[feature].CurrentState;

        public virtual void RequestFeatureState(string feature, InstallState state) => session.Features[feature].RequestState = state;

        public virtual void Warn(string message) => session.Message(InstallMessage.Warning, new Record { FormatString = message });
    }

    public static class CustomActionExecutor
    {
        public static ActionResult ExecuteWithInstallerEnvironment(Session session, Func<InstallerEnvironment, ActionResult> action) => action(new InstallerEnvironment(session));
    }
}
