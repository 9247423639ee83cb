using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Several names share one value, such as HELP_CONTENTS and HELP_INDEX at 3, so converting a
    /// value back to a name can give either.
    /// </summary>
    [Guid("397642C4-9B18-44A9-902A-BBC552008D2F")]
    public enum EShowHelpCommands
    {
        HELP_COMMAND = 0x0102,
        HELP_CONTENTS = 0x0003,
        HELP_CONTEXT = 0x0001,
        HELP_CONTEXTPOPUP = 0x0008,
        HELP_FORCEFILE = 0x0009,
        HELP_HELPONHELP = 0x0004,
        HELP_INDEX = 0x0003,
        HELP_KEY = 0x0101,
        HELP_MULTIKEY = 0x0201,
        HELP_PARTIALKEY = 0x0105,
        HELP_QUIT = 0x0002,
        HELP_SETCONTENTS = 0x0005,
        HELP_SETINDEX = 0x0005,
        HELP_SETWINPOS = 0x0203,
        HELP_FINDER = 0x000b,
    }

    /// <summary>
    /// SW_MAXIMIZE and SW_SHOWMAXIMIZED are both 3, so the two names are interchangeable.
    /// </summary>
    [Guid("9ADC85E6-A627-4FCA-85E9-9059A01C2646")]
    public enum EShowHelpWindowPos
    {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_MINIMIZE = 6,
        SW_SHOW = 5,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOWNORMAL = 1,
    }

    [Guid("D283495C-D49F-4FDA-B280-12CD55B12895")]
    public enum EncDecFormat
    {
        edfBase64 = 0,
        edfHex = 1,
        edfHexAscii = 2,
        edfHexAddr = 3,
        edfHexAsciiAddr = 4,
        edfHexRaw = 5
    }

    /// <summary>
    /// Line-ending style used when encoded output is folded; efNoFolding keeps it on one line.
    /// </summary>
    [Guid("9B797198-AB8C-4791-8EE6-56E7E1708FE1")]
    public enum EncodeFolding
    {
        efCrLf = 0,
        efLf = 1,
        efNoFolding = 2
    }

    /// <summary>
    /// Index of a system metric, passed on to Windows by xnGetSystemMetrics.
    /// </summary>
    public enum xn_eSystemMetrics
    {
        SM_CXSCREEN = 0,
        SM_CYSCREEN = 1
    }

}
