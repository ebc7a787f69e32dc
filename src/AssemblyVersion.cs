using System;
using System.Reflection;

/// <summary>
/// AssemblyVersion class
/// </summary>
class AssemblyVersion
{
    /// <summary>
    /// kCopyright - AssemblyCopyright
    /// </summary>
    public const string kCopyright = "Copyright 2012 to current year.  Northwind Systems Inc and its subsidiaries. All rights reserved.";

    /// <summary>
    /// kProductName - AssemblyProduct
    /// </summary>
    public const string kProductName = "Northwind Core";

    /// <summary>
    /// kDescription - AssemblyTitle
    /// </summary>
    public const string kDescription = "Revision Control AddIn";

    /// <summary>
    /// kCompanyName - AssemblyCompany
    /// </summary>
    public const string kCompanyName = "Northwind Systems Inc";

    /// <summary>
    /// Version for the file installed on the system.  Must be in
    /// the format major.minor.build.svnRevision.
    /// </summary>
    public const string kFileVersion = "1.2.3.0";

    /// <summary>
    /// Version for this assembly.  Must be in
    /// the format major.minor.build.svnRevision.
    /// <seealso cref="kFileVersion"/>
    /// </summary>
    public const string kAssemblyVersion = kFileVersion;

    /// <summary>
    /// kProductVersion - ProductVersion ("$PRODUCT_VERSION_MAJOR$.$PRODUCT_VERSION_MINOR$.$PRODUCT_VERSION_BUILD$.$PRODUCT_VERSION_SVN_REV$[$BUILD_NUM$]")
    /// </summary>
    public const string kProductVersion = "1.2.3.0[C1230-171]";

    /// <summary>
    /// kBuildNumber - $BUILD_NUM$
    /// </summary>
    public const string kBuildNumber = "C1230-171";

    /// <summary>
    /// kBuildDate - BuildDate ("(WINDOWS-NT 6.3)  (26 Sep 2016 : 20:03)")
    /// </summary>
    public const string kBuildDate = "(WINDOWS-NT 6.3)  (26 Sep 2016 : 20:03)";
}
