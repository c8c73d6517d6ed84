// Stand-in for Windows Installer's session: properties, feature states and warnings in memory.
using System.Collections.Generic;
using Enterprise.Installation.CustomActions.Actions;
using Microsoft.Deployment.WindowsInstaller;

public class InstallerSession() : InstallerEnvironment(null)
{
    public readonly Dictionary<string, string> Properties = new();
    public readonly Dictionary<string, InstallState> Features = new();
    public readonly List<string> Warnings = new();

    public override string this[string property] { get => Properties.TryGetValue(property, out var value) ? value : ""; set => Properties[property] = value; }

    public override InstallState GetFeatureState(string feature) => Features[feature];

    /// <summary>
    /// Overwrites the current state, unlike Windows Installer, which keeps RequestState apart from
    /// CurrentState.
    /// </summary>
    public override void RequestFeatureState(string feature, InstallState state) => Features[feature] = state;

    public override void Warn(string message) => Warnings.Add(message);
}
