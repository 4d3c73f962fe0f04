/// <summary>
/// Builds the setup prerequisite messages. OsTooOld returns null for version 6.1 or newer, such as
/// (6,1) or (10,0); otherwise it returns a message ending with, for example, "Windows XP (5.1)".
/// </summary>
internal static class SetupText
{
    internal static string OsTooOld(int Major, int Minor, string ProductName)
    {
        if (Major > 6 || Major == 6 && Minor >= 1)
        {
            return null;
        }
        return "A JalmeZa futtatásához legalább Windows 7 szükséges.\nEz a gép: " + ProductName
            + " (" + Major + "." + Minor + ")";
    }

    internal static string NetTooOld(string Message)
    {
        return "A JalmeZa futtatásához .NET Framework 4.8 szükséges.\n" + Message;
    }
}
