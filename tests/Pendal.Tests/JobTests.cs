/*
 * xUnit tests that drive the program's main window, settings dialog and info windows on the test
 * thread and check what happens to a real child process. Each test instance copies /bin/sleep into
 * its own temporary folder under a random name and points the shared Settings.Default at that copy
 * with the argument 600 and every mode off. Pump stands in for a message loop, so timers, awaits
 * and form events run while a test waits. Dispose then kills every process with that name and
 * removes the folder.
 */
using System.Diagnostics;
using Pendal.Properties;

namespace Pendal.Tests;

/// <summary>
/// Each test drives one feature through the forms, wired as the program wires them. The task is
/// a copy of /bin/sleep under a unique name; every process with that name was started here and is
/// ended by its id.
/// </summary>
public class JobTests : IDisposable
{
    /// <summary>
    /// "pdl" plus ten hex digits gives 13 characters, which fits within the 15 characters Linux
    /// keeps as a process name, so GetProcessesByName can find it.
    /// </summary>
    private readonly string _name = "pdl" + Guid.NewGuid().ToString("N").Substring(0, 10);
    private readonly string _file;

    public JobTests()
    {
        var folder = Path.Combine(Path.GetTempPath(), _name);
        Directory.CreateDirectory(folder);
        _file = Path.Combine(folder, _name);
        // The copy's file name becomes the process name, so Ids() matches only processes started
        // from this copy.
        File.Copy("/bin/sleep", _file);

        // Settings.Default is one shared instance that tests change, so each constructor resets
        // every field the tests touch.
        var settings = Settings.Default;
        settings.Task_Name = _name;
        settings.Task_Args = "600";
        settings.Task_File = _file;
        settings.RunTaskAsAdministrator = false;
        settings.KeepTaskAlive = false;
        settings.TaskRestartWithInterval = false;
        settings.Interval_Days = 0;
        settings.Interval_Hours = 0;
        settings.Interval_Minutes = 1;
        settings.Interval_Seconds = 0;
    }

    public void Dispose()
    {
        foreach (var id in Ids())
        {
            // A process can exit between listing and lookup, and GetProcessById then throws
            // ArgumentException, which is ignored.
            try { Process.GetProcessById(id).Kill(); } catch (ArgumentException) { }
        }
        // The folder holding the copy is deleted recursively only after the kill loop has run.
        Directory.Delete(Path.GetDirectoryName(_file), true);
    }

    private int[] Ids() => Process.GetProcessesByName(_name).Select(p => p.Id).ToArray();

    /// <summary>Pumps the UI thread's messages until done() holds or the time is up.</summary>
    private static bool Pump(Func<bool> done, int seconds)
    {
        var watch = Stopwatch.StartNew();
        // The condition is checked before each 50 ms sleep, and checked once more on return, so a
        // condition that becomes true right at the deadline still counts.
        while (!done() && watch.Elapsed.TotalSeconds < seconds)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
        return done();
    }

    /// <summary>Shows the main window under the UI context that Application.Run would give it and waits for its Load.</summary>
    private static Form_Main ShowMainWindow()
    {
        // Continuations of awaits inside the form post to this context, and the DoEvents calls in
        // Pump run them on this thread.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var form = new Form_Main();
        form.Show();
        // The label leaves its initial "Info" text once Load has run, and that change is the
        // signal to wait for.
        Assert.True(Pump(() => form.Controls["label_Info"].Text != "Info", 15));
        return form;
    }

    [Fact]
    public void Start_LaunchesTaskWithItsArgumentsAndDescribesTheModes()
    {
        Settings.Default.KeepTaskAlive = true;
        Settings.Default.TaskRestartWithInterval = true;
        using var form = ShowMainWindow();

        var id = Assert.Single(Ids());
        // /proc/<id>/cmdline holds each argument followed by a NUL: the program path, then "600".
        Assert.Equal($"{_file}\0600\0", File.ReadAllText($"/proc/{id}/cmdline"));
        Assert.Equal($"Запуск {_name}.\nПоддержание выполнения задачи включено.\nПерезапуск с интервалом 1 мин.",
            form.Controls["label_Info"].Text);
        form.Close();
    }

    [Fact]
    public void Restart_EndsTheRunningInstanceAndStartsANewOne_NotTwiceWithinFiveSeconds()
    {
        // This instance is started outside the form and must be ended by the restart.
        using var running = Process.Start(_file, "600");
        using var form = new Form_Main();

        // The form is never shown, so Pump is what lets the asynchronous restart finish.
        var restart = form.TaskRestartOperationAsync();
        Assert.True(Pump(() => restart.IsCompleted, 15));
        Assert.True(running.HasExited);
        var id = Assert.Single(Ids());

        // A second call right away must complete at once and leave the same single process
        // running.
        Assert.True(form.TaskRestartOperationAsync().IsCompleted);
        Assert.Equal(new[] { id }, Ids());
    }

