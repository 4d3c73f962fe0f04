/*
 * Runs a console self-test of the setup code, counting results through Check. It first tests the
 * message builders. It then builds a two-entry JalmeZa.zip beside the test binary and clicks
 * Install on a SetupForm pointed at a fresh temp folder. The exit code is the number of failed
 * checks.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

internal static class Tests
{
    private static int Count;
    private static int Failed;

    private static void Check(bool Ok, string Name)
    {
        Count++;
        if (!Ok)
        {
            Failed++;
            Console.WriteLine("FAIL: " + Name);
        }
    }

    [STAThread]
    private static int Main()
    {
        Check(SetupText.OsTooOld(5, 1, "Windows XP").Contains("Windows XP (5.1)"), "XP");
        Check(SetupText.OsTooOld(6, 0, "Windows Vista").Contains("Windows Vista (6.0)"), "Vista");
        Check(SetupText.OsTooOld(6, 1, "") == null && SetupText.OsTooOld(10, 0, "") == null, "7, 10");
        Check(SetupText.NetTooOld("System.Core").EndsWith("System.Core"), "NetTooOld");

        string Zip = Path.Combine(Application.StartupPath, "JalmeZa.zip");
        // Removes any leftover archive so Create mode starts from a new file.
        File.Delete(Zip);
        // The nested entry checks that archive paths become subfolders.
        string[] Names = { "a.txt", "sub/b.txt" };
        using (ZipArchive Archive = ZipFile.Open(Zip, ZipArchiveMode.Create))
        {
            foreach (string Name in Names)
            {
                using (StreamWriter Writer = new StreamWriter(Archive.CreateEntry(Name).Open()))
                {
                    // Each entry holds its own name so the later read can be compared against it.
                    Writer.Write(Name);
                }
            }
        }
        // A random name keeps the target free of existing files, which would make extraction
        // throw.
        string Target = Path.GetTempPath() + Path.GetRandomFileName();
        SetupForm Form = new SetupForm();
        Form.Folder.Text = Target;
        // PerformClick raises Click only when the button can be selected, which needs the form
        // shown.
        Form.Show();
        Form.Install.PerformClick();
        Check(Form.Code == 0, "Code");
        foreach (string Name in Names)
        {
            Check(File.ReadAllText(Path.Combine(Target, Name)) == Name, Name);
        }

        Console.WriteLine((Count - Failed) + " passed, " + Failed + " failed");
        return Failed;
    }
}
