/*
 * Holds process-wide settings: the application name, version strings, and the invariant culture
 * and float number style used when parsing input. It also builds a per-machine data folder and
 * derives the license and config file paths from it. Global installation and license objects live
 * here, along with the Newtonsoft serializer settings. All members are static, so every caller
 * sees the same values.
 */
using CellFit.DTO;
using libBELLENIXCore8.Licensing;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace CellFit;

public static class ThisApp
{
    #region Constant

    /// <summary>
    /// Application name
    /// </summary>
    public static string APP_NAME => "CellFit8";

    /// <summary>
    /// App version
    /// </summary>
    public static string Version => FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location)!.FileVersion!;

    /// <summary>
    /// Build info
    /// </summary>
    public static string Build => Assembly.GetExecutingAssembly().GetName().Version!.ToString();

    /// <summary>
    /// Invariant culture
    /// </summary>
    public static CultureInfo CII => CultureInfo.InvariantCulture;

    /// <summary>
    /// Number style
    /// </summary>
    public static NumberStyles NS => System.Globalization.NumberStyles.Float;

    /// <summary>
    /// The folder is shared by all users of the machine, under BELLENIX and the app name. The log
    /// folder, license.key and app.cfg all sit beneath it.
    /// </summary>
    public static string MAIN_PRIVATE_FOLDER => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BELLENIX", ThisApp.APP_NAME);

    #endregion

    #region Global Objects

    /// <summary>
    /// Declared non-null but starts as null, so it must be assigned before any read.
    /// </summary>
    internal static InstallationConfiguration InstallConfig { get; set; } = null!;
    /// <summary>
    /// Nullable, so readers must check for null.
    /// </summary>
    internal static License? License { get; set; }

    /// <summary>
    /// License path
    /// </summary>
    public static string LicensePath { get { return Path.Combine(MAIN_PRIVATE_FOLDER, LICENSE_NAME); } }

    private const string LICENSE_NAME = "license.key";

    /// <summary>
    /// AppConfig path
    /// </summary>
    public static string AppConfigPath { get { return Path.Combine(MAIN_PRIVATE_FOLDER, APP_CFG); } }
    private const string APP_CFG = "app.cfg";

    /// <summary>
    /// Default-set to two language codes.
    /// </summary>
    internal static IEnumerable<string> AvailableLanguages = ["en", "fr"];

    /// <summary>
    /// This single instance is shared; changing it alters every serialization that uses it.
    /// </summary>
    internal static JsonSerializerSettings NewtonSoftJsonSerializerSettings = new()
    {
        // Enums serialize as strings
        Converters = [new StringEnumConverter()]
    };

    #endregion
}