    [Fact]
    public void KeepAlive_BringsBackATaskThatIsNotRunning()
    {
        using var form = new Form_Main();
        form.ToggleKeepTaskAlive(true);
        try
        {
            // The watchdog waits 10–30 s, then restarts the task, which takes 3 s more.
            Assert.True(Pump(() => Ids().Length > 0, 40));
        }
        finally
        {
            // The watchdog is switched off even when the wait fails, so it cannot start the task
            // again after Dispose.
            form.ToggleKeepTaskAlive(false);
        }
    }

    [Fact]
    public void RestartWithInterval_SumsTheStoredPartsAndRestartsTheTaskWhenTheTimerTicks()
    {
        var settings = Settings.Default;
        settings.Interval_Days = 1;
        settings.Interval_Hours = 2;
        settings.Interval_Minutes = 3;
        settings.Interval_Seconds = 4;
        using var form = new Form_Main();
        form.ToggleTaskRestartWithInterval(true);
        // 1 d 2 h 3 min 4 s is 86,400 + 7,200 + 180 + 4 = 93,784 s, which is 93,784,000 ms.
        Assert.Equal(93_784_000, form.Interval);

        // All parts zero fall back to the 1 min that the label shows.
        settings.Interval_Days = settings.Interval_Hours = settings.Interval_Minutes = settings.Interval_Seconds = 0;
        form.ToggleTaskRestartWithInterval(true);
        Assert.Equal(60_000, form.Interval);

        // With a one-second interval, a tick within the ten-second wait must start the task even
        // though none is running.
        settings.Interval_Seconds = 1;
        form.ToggleTaskRestartWithInterval(true);
        try
        {
            Assert.True(Pump(() => Ids().Length > 0, 10));
        }
        finally
        {
            form.ToggleTaskRestartWithInterval(false);
        }
    }

    [Fact]
    public void SettingsDialog_StoresEditsAndSaveAndClosePersistsThem()
    {
        var settings = Settings.Default;
        using var dialog = new Form_Settings();
        dialog.Show();
        Control Find(string name) => dialog.Controls[name];
        var edited = _name + "-edited";

        // Edits reach the settings as soon as the text changes, before any save.
        Find("textBox_Task_Name").Text = edited;
        Find("textBox_Task_Args").Text = "5";
        Assert.Equal((edited, "5"), (settings.Task_Name, settings.Task_Args));
        // An empty name is ignored and the last name stays.
        Find("textBox_Task_Name").Text = "";
        Assert.Equal(edited, settings.Task_Name);
        // This keyword clears the stored arguments instead of being stored itself.
        Find("textBox_Task_Args").Text = "CLEAR-TASK-ARGS";
        Assert.Equal("", settings.Task_Args);

        var minutes = (NumericUpDown)Find("numericUpDown_Interval_Minutes");
        var seconds = (NumericUpDown)Find("numericUpDown_Interval_Seconds");
        // Only the seconds change; the stored minute stays.
        seconds.Value = 5;
        Assert.Equal((1, 5), (settings.Interval_Minutes, settings.Interval_Seconds));
        // With minutes at 0, the dialog raises the seconds from 5 to 10, both in the settings and
        // in the control.
        minutes.Value = 0;
        Assert.Equal((0, 10), (settings.Interval_Minutes, settings.Interval_Seconds));
        Assert.Equal(10, seconds.Value);

        ((Button)Find("button_SaveAndClose")).PerformClick();
        // These unsaved changes are dropped by Reload, so the values checked afterwards must come
        // from the save.
        settings.Task_Name = "not saved";
        settings.Interval_Seconds = 0;
        settings.Reload();
        Assert.Equal((edited, "", 10), (settings.Task_Name, settings.Task_Args, settings.Interval_Seconds));
    }

    [Fact]
    public void HelpMenu_OpensTheUserGuideAndTheAboutWindow()
    {
        using var form = new Form_Main();
        var help = (ToolStripMenuItem)form.MainMenuStrip.Items["ToolStripMenuItem_Справка"];
        var items = new[]
        {
            ("ToolStripMenuItem_Справка_ИнструкцияПользователя", "Инструкция пользователя", "CLEAR-TASK-ARGS"),
            ("ToolStripMenuItem_Справка_ОПрограмме", "О программе", "Версия 2.0.1"),
        };

        foreach (var (item, title, text) in items)
        {
            help.DropDownItems[item].PerformClick();
            // Single also checks that only one info window is open, which is why each one is
            // closed before the next click.
            var info = Application.OpenForms.OfType<Form_Info>().Single();
            Assert.Equal(title, info.Text);
            Assert.Contains(text, info.textBox_Content.Text);
            info.Close();
        }
    }

    [Fact]
    public void ClosingTheMainWindow_StopsFurtherRestartsAndLeavesTheTaskRunning()
    {
        var settings = Settings.Default;
        settings.KeepTaskAlive = true;
        settings.TaskRestartWithInterval = true;
        settings.Interval_Minutes = 0;
        settings.Interval_Seconds = 10;
        // There is no using here because closing a shown window disposes it.
        var form = ShowMainWindow();
        var id = Assert.Single(Ids());

        form.Close();
        // Past the longest watchdog wait and past two interval ticks.
        Pump(() => false, 35);
        Assert.Equal(new[] { id }, Ids());
    }
}
