using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class CleanUpTests
{
    const string App = "EasyJoin";
    readonly string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    string Under(params string[] parts) => Path.Combine(home, Path.Combine(parts));
    string RunValues => Under(".mono", "registry", "CurrentUser", "software", "microsoft", "windows", "currentversion", "run", "values.xml");
    string SendTo(string link) => Under("config", "Microsoft", "Windows", "SendTo", link);
    string StartMenu => Under("config", "Microsoft", "Windows", "Start Menu", "Programs", App + ".lnk");

    // Starts Program.exe as a user does, answers its message box, and gives its exit code.
    int Run()
    {
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Program.exe") + "\"") { UseShellExecute = false };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        start.EnvironmentVariables["HOME"] = home;
        start.EnvironmentVariables["XDG_DATA_HOME"] = Under("data");
        start.EnvironmentVariables["XDG_CONFIG_HOME"] = Under("config");
        var answer = new ProcessStartInfo("xdotool", "search --name ^" + App + "$ windowfocus key Return") { UseShellExecute = false };
        using (var program = Process.Start(start))
        {
            for (int tries = 0; tries < 120 && !program.WaitForExit(500); tries++)
                Process.Start(answer).WaitForExit();
            if (!program.HasExited)
            {
                program.Kill();
                Assert.Fail("the message box was not answered");
            }
            return program.ExitCode;
        }
    }

    static string Touch(string path, string text = "")
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void RemovesTheAppsStartupValueLinksShortcutAndDataButNothingElse()
    {
        Touch(RunValues, "<values>\n<value name=\"" + App + "\"\ntype=\"string\">x</value>\n<value name=\"Other\"\ntype=\"string\">y</value>\n</values>\n");
        string[] gone = { Touch(SendTo(App + ".lnk")), Touch(SendTo(App + " Go.lnk")), Touch(StartMenu) };
        foreach (var folder in new[] { "data", "mms", "icons", "contacts" })
            Touch(Under("data", App, folder, "file"));
        Touch(Under("data", App + "Go", "data", "file"));
        string[] kept = { Touch(SendTo("Other.lnk")), Touch(Under("data", App + "Go", "other")) };

        Assert.Equal(0, Run());

        var values = File.ReadAllText(RunValues);
        Assert.DoesNotContain("\"" + App + "\"", values);
        Assert.Contains("\"Other\"", values);
        Assert.All(gone, path => Assert.False(File.Exists(path), path));
        Assert.False(Directory.Exists(Under("data", App)));
        Assert.False(Directory.Exists(Under("data", App + "Go", "data")));
        Assert.All(kept, path => Assert.True(File.Exists(path), path));
    }

    [Fact]
    public void EndsWithItsMessageWhenNothingIsInstalled()
    {
        Assert.Equal(0, Run());
    }
}
