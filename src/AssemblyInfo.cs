using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

[assembly : AssemblyCompany ("Northwind Systems Inc")]

[assembly : SecurityPermission (SecurityAction.RequestMinimum, SkipVerification = true, Execution = true)]
[assembly : PermissionSet (SecurityAction.RequestMinimum, Name = "FullTrust")]
[assembly : AssemblyCulture ("")]
