/*
 * Builds one RoutedUICommand for each value of the Names enum when the class is first used, keeps
 * them in a dictionary keyed by that value, and then attaches keyboard gestures to some of them.
 * Callers reach a command through Get with an enum value or through the static property of the
 * same name. Both read the same dictionary, so every access returns the same instance. Filling the
 * dictionary by enumerating Names gives a new enum value its command automatically, but its
 * property and any hot key must be added by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace ZentaNia.Elements
{
    public static class Commands
    {
        // Именя комманд
        public enum Names
        {
            /// <summary>
            /// Each value name is also the command's Name and the key passed to App.RString for its
            /// text, so renaming a value changes both.
            /// </summary>
            Debug,
            Activate,
            NewWorker,
            NewProject,
            NewWork,
            NewMilestone,
            AssignWork,
            AssignWorker,
            DeleteWork,
            DeleteMilestone,
            RemoveWorkerFromWork,
            EditPassport,
            Refresh,
            Report,
            Import,
            Print,
            Undo,
            Redo,
            Problem,
            Time,
            Change,
            Options,
            StorageManage,
            Close,
            About,
            OpenLink,
            NavigateBack,
            NavigateForward,
            GoToDay,
            GoToDaysRange,
            GoToDaysRanges,
            LoadDemo,
            ShowOnDiagram,
            ApplySkill,
            WorkerUnion,
            WorkerSeparateToProjects,
            WorkerSeparateInProject,
            SeparateWorkerInProject,
        };

        // Хранилище комманд
        static Dictionary<Names, RoutedUICommand> _commands = new Dictionary<Names, RoutedUICommand>();

        static Commands()
        {
            // Fills the dictionary before anything else. Dictionary.Add would throw on a repeated
            // key, but Enum.GetValues yields each of the distinct values declared here once, so
            // each value gets exactly one command.
            Enum.GetValues(typeof(Names)).Cast<Names>().ToList().ForEach(x => { _commands.Add(x, CreateCommand(x)); });
            // Must follow the fill step, because AddHotKeys looks commands up through Get, which
            // throws KeyNotFoundException on a missing key.
            AddHotKeys();
        }

        /// <summary>
        /// Gestures go into each command's InputGestures collection, so they stay with the shared
        /// instance for the life of the process.
        /// </summary>
        private static void AddHotKeys()
        {
            Get(Commands.Names.NewWorker).AddHotKey(Key.E, ModifierKeys.Alt);
            Get(Commands.Names.NewProject).AddHotKey(Key.P, ModifierKeys.Alt);
            Get(Commands.Names.Refresh).AddHotKey(Key.F5);
            Get(Commands.Names.Import).AddHotKey(Key.I, ModifierKeys.Control);
            // Undo gets three gestures by chaining, which works because each AddHotKey returns the
            // command it was given.
            Get(Commands.Names.Undo).AddHotKey(Key.Left, ModifierKeys.Alt)
                .AddHotKey(Key.Z, ModifierKeys.Control)
                .AddHotKey(Key.Back, ModifierKeys.Alt);
            // Redo mirrors Undo: Alt+Right takes the place of Alt+Left, while Ctrl+Z and
            // Alt+Backspace each gain Shift.
            Get(Commands.Names.Redo).AddHotKey(Key.Right, ModifierKeys.Alt)
                .AddHotKey(Key.Z, ModifierKeys.Control | ModifierKeys.Shift)
                .AddHotKey(Key.Back, ModifierKeys.Alt | ModifierKeys.Shift);
            Get(Commands.Names.Change).AddHotKey(Key.F4);
            Get(Commands.Names.Options).AddHotKey(Key.F10);
            Get(Commands.Names.Print).AddHotKey(Key.P, ModifierKeys.Control);
            Get(Commands.Names.Debug).AddHotKey(Key.D, ModifierKeys.Control | ModifierKeys.Shift);
        }

        // Создает команду по ее типу
        static RoutedUICommand CreateCommand(Names cmdName)
        {
            // For example, Names.NewWorker gives the name "NewWorker", which is also the key used
            // for the display text.
            string cmdstr = cmdName.ToString();
            // Every command has Commands as its owner type, and its text is read once, here, while
            // the static constructor runs.
            return new RoutedUICommand(App.RString(cmdstr), cmdstr, typeof(Commands));
        }

        // Получение команды по имени
        public static RoutedUICommand Get(Names n)
        {
            // Throws KeyNotFoundException only for a value cast from an integer outside Names,
            // since the static constructor adds every declared value.
            return _commands[n];
        }

        // Получение всех команд
        internal static IEnumerable<RoutedUICommand> GetAllCommands()
        {
            // Lazily yields the commands in the order Names declares them, looking each one up
            // again on every enumeration.
            return Enum.GetValues(typeof(Names)).Cast<Names>().Select(x => Get(x));
        }

        // Свойства комманд
        public static RoutedUICommand Debug { get { return Get(Names.Debug); } }
        /// <summary>
        /// Each property only wraps Get, so a property and Get with the matching name return the
        /// same reference.
        /// </summary>
        public static RoutedUICommand Activate { get { return Get(Names.Activate); } }
        public static RoutedUICommand NewWorker { get { return Get(Names.NewWorker); } }
        public static RoutedUICommand NewProject { get { return Get(Names.NewProject); } }
        public static RoutedUICommand NewWork { get { return Get(Names.NewWork); } }
        public static RoutedUICommand NewMilestone { get { return Get(Names.NewMilestone); } }
        public static RoutedUICommand AssignWork { get { return Get(Names.AssignWork); } }
        public static RoutedUICommand AssignWorker { get { return Get(Names.AssignWorker); } }
        public static RoutedUICommand DeleteWork { get { return Get(Names.DeleteWork); } }
        public static RoutedUICommand DeleteMilestone { get { return Get(Names.DeleteMilestone); } }
        public static RoutedUICommand RemoveWorkerFromWork { get { return Get(Names.RemoveWorkerFromWork); } }
        public static RoutedUICommand EditPassport { get { return Get(Names.EditPassport); } }
        public static RoutedUICommand Refresh { get { return Get(Names.Refresh); } }
        public static RoutedUICommand Report { get { return Get(Names.Report); } }
        public static RoutedUICommand Import { get { return Get(Names.Import); } }
        public static RoutedUICommand Print { get { return Get(Names.Print); } }
        public static RoutedUICommand Undo { get { return Get(Names.Undo); } }
        public static RoutedUICommand Redo { get { return Get(Names.Redo); } }
        public static RoutedUICommand Problem { get { return Get(Names.Problem); } }
        public static RoutedUICommand Time { get { return Get(Names.Time); } }
        public static RoutedUICommand Change { get { return Get(Names.Change); } }
        public static RoutedUICommand Options { get { return Get(Names.Options); } }
        public static RoutedUICommand StorageManage { get { return Get(Names.StorageManage); } }
        public static RoutedUICommand Close { get { return Get(Names.Close); } }
        public static RoutedUICommand About { get { return Get(Names.About); } }
        public static RoutedUICommand OpenLink { get { return Get(Names.OpenLink); } }
        public static RoutedUICommand NavigateBack { get { return Get(Names.NavigateBack); } }
        public static RoutedUICommand NavigateForward { get { return Get(Names.NavigateForward); } }
        public static RoutedUICommand GoToDay { get { return Get(Names.GoToDay); } }
        public static RoutedUICommand GoToDaysRange { get { return Get(Names.GoToDaysRange); } }
        public static RoutedUICommand GoToDaysRanges { get { return Get(Names.GoToDaysRanges); } }
        public static RoutedUICommand LoadDemo { get { return Get(Names.LoadDemo); } }
        public static RoutedUICommand ShowOnDiagram { get { return Get(Names.ShowOnDiagram); } }
        public static RoutedUICommand ApplySkill { get { return Get(Names.ApplySkill); } }
        public static RoutedUICommand WorkerUnion { get { return Get(Names.WorkerUnion); } }
        public static RoutedUICommand WorkerSeparateToProjects { get { return Get(Names.WorkerSeparateToProjects); } }
        public static RoutedUICommand WorkerSeparateInProject { get { return Get(Names.WorkerSeparateInProject); } }
        public static RoutedUICommand SeparateWorkerInProject { get { return Get(Names.SeparateWorkerInProject); } }
    }

    static class RoutedUICommandExtensions
    {
        /// <summary>
        /// Adds a gesture with no modifiers, as used for F4, F5 and F10, and returns cmd so that
        /// calls can be chained.
        /// </summary>
        public static RoutedUICommand AddHotKey(this RoutedUICommand cmd, Key key)
        {
            cmd.InputGestures.Add(new KeyGesture(key));
            return cmd;
        }

        /// <summary>
        /// Modifiers can be combined with |, as in Control | Shift for the second Redo gesture.
        /// </summary>
        public static RoutedUICommand AddHotKey(this RoutedUICommand cmd, Key key, ModifierKeys modifiers)
        {
            cmd.InputGestures.Add(new KeyGesture(key, modifiers));
            return cmd;
        }
    }
}
