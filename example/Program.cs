/*
 * Runs the remote SQL check on the server name given as the first argument and prints the
 * property.
 */
using System;
using Enterprise.Installation.CustomActions.Actions;

var session = new InstallerSession { ["SQL_SERVER"] = args[0] };
new IsRemoteSqlServerAction(session).Run();
Console.WriteLine("IS_REMOTE_SQL_SERVER=" + session["IS_REMOTE_SQL_SERVER"]);
