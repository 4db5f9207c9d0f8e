using System.Collections.Generic;

/// <summary>
/// The resource script in plain data: the icon, the string table and each dialog template's
/// controls.
/// </summary>
internal static class Resources
{
    /// <summary>
    /// IDR_MAINFRAME, the main dialog's icon: a blank placeholder, as there is no art.
    /// </summary>
    public const int Icon = 128;

    /// <summary>
    /// The string table by ID.
    /// </summary>
    public static readonly Dictionary<uint, string> Strings = new Dictionary<uint, string>
    {
        [101u] = "&About...",
    };

    /// <summary>
    /// Each dialog template's control IDs, in the order its DoDataExchange binds them.
    /// </summary>
    public static readonly Dictionary<uint, int[]> Dialogs = new Dictionary<uint, int[]>
    {
        // IDD_ABOUTBOX: OK alone.
        [100u] = new[] { 1 },
        // The main dialog: 1029 is the tab control.
        [102u] = new[] { 1, 1003, 1012, 1013, 1029, 1079, 1080, 1081, 1091, 1092, 1093, 1098, 1101, 1150, 1105, 1106 },
        // The banner: OK and Cancel.
        [129u] = new[] { 1, 2 },
        // The tab dialog holds its pages, no controls.
        [130u] = new int[0],
        // The pages: IE, Media, Security, Services, System.
        [131u] = new[] { 1080, 1081, 1003, 1082, 1005, 1083, 1084, 1085, 1086, 1089, 1088, 1087, 1012 },
        [132u] = new[] { 1134, 1135, 1136, 1003, 1137, 1005, 1138, 1139, 1140, 1141 },
        [133u] = new[] { 1105, 1106, 1107, 1003, 1108, 1005, 1109, 1110, 1111, 1112, 1114, 1113 },
        [134u] = new[] { 1115, 1116, 1117, 1003, 1118, 1005, 1119, 1120, 1121, 1122, 1016, 1123, 1012, 1124, 1125, 1126, 1127, 1128, 1129, 1130, 1015, 1131, 1132, 1133, 1013, 1014 },
        [135u] = new[] { 1090, 1091, 1003, 1092, 1005, 1093, 1094, 1095, 1096, 1097, 1098, 1012, 1099, 1100, 1101, 1013, 1014, 1015, 1016, 1102, 1103, 1104, 1151, 1152, 1153, 1154, 1155 },
    };
}
