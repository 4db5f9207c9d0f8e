/*
 * Runs the program end to end for each test: Run feeds a typed action script to Module.Main
 * through standard input and captures every printed line. Each test then checks the order of those
 * lines, such as show, paint, cursor, end and skin lines, against what each dialog should produce.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// The host's windows, handles and dialogs are global, as on Windows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job as a user runs it: Module.Main with the typed actions, read from the printed lines.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Swaps the console for a script reader and a string writer, then splits the captured output
    /// into non-empty lines. The finally block restores both streams even when Main throws, so a
    /// failing test doesn't leave later tests writing into a dead StringWriter.
    /// </summary>
    internal static (int ExitCode, string[] Lines) Run(string input)
    {
        TextReader oldIn = Console.In;
        TextWriter oldOut = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        try
        {
            int exitCode = Module.Main();
            return (exitCode, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        } finally
        {
            Console.SetIn(oldIn);
            Console.SetOut(oldOut);
        }
    }

    [Fact]
    public void StartRunsBannerThenMainDialogAndExits()
    {
        (int exitCode, string[] lines) = Run("");

        // With no actions typed, both dialogs end with code 2, the banner (129) before the main
        // dialog (102), and skin off is printed last.
        Assert.Equal(0, exitCode);
        Assert.Equal(new[] { "skin on", "show 129" }, lines.Take(2));
        Assert.Equal(new[] { "end 129 2", "end 102 2", "skin off" }, lines.Where(l => l.StartsWith("end ") || l.StartsWith("skin off")));
        Assert.Equal("skin off", lines.Last());
    }

    [Fact]
    public void EachTabShowsItsOwnPageAlone()
    {
        string[] lines = Run("click 1\ntab 3\ntab 1\ntab 2\ntab 4\ntab 0\n").Lines;

        // The first hide of 131 comes from "tab 3", because 131 stays shown from start-up until
        // then.
        int tab3 = Array.IndexOf(lines, "hide 131");
        Assert.Equal(new[] { "hide 131", "move 134 0,0 500x290", "show 134" }, lines.Skip(tab3).Take(3));
        string[] pages = lines.Where(l => l.StartsWith("show 13") || l.StartsWith("hide 13")).ToArray();
        // Each tab switch hides the current page before showing the new one. Tabs 3, 1, 2, 4 and 0
        // map to pages 134, 132, 133, 135 and 131.
        Assert.Equal(new[] { "show 130", "show 131", "hide 131", "show 134", "hide 134", "show 132", "hide 132", "show 133", "hide 133", "show 135", "hide 135", "show 131" }, pages);
    }

    [Fact]
    public void BannerIsWhiteSetsTheHandAndKeepsEscape()
    {
        string[] lines = Run("hover\nkey 27\nclick 1\n").Lines;

        // Typing key 27 prints nothing and doesn't end the banner. Only "click 1" ends it, with
        // code 1.
        Assert.Equal(new[] { "show 129", "paint 129 1=ffffff 2=ffffff", "cursor 32649", "end 129 1" }, lines.Skip(1).Take(4));
    }

    [Fact]
    public void AboutBoxOpensFromTheSystemMenuOverTheMainDialog()
    {
        string[] lines = Run("click 1\nmenu 16\nclick 1\nhover\n").Lines;

        Assert.Contains("menu 16 &About...", lines);
        int about = Array.IndexOf(lines, "show 100");
        // After the about box ends, hovering over the main dialog gives cursor 32512, not the
        // banner's 32649.
        Assert.Equal(new[] { "show 100", "paint 100 1=f0f0f0", "end 100 1", "cursor 32512", "end 102 2" }, lines.Skip(about).Take(5));
    }

    [Fact]
    public void DragAnswersTheMainIcon()
    {
        string[] lines = Run("drag\nclick 1\ndrag\n").Lines;

        // Index 3 falls right after skin on, show 129 and the banner's paint line. A drag on the
        // banner answers no icon, and a drag on the main dialog answers icon 128.
        Assert.Equal(new[] { "icon none", "end 129 1" }, lines.Skip(3).Take(2));
        Assert.Contains("icon 128", lines);
    }
}
