/*
 * Shows a window with a target folder box and an install button that unpacks JalmeZa.zip from the
 * application's startup folder into that folder. Code starts at 1 and becomes 0 only after
 * extraction succeeds, and the form then closes. On failure the exception message is shown and the
 * form stays open, so another folder can be tried.
 */
using System;
using System.IO;
using System.Windows.Forms;

internal sealed class SetupForm : Form
{
    internal int Code = 1;
    internal TextBox Folder = new TextBox();
    internal Button Install = new Button();

    internal SetupForm()
    {
        Text = "JalmeZa telepítő";
        Folder.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "JalmeZa");
        Folder.Dock = DockStyle.Top;
        Install.Text = "Telepítés";
        Install.Dock = DockStyle.Top;
        Install.Click += (object Sender, EventArgs Args) =>
        {
            try
            {
                // Extraction creates the folder if needed but throws when a file it would write
                // already exists there.
                System.IO.Compression.ZipFile.ExtractToDirectory(
                    Path.Combine(Application.StartupPath, "JalmeZa.zip"), Folder.Text);
                Code = 0;
                Close();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        };
        // Top-docked controls added later are docked first, so Folder ends up above Install.
        Controls.Add(Install);
        Controls.Add(Folder);
    }
}
