/*
 * Keeps one external program running from saved settings. On load it demands a task name and file,
 * opening the settings dialog if either is missing and exiting if they stay missing. It then
 * restarts the task once and switches on two optional modes: a background watchdog loop that
 * restarts the task when no process of that name responds, and a WinForms timer that restarts it
 * every configured interval. Every restart goes through TaskRestartOperationAsync, which a lock,
 * an in-progress flag and a 5 s minimum gap keep to one at a time. A restart stops the named
 * process tree, waits 3 s and launches the file, elevated if asked. The settings menu reloads
 * everything and re-toggles both modes, and closing the form turns both off.
 */
using System.Diagnostics;

namespace Pendal;

public partial class Form_Main : Form {
    // Переменные формы Form_Settings
    public string Task_Name;
    public string Task_Args;
    public string Task_File;
    public bool RunTaskAsAdministrator;
    public bool KeepTaskAlive;
    public bool TaskRestartWithInterval;
    public int Interval;

    /// <summary>
    /// Cancels the current watchdog loop; a new source is created each time checking is switched
    /// on.
    /// </summary>
    private CancellationTokenSource _taskCheckingCts;
    /// <summary>
    /// Records whether a watchdog loop was started, so ToggleKeepTaskAlive can ignore calls that do
    /// not change the state and never starts a second loop.
    /// </summary>
    private bool _isTaskCheckingActive;
    private bool _isTaskRestartWithIntervalActive;
    /// <summary>
    /// Read and written under _restartLock in TaskRestartOperationAsync; the watchdog reads it
    /// through IsRestartInProgress.
    /// </summary>
    private bool _isRestartInProgress;

    public Form_Main() {
        InitializeComponent();
    }

    /// <summary>
    /// Copies saved settings into the form's fields, builds the readable interval text and computes
    /// Interval; it runs on load and after each settings dialog, and must run before the Toggle
    /// methods, which read these fields.
    /// </summary>
    private void setup()
    {
        // Присвоить полям формы значения из настроек приложения
        Task_Name = Properties.Settings.Default.Task_Name;
        Task_Args = Properties.Settings.Default.Task_Args;
        Task_File = Properties.Settings.Default.Task_File;
        // Режим
        RunTaskAsAdministrator = Properties.Settings.Default.RunTaskAsAdministrator;
        KeepTaskAlive = Properties.Settings.Default.KeepTaskAlive;
        TaskRestartWithInterval = Properties.Settings.Default.TaskRestartWithInterval;

        // Интервал
        var days = Properties.Settings.Default.Interval_Days;
        var hours = Properties.Settings.Default.Interval_Hours;
        var minutes = Properties.Settings.Default.Interval_Minutes;
        var seconds = Properties.Settings.Default.Interval_Seconds;
        var parts = new List<string>();

        // Only non-zero parts are shown, so 0 days, 2 h, 0 min, 30 s gives "2 ч. 30 с."; all parts
        // zero give the 1-minute text, matching the 60 000 ms that CalculateIntervalInMilliseconds
        // returns for zero.
        if (days > 0) parts.Add($"{days} дн.");
        if (hours > 0) parts.Add($"{hours} ч.");
        if (minutes > 0) parts.Add($"{minutes} мин.");
        if (seconds > 0) parts.Add($"{seconds} с.");

        GlobalVariables.DisplayedInterval = parts.Count > 0
            ? string.Join(" ", parts)
            : "1 мин";

        Interval = CalculateIntervalInMilliseconds();

        label_Версия.Text = $"\x00A9 BelvaLor, 2026, v.2.0.1.";
    }

