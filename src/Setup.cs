/*
 * Runs the setup window and returns its code as the exit code. Before that, it exits with 4 after
 * a warning if the OS check returns a message; the check gets the OS version and the registry
 * product name. Failures to load a file, type or member, whether caught around the run or raised
 * unhandled, are reported as a warning built from the exception message.
 */
using System;
using System.Windows.Forms;

internal static class Setup
{
    [STAThread]
    private static int Main()
    {
        Version os = Environment.OSVersion.Version;
        string TooOld = SetupText.OsTooOld(os.Major, os.Minor, ProductName());
        if (TooOld != null)
        {
            MessageBox.Show(TooOld, "JalmeZa telepítő", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return 4;
        }
        AppDomain.CurrentDomain.UnhandledException += (object s, UnhandledExceptionEventArgs e) =>
        {
            Missing(e.ExceptionObject as Exception);
        };
        try
        {
            return Run();
        }
        catch (Exception e) when (IsMissing(e))
        {
            Missing(e);
            return 4;
        }
    }

    /// <summary>
    /// Not inlined, so the types it uses are resolved only when it is compiled, inside Main's try,
    /// where load failures are caught.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static int Run()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        SetupForm Form = new SetupForm();
        Application.Run(Form);
        return Form.Code;
    }

    private static bool IsMissing(Exception E)
    {
        return E is System.IO.FileNotFoundException || E is System.IO.FileLoadException
            || E is TypeLoadException || E is MissingMemberException;
    }

    /// <summary>
    /// Ignores null and other kinds of exception, and errors from showing the box itself are
    /// swallowed.
    /// </summary>
    private static void Missing(Exception E)
    {
        if (E == null || !IsMissing(E))
        {
            return;
        }
        try
        {
            MessageBox.Show(SetupText.NetTooOld(E.Message), "JalmeZa telepítő",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        catch
        {
        }
    }

    private static string ProductName()
    {
        try
        {
            using (Microsoft.Win32.RegistryKey K = Microsoft.Win32.Registry.LocalMachine
                .OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                // A missing key or a failing read gives an empty name.
                return K == null ? "" : Convert.ToString(K.GetValue("ProductName"));
            }
        }
        catch
        {
            return "";
        }
    }
}
