// Stand-in for Windows Installer's session, which no machine here has: properties, feature states and warnings in memory.
using System.Collections.Generic;
using Enterprise.Installation.CustomActions.Actions;

public class InstallerSession() : InstallerEnvironment(null)
{
    public readonly Dictionary<string, string> Properties = new();

    public override string this[string property] { get => Properties.TryGetValue(property, out var value) ? value : ""; set => Properties[property] = value; }
}
