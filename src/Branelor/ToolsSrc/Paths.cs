/*
 * Builds folder and file paths for the application's settings, per machine under the common
 * application data folder and per user under the roaming application data folder, each below a
 * company folder and the product name. File names are the executable's name with ".ini" or ".xml".
 * The parameterless overloads fill in the built-in company constant; every method only computes
 * strings and creates nothing on disk.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Branelor.ToolsSrc;

public class Paths
{
    /// <summary>
    /// Company folder name used by every parameterless overload.
    /// </summary>
    private const string BranelorCompanyName = "Contoso Instruments";

    /// <returns>C:\ProgramData\[CompanyName]\[ApplicationName]\</returns>
    public static string GetCommonApplicationDataPath(string companyName)
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName, Application.ProductName);
    }

    /// <returns>(e.g.) C:\Users\[UserName]\AppData\Roaming\[CompanyName]\[ApplicationName]\</returns>
    public static string GetApplicationDataPath(string companyName)
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName, Application.ProductName);
    }

    /// <returns>[ApplicationName].ini</returns>
    public static string GetIniFileName()
    {
        // Any directory part is dropped, so an executable "C:\Apps\Tool.exe" gives "Tool.ini".
        return Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini";
    }

    /// <summary>
    ///     Returns the Ini File Name in the Common Application Data Path of the current application
    /// </summary>
    /// <returns>C:\ProgramData\[CompanyName]\[ApplicationName]\[ApplicationName].ini</returns>
    public static string GetCommonApplicationDataIniFileName(string companyName)
    {
        return Path.Combine(GetCommonApplicationDataPath(companyName), GetIniFileName());
    }

    public static string GetApplicationDataIniFileName(string companyName)
    {
        // Combines the per-user folder with the INI name, for example
        // AppData\Roaming\<company>\<product>\Tool.ini for an executable named Tool.exe.
        return Path.Combine(GetApplicationDataPath(companyName), GetIniFileName());
    }

    public static string GetXmlFileName()
    {
        return Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".xml";
    }

    public static string GetCommonApplicationDataXmlFileName(string companyName)
    {
        return Path.Combine(GetCommonApplicationDataPath(companyName), GetXmlFileName());
    }

    public static string GetApplicationDataXmlFileName(string companyName)
    {
        return Path.Combine(GetApplicationDataPath(companyName), GetXmlFileName());
    }

    /// <returns>C:\ProgramData\[CompanyName]\[ApplicationName]\</returns>
    public static string GetCommonApplicationDataPath()
    {
        return GetCommonApplicationDataPath(BranelorCompanyName);
    }

    public static string GetApplicationDataPath()
    {
        return GetApplicationDataPath(BranelorCompanyName);
    }

    /// <summary>
    ///     Gibt den Pfad zur Ini-File im gemeinsamen Anwendungsdaten-Ordner zurück.
    /// </summary>
    public static string GetCommonApplicationDataIniFileName()
    {
        return GetCommonApplicationDataIniFileName(BranelorCompanyName);
    }

    /// <summary>
    ///     Gibt den Pfad zur Ini-File im aktuellen OS-User-Profil-Ordner zurück.
    /// </summary>
    public static string GetApplicationDataIniFileName()
    {
        return GetApplicationDataIniFileName(BranelorCompanyName);
    }
}
