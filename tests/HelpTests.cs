/*
 * Calls MainForm.FindExecutable with the XDG base-directory variables pointed at a temporary tree,
 * which may hold a mimeapps.list and a desktop entry that link application/pdf to a given command.
 * The expected results follow the Windows FindExecutable convention: a value above 32 on success,
 * 31 when no program is linked to the file type, and 2 when the file does not exist.
 */
using System;
using System.IO;
using System.Text;
using GTrace;
using Xunit;

/// <summary>
/// The shell32 stand-in, through MainForm's own FindExecutable declaration.
/// </summary>
[Collection("WinForms")]
public class HelpTests
{
    /// <summary>
    /// Sets the four variables, makes the call, and in finally restores each old value and deletes
    /// the tree, so other tests see the environment unchanged.
    /// </summary>
    static int find(string file, string dir, StringBuilder result, string opener)
    {
        string root = Path.Combine(Path.GetTempPath(), "gtrace-xdg-" + Guid.NewGuid().ToString("N"));
        string[] names = { "XDG_CONFIG_HOME", "XDG_DATA_HOME", "XDG_DATA_DIRS", "XDG_CONFIG_DIRS" };
        string[] old = Array.ConvertAll(names, Environment.GetEnvironmentVariable);
        Directory.CreateDirectory(Path.Combine(root, "applications"));
        if (opener != null)
        {
            File.WriteAllText(Path.Combine(root, "mimeapps.list"), "[Default Applications]\napplication/pdf=gtrace-viewer.desktop\n");
            File.WriteAllText(Path.Combine(root, "applications", "gtrace-viewer.desktop"),
                "[Desktop Entry]\nType=Application\nName=viewer\nExec=" + opener + " %f\nMimeType=application/pdf;\n");
        }
        try
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            // The system-wide search lists point at a folder that does not exist, so only the
            // associations written here are found.
            Environment.SetEnvironmentVariable("XDG_DATA_DIRS", Path.Combine(root, "none"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_DIRS", Path.Combine(root, "none"));
            return MainForm.FindExecutable(file, dir, result);
        }
        finally
        {
            for (int i = 0; i < names.Length; i++) Environment.SetEnvironmentVariable(names[i], old[i]);
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void FindExecutableAnswersAsTheShellDoes()
    {
        string dir = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
        StringBuilder result = new StringBuilder(255);
        // A help.pdf beside the program and a linked opener give a result above 32, with the
        // program's path put into result.
        Assert.True(find("help.pdf", dir, result, "cat") > 32);
        // cat can be found under /usr/bin or /bin, so both are treated as the same answer.
        Assert.Equal("/bin/cat", result.ToString().Replace("/usr/bin/", "/bin/"));

        // Without an opener, no program is linked to the file type, and 31 is returned.
        Assert.Equal(31, find("help_en.pdf", dir, new StringBuilder(255), null));
        // With an opener but no such file, 2 is returned.
        Assert.Equal(2, find("missing.pdf", dir, new StringBuilder(255), "cat"));
    }
}
