/*
 * Routes WPF command bindings to methods on an owner object, found by reflection. Owner methods
 * are tagged with CommandHandlerAttribute: a tagged void method executes the command, and a tagged
 * bool method answers whether it can execute. When the owner has no handler, the request passes to
 * an optional second router, forming a chain. The can-execute check is chosen once per command and
 * cached, while execution looks up the handler again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Reflection;

using ZentaNia.Core;

namespace ZentaNia.Controllers
{
    /// <summary>
    /// AllowMultiple lets one method be tagged for several commands; a tag matches a command only
    /// by its Name and an OwnerType of Elements.Commands.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    internal class CommandHandlerAttribute : Attribute
    {
        Type _myType;
        string _name;

        public CommandHandlerAttribute(Elements.Commands.Names cmdn) :
            this(typeof(Elements.Commands), cmdn.ToString())
        {
        }

        private CommandHandlerAttribute(Type tType, string name)
        {
            _name = name;
            _myType = tType;
        }

        public bool IsMyCommand(object cmd)
        {
            var c = cmd as RoutedUICommand;
            if (c == null)
                return false;
            return (_name == c.Name) && _myType.Equals(c.OwnerType);
        }
    }

    class CommandsRouter
    {
        CommandsRouter _other;
        private object _me;
        public CommandsRouter(object owner) : this(owner, null) { }
        delegate bool CanExecuteCall(Object Param);
        /// <summary>
        /// Caches, per command, the can-execute check chosen by GetUpdater; it is keyed by the
        /// command alone, so the parameter of the first query does not affect which check is kept.
        /// </summary>
        private Dictionary<ICommand,CanExecuteCall> _updaters
			= new Dictionary<ICommand,CanExecuteCall>();
        
        public CommandsRouter(object owner, CommandsRouter other)
        {
            _me = owner;
            _other = other;
        }

        public CommandBinding CreateBinding(RoutedUICommand rc)
        {
            return new CommandBinding(rc, CommandExecuted, CanExecuteCommand);
        }

        void CommandExecuted(Object sender, ExecutedRoutedEventArgs e)
        {
            ExecuteCommand(e.Command, e.Parameter);
        }

        void CanExecuteCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanExecuteCommand(e.Command, e.Parameter);
        }

        private void ExecuteCommand(ICommand cmd, Object Parameter)
        {
            // GetMethods without binding flags sees public methods only, so handlers must be
            // public; the first tagged void method wins and is invoked with the command parameter
            // as its single argument.
            var method = _me.GetType().GetMethods().FirstOrDefault(
                m =>
                m.GetCustomAttributes(typeof(CommandHandlerAttribute), true).Cast<CommandHandlerAttribute>().Any(
                a => a.IsMyCommand(cmd)) && m.ReturnType.Equals(typeof(void))
                );
            if (method == null)
            {
                // With no handler here and no next router, the command is unsupported and an
                // exception is thrown.
                if (_other == null)
                    throw new NotSupportedException();
                _other.ExecuteCommand(cmd, Parameter);
            }
            else
            {
                method.Invoke(_me, new object[] { Parameter });
            }
        }
        static bool disabledCommand(Object p)
        {
            return false;
        }

        static bool enabledCommand(Object p)
        {
            return true;
        }

        private bool CheckByMethod(MethodInfo method, Object p)
        {
            return ((bool)(method.Invoke(_me, new object[] { p })));
        }

        private bool CheckByOther(ICommand c, Object p)
        {
            if (_other == null)
                return false;
            return _other.CanExecuteCommand(c, p);
        }

        private bool CanExecuteCommand(ICommand cmd, Object Parameter)
        {
            CanExecuteCall updater;
            if (!_updaters.TryGetValue(cmd, out updater))
            {
                updater = GetUpdater(cmd, Parameter);
                Verify.IsTrue(updater != null);
                _updaters.Add(cmd, updater);
            }
            // Each query still calls the cached delegate with the current parameter, so a tagged
            // bool method sees every parameter.
            return updater(Parameter);
        }

        private CanExecuteCall GetUpdater(ICommand cmd, Object Parameter)
        {
            MethodInfo method = _me.GetType().GetMethods().FirstOrDefault(
                    m =>
                    m.GetCustomAttributes(typeof(CommandHandlerAttribute), true).Cast<CommandHandlerAttribute>().
                    Any(a => a.IsMyCommand(cmd)) &&
                    m.ReturnType.Equals(typeof(bool))
                );
            // Resolution order: a tagged bool method decides; otherwise a tagged void handler
            // means always enabled; otherwise the next router decides; with no next router the
            // command is disabled.
            if (method == null)
            {
                var undef = _me.GetType().GetMethods().Any(
                        m => (
                            m.GetCustomAttributes(typeof(CommandHandlerAttribute), true).Cast<CommandHandlerAttribute>().
                            Any(a => a.IsMyCommand(cmd)) &&
                            m.ReturnType.Equals(typeof(void))
                            )
                           );
                if (!undef)
                {
                    if (_other == null)
                        return new CanExecuteCall(disabledCommand);
                    else
                        return new CanExecuteCall((p) => CheckByOther(cmd, p));
                }
                return new CanExecuteCall(enabledCommand);
            }
            else
                return new CanExecuteCall((p) => CheckByMethod(method, p));
        }
    }

}