    /// <summary>
    /// Converts the four interval settings into milliseconds for the timer, whose Interval is an
    /// int. Long literals keep large day counts from overflowing before the range check; for
    /// example 1 day 2 h 3 min 4 s is 86 400 000 + 7 200 000 + 180 000 + 4 000 = 93 784 000 ms.
    /// </summary>
    private int CalculateIntervalInMilliseconds()
    {
        var days = Properties.Settings.Default.Interval_Days;
        var hours = Properties.Settings.Default.Interval_Hours;
        var minutes = Properties.Settings.Default.Interval_Minutes;
        var seconds = Properties.Settings.Default.Interval_Seconds;

        long totalMilliseconds = days * 24L * 60 * 60 * 1000 +
                                 hours * 60L * 60 * 1000 +
                                 minutes * 60L * 1000 +
                                 seconds * 1000L;

        // int.MaxValue ms is about 24.86 days; a larger sum shows a warning and returns 1000 ms in
        // place of the configured interval.
        if (totalMilliseconds > int.MaxValue)
        {
            MessageBox.Show($"Интервал слишком большой! Максимальное значение: 24.8 дней.",
                "Ошибка интервала", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return 1000;
        }

        // All parts zero mean the 1 min default that setup() shows; a timer cannot run at 0 ms.
        if (totalMilliseconds == 0)
        {
            return 60 * 1000;
        }

        return (int)totalMilliseconds;
    }

    /// <summary>
    /// An async void event handler; the first restart is awaited, so both modes are switched on
    /// only after the initial launch attempt has finished.
    /// </summary>
    private async void Form_Main_Load(object sender, EventArgs e) {
        // Checked before setup, which has not yet filled the fields; the settings dialog is modal,
        // and if name or file are still missing after it the app exits.
        if (IsSettingsEmpty()) {
            timer_RestartTaskWithInterval.Stop();
            Form_Settings settings = new Form_Settings();
            settings.ShowDialog();
            if (IsSettingsEmpty()) {
                MessageBox.Show("Настройки не были заданы. Программа будет закрыта.",
                    "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
                return;
            }
        }

        setup();

        // ЕДИНСТВЕННЫЙ ЗАПУСК при старте
        // (Если KeepTaskAlive или TaskRestartWithInterval включены,
        // то они сами будут управлять запусками дальше)
        await TaskRestartOperationAsync();

        // Активировать режим поддержания жизни задачи
        ToggleKeepTaskAlive(KeepTaskAlive);

        // Активировать режим перезапуска задачи по таймеру
        ToggleTaskRestartWithInterval(TaskRestartWithInterval);

        // Built from the saved settings, which setup has just copied into the fields; the settings
        // handler builds the same text, so a change here belongs there too.
        label_Info.Text = $"Запуск {Properties.Settings.Default.Task_Name}" +
                          $"{(Properties.Settings.Default.RunTaskAsAdministrator ? " от имени администратора." : ".")}" +
                          $"{(Properties.Settings.Default.KeepTaskAlive ? "\nПоддержание выполнения задачи включено." : "")}" +
                          $"{(Properties.Settings.Default.TaskRestartWithInterval ? "\nПерезапуск с интервалом " + GlobalVariables.DisplayedInterval : "")}";
    }

    /// <summary>
    /// Only name and file are required; empty arguments are allowed.
    /// </summary>
    private bool IsSettingsEmpty() {
        string taskName = Properties.Settings.Default.Task_Name;
        string taskFile = Properties.Settings.Default.Task_File;

        return string.IsNullOrEmpty(taskName) || string.IsNullOrEmpty(taskFile);
    }

    /// <summary>
    /// UseShellExecute with the runas verb asks Windows to start the file elevated, which can bring
    /// up a consent prompt.
    /// </summary>
    public static void RunAsAdministrator(string aFileName, string anArguments) {
        // Создаём команду
        ProcessStartInfo processStartInfo = new ProcessStartInfo();
        processStartInfo.FileName = aFileName;
        processStartInfo.Arguments = anArguments;
        processStartInfo.UseShellExecute = true;
        processStartInfo.Verb = "runas"; // Позволяет запуск от имени администратора

        // Запускаем процесс
        Process.Start(processStartInfo);
    }

    /// <summary>
    /// Application.Exit closes the open forms, so Form_Main_FormClosed switches off both modes.
    /// </summary>
    private void toolStripMenuItem_Файл_Выход_Click(object sender, EventArgs e) {
        Application.Exit();
    }

    /// <summary>
    /// Stops the timer so no interval restart fires while the modal dialog is open; afterwards
    /// setup reloads the fields and the Toggle calls start the timer with the new interval or leave
    /// it stopped. No immediate restart is made here, and the watchdog starts or stops only if
    /// KeepTaskAlive changed.
    /// </summary>
    private void ToolStripMenuItem_Настройка_Параметры_Click(object sender, EventArgs e) {
        timer_RestartTaskWithInterval.Stop();

        Form_Settings settings = new Form_Settings();
        settings.ShowDialog();

        setup();

        // Активировать режим поддержания жизни задачи
        ToggleKeepTaskAlive(KeepTaskAlive);

        // Активировать режим перезапуска задачи по таймеру
        ToggleTaskRestartWithInterval(TaskRestartWithInterval);

        label_Info.Text = $"Запуск {Properties.Settings.Default.Task_Name}" +
                          $"{(Properties.Settings.Default.RunTaskAsAdministrator ? " от имени администратора." : ".")}" +
                          $"{(Properties.Settings.Default.KeepTaskAlive ? "\nПоддержание выполнения задачи включено." : "")}" +
                          $"{(Properties.Settings.Default.TaskRestartWithInterval ? "\nПерезапуск с интервалом " + GlobalVariables.DisplayedInterval : "")}";
    }

    /// <summary>
    /// Opens a non-modal Form_Info; content must be set before Show because Form_Info copies it
    /// into its text box on Load.
    /// </summary>
    private void toolStripMenuItem_Справка_ИнструкцияПользователя_Click(object sender, EventArgs e) {
        Form_Info form_Info = new Form_Info();
        form_Info.Text = "Инструкция пользователя";

        form_Info.content =
            @"            
Пендаль

Компонент NorveFen для запуска, поддержания выполнения и перезапуска выбранной задачи с заданным интервалом.

Инструкция пользователя

--------------------
Назначение:
Запуск выбранной задачи и контроль за её выполнением.

--------------------
Функции:
- Запуск выбранной задачи (От имени администратора или обычным образом).
- Поддержание выполнения выбранной задачи (Отслеживание зависания или краша с перезапуском в обоих случаях).
- Перезапуск выбранной задачи с заданным интервалом.

--------------------
Установка:

Для работы требуется:
- ПК под управлением Windows, на котором планируется использование данного ПО
- Архив PendalXXX_Redist.zip (Где XXX – номер версии).

Процедура установки:
Папку Pendal из архива перенесите в любую нужную Вам папку.
Запустите Pendal.exe, желательно ОТ ИМЕНИ АДМИНИСТРАТОРА.
Если при первом запуске попросит установить компоненты .NET - согласитесь.

--------------------
Настройка:
- При первом запуске автоматически откроется окно ""Параметры"".
- Для изменения настроек в меню программы нажмите ""Настройка\Параметры"". Откроется окно ""Параметры""
ВНИМАНИЕ!
Справа от полей ввода указаны текущие значения параметров.
В процессе ввода они меняться не будут!

- В поле ""Название задачи"" введите название задачи, которую хотите перезапускать по таймеру.
Найти название задачи можно в ""Диспетчере задач"" во вкладке ""Подробности"", столбец ""Имя"". Обычно вводить без .exe
- В поле ""Аргументы задачи (если есть)"" при необходимости введите аргументы командной строки,
имя открываемого приложением файла, ссылку и т.п. Если аргументов нет - оставьте поле пустым.
Если в предыдущей конфигурации есть аргументы, не соответствующие Вашей задаче,
введите нужные или введите CLEAR-TASK-ARGS для их удаления.
- В поле ""Путь к файлу задачи"" нажмите кнопку ""Выбрать"" и выберите нужный Вам файл.
Путь к нему можно найти (при запущенной задаче)
в ""Диспетчере задач"" во вкладке ""Подробности"", столбец ""Путь к образу"".
- Если задачу требуется запускать от имени администратора - 
поставьте галочку ""Запуск задачи о имени администратора"".
- Если требуется поддержание выполнения задачи
(отслеживание зависания или краша с последующим автоматическим перезапуском) -
поставьте галочку ""Поддержание выполнения задачи"".
- Если задачу требуется перезапускать с указанным интервалом -
поставьте галочку ""Перезапуск с интервалом"". Установите желаемый ""Интервал перезапуска задачи"".         
ВНИМАНИЕ!
Минимальный интервал - 10 с.
Интервал по умолчанию - 1 мин.
Максимальный интервал - 23 сут. 23 ч. 59 мин. 59 с.
- Внимательно проверьте все параметры.
Сравните их с текущими значениями справа.
Нажмите кнопку ""Сохранить и закрыть"".
- Для проверки нажмите ""Настройка\Параметры"" ещё раз.
Откроется окно ""Параметры"". Справа будут показаны Ваши новые параметры.
Нажмите кнопку ""Сохранить и закрыть"".
Если Вы ничего не вводили - Ваши параметры не изменятся.

--------------------
Работа:
- Запустите настроенную программу, желательно ОТ ИМЕНИ АДМИНИСТРАТОРА.
- Выбранная задача запустится
(В зависимости от настроек - от имени администратора или обычным образом).
- При включенном в настройках режиме ""Поддержание выполнения задачи""
с интервалом 10-30 с. будет проходить проверка состояния задачи.
При обнаружении зависания или краша задача будет перезапущена.
- При включенном в настройках режиме ""Перезапуск с интервалом"" задача будет перезапускаться с выбранным интервалом.

--------------------
Удаление:
- Если программа запускалась через планировщик заданий - удалите это задание.
- Удалите папку Pendal                      

© BelvaLor 2026.04.06";
        form_Info.Show();
    }

    /// <summary>
    /// Same pattern as the manual: title and content are set before Show.
    /// </summary>
    private void toolStripMenuItem_Справка_ОПрограмме_Click(object sender, EventArgs e) {
        Form_Info form_Info = new Form_Info();
        form_Info.Text = "О программе";

        form_Info.content =
            @"            
Пендаль

Компонент NorveFen для запуска, поддержания выполнения и перезапуска выбранной задачи с заданным интервалом.

Версия 2.0.1

© BelvaLor

Начало проекта 2026.03.31

Обновление проекта 2026.04.06

http://belvalor.example";
        form_Info.Show();
    }

    /// <summary>
    /// Requests that match the current state return at once, so repeated calls with true run only
    /// one loop.
    /// </summary>
    public void ToggleKeepTaskAlive(bool keepTaskAlive)
    {
        if (keepTaskAlive == _isTaskCheckingActive) return;

        _isTaskCheckingActive = keepTaskAlive;

        if (!keepTaskAlive)
        {
            // Cancelling ends the loop's pending Task.Delay with OperationCanceledException, which
            // breaks the loop.
            _taskCheckingCts?.Cancel();
        }
        else
        {
            _taskCheckingCts = new CancellationTokenSource();
            // The loop runs on the thread pool and is not awaited; it catches its own exceptions.
            Task.Run(() => CheckTaskAsync(_taskCheckingCts.Token));
        }
    }

    /// <summary>
    /// Each pass waits a random delay, reads the state of the processes with the saved task name
    /// and restarts the task unless at least one of them responds.
    /// </summary>
    private async Task CheckTaskAsync(CancellationToken cancellationToken)
    {
        var random = new Random();

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                // About 80% of passes (Next(100) below 80) wait 21–30 s and the rest wait 10–20 s,
                // since the upper bound of Next is exclusive.
                bool delayFor20to30 = random.Next(100) < 80;
                int delaySeconds = delayFor20to30 ? random.Next(21, 31) : random.Next(10, 21);

                await Task.Delay(delaySeconds * 1000, cancellationToken);

                var status = GetTaskStatus(Properties.Settings.Default.Task_Name);

                // NotRunning and RunningButHung both lead to a restart.
                if (status != TaskStatus.RunningAndResponding)
                {
                    // TaskRestartOperationAsync would also return early; skipping here avoids the
                    // 3 s pause below, and the next random delay follows.
                    if (IsRestartInProgress)
                    {
                        // Перезапуск уже выполняется - пропускаем проверку
                        continue;
                    }
                    await TaskRestartOperationAsync();
                    // Extra 3 s pause after a restart, on top of the restart's own 3 s wait,
                    // before the next random delay.
                    await Task.Delay(3000, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation during either delay ends the loop here; any other exception is
                // swallowed and the loop continues.
                break;
            }
            catch (Exception)
            {
                // Ошибка в задаче проверки
            }
        }
    }

    /// <summary>
    /// Returns RunningAndResponding if any process with the name responds, RunningButHung if every
    /// one found fails the check or throws, and NotRunning if none exist; one hung plus one
    /// responding instance counts as responding.
    /// </summary>
    private TaskStatus GetTaskStatus(string processName) {
        var processes = Process.GetProcessesByName(processName);
        if (processes.Length == 0) return TaskStatus.NotRunning;

        bool respondingFound = false;
        bool hungFound = false;

        foreach (var p in processes) {
            try {
                // Process.Responding is true for a process with no main window, so only windowed
                // processes can be reported hung.
                if (p.Responding)
                    respondingFound = true;
                else
                    hungFound = true;
            }
            catch {
                hungFound = true;
            }
            finally {
                // Each Process object is disposed whether or not the check threw.
                p.Dispose();
            }
        }

        if (respondingFound) return TaskStatus.RunningAndResponding;
        if (hungFound) return TaskStatus.RunningButHung;
        return TaskStatus.NotRunning;
    }

    /// <summary>
    /// Has no same-state check: calling it with true recomputes Interval from settings and starts
    /// the timer again.
    /// </summary>
    public void ToggleTaskRestartWithInterval(bool taskRestartWithInterval)
    {
        _isTaskRestartWithIntervalActive = taskRestartWithInterval;

        if (!taskRestartWithInterval)
        {
            timer_RestartTaskWithInterval.Stop();
            return;
        }

        Interval = CalculateIntervalInMilliseconds();
        timer_RestartTaskWithInterval.Interval = Interval;
        timer_RestartTaskWithInterval.Start();
    }

    /// <summary>
    /// Runs on the UI thread; the timer keeps ticking while a restart is awaited, and
    /// TaskRestartOperationAsync drops ticks that overlap a running restart or come within 5 s of
    /// the last attempt.
    /// </summary>
    private async void timer_RestartTaskWithInterval_Tick(object sender, EventArgs e)
    {
        try
        {
            await TaskRestartOperationAsync();
        }
        catch (Exception)
        {
            // Ошибка до записи в лог отсутствует
        }
    }

    public bool IsRestartInProgress => _isRestartInProgress;
    private readonly object _restartLock = new object();
    private DateTime _lastRestartAttempt = DateTime.MinValue;

    /// <summary>
    /// The single path for every restart, whether from load, timer or watchdog. The lock makes the
    /// check and set of the flag and last-attempt time atomic across the UI thread and the watchdog
    /// thread. _lastRestartAttempt starts at DateTime.MinValue, so the first call passes; a call 3
    /// s after an attempt returns without doing anything.
    /// </summary>
    public async Task TaskRestartOperationAsync()
    {
        lock (_restartLock)
        {
            if (_isRestartInProgress)
            {
                return;
            }

            var timeSinceLast = DateTime.Now - _lastRestartAttempt;
            if (timeSinceLast.TotalSeconds < 5)
            {
                return;
            }

            _isRestartInProgress = true;
            _lastRestartAttempt = DateTime.Now;
        }

        // The flag is cleared in finally, so an exception while stopping the task still allows
        // later restarts; the 5 s gap counts from when the attempt began.
        try
        {
            string taskName = Properties.Settings.Default.Task_Name;
            string taskArgs = Properties.Settings.Default.Task_Args;
            string taskFile = Properties.Settings.Default.Task_File;


            // The old instance and its descendants are stopped first, then the method waits 3 s
            // before launching.
            await KillProcessTreeAsync(taskName);

            await Task.Delay(3000);

            // An empty path or a missing file ends the restart after the kill step, with nothing
            // launched.
            if (!string.IsNullOrEmpty(taskFile) && System.IO.File.Exists(taskFile))
            {
                var startInfo = new ProcessStartInfo
                {
                    FileName = taskFile,
                    Arguments = taskArgs,
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Normal
                };

                // This flag comes from the field loaded by setup, while name, arguments and file
                // are read straight from settings.
                if (RunTaskAsAdministrator)
                    startInfo.Verb = "runas";

                try
                {
                    // Disposing releases only the Process object, not the launched program; with
                    // shell execute Start can return null, hence the null check.
                    Process.Start(startInfo)?.Dispose();
                }
                catch (Exception)
                {
                    // Ошибки при запуске могут быть из-за:
                    // - отсутствия прав администратора (если нужно)
                    // - неверного пути к файлу
                    // - блокировки антивирусом
                }
            }
            
        }
        finally
        {
            lock (_restartLock)
            {
                _isRestartInProgress = false;
            }
        }
    }
    
    /// <summary>
    /// Collects the PIDs of each process with the name plus all its descendants. Each PID in the
    /// set gets a close-window request, a 1 s wait, then a kill and up to 2 s more. taskkill /F /IM
    /// with the name plus .exe runs last, which also covers instances started after the list was
    /// built.
    /// </summary>
    private async Task KillProcessTreeAsync(string processName)
    {
        var processes = Process.GetProcessesByName(processName);
        // With no matching process nothing is stopped, and the taskkill pass is skipped as well.
        if (processes.Length == 0) return;

        var allPidsToKill = new HashSet<int>();

        foreach (var process in processes)
        {
            allPidsToKill.Add(process.Id);
            
            FindChildProcesses(process.Id, allPidsToKill);
            process.Dispose();
        }

        foreach (var pid in allPidsToKill)
        {
            try
            {
                // GetProcessById throws for a PID that has already exited, and Kill can fail; the
                // catch skips such PIDs.
                using var process = Process.GetProcessById(pid);
                
                // Processes without a main window do not close on this request and are killed
                // after the 1 s wait.
                process.CloseMainWindow();
                
                // The blocking waits run on the thread pool so the UI thread stays free when this
                // is called from the load or timer path.
                if (!await Task.Run(() => process.WaitForExit(1000)))
                {
                    process.Kill();
                    
                    await Task.Run(() => process.WaitForExit(2000));
                }
                
            }
            catch
            {
                // Процесс уже мог завершиться
            }
        }

        try
        {
            // Runs hidden; the wait for it is capped at 3 s, and any failure to start it is
            // ignored.
            using var taskkill = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "taskkill.exe",
                    Arguments = $"/F /IM \"{processName}.exe\"",
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true
                }
            };

            taskkill.Start();
            await Task.Run(() => taskkill.WaitForExit(3000));
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Queries WMI Win32_Process for children of parentPid and recurses into each PID newly added
    /// to the set; the Add check stops repeats. For parent 100 with child 200 and grandchild 300
    /// the set ends as {100, 200, 300}. A failed query leaves that branch out.
    /// </summary>
    private void FindChildProcesses(int parentPid, HashSet<int> allPids)
    {
        try
        {
            using var searcher = new System.Management.ManagementObjectSearcher(
                $"SELECT ProcessId FROM Win32_Process WHERE ParentProcessId = {parentPid}");

            foreach (var obj in searcher.Get())
            {
                var childPid = Convert.ToInt32(obj["ProcessId"]);
                if (allPids.Add(childPid)) // Если новый PID добавлен
                {
                    // Рекурсивно ищем дочерние процессы дочерних процессов
                    FindChildProcesses(childPid, allPids);
                }
            }
        }
        catch (Exception)
        {
            // Ошибка до записи в лог отсутствует
        }
    }

    /// <summary>
    /// Stops the timer, cancels the watchdog and disposes the timer; a restart already under way
    /// runs on without being awaited.
    /// </summary>
    private async void Form_Main_FormClosed(object sender, FormClosedEventArgs e) {
        ToggleTaskRestartWithInterval(false);
        ToggleKeepTaskAlive(false);
        timer_RestartTaskWithInterval.Dispose();
    }

    /// <summary>
    /// Nested here, this enum is what TaskStatus names inside Form_Main, ahead of
    /// System.Threading.Tasks.TaskStatus.
    /// </summary>
    private enum TaskStatus
    {
        NotRunning,
        RunningButHung,
        RunningAndResponding
    }
    
}
