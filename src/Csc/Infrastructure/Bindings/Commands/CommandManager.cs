/*
 * Keeps commands grouped by the control that shows them and calls RaiseCanExecuteChanged on them
 * again when that control becomes visible or gets the focus. Register hooks the owner's
 * VisibleChanged, Enter and Disposed events once, when its first command arrives. Detach drops
 * those handlers and the entry when the last command is unregistered or the owner is disposed.
 * Commands registered without an owner sit in a separate list that only InvalidateRequerySuggested
 * reaches, and every requery goes through Requery, which skips commands whose
 * CanRaiseCanExecuteChanged is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// Asks commands again whether they can execute when the control showing them comes to the
    /// user: when it becomes visible or gets the focus (their state may depend on things that
    /// raise no event, such as permissions). <see cref="InvalidateRequerySuggested"/> asks all.
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// An owner is a key here exactly while its three handlers are attached. A command
        /// registered twice for one owner sits twice in its list, is asked twice, and needs two
        /// Unregister calls.
        /// </summary>
        private readonly Dictionary<Control, List<IRaiseCanExecuteChanged>> _commands = new Dictionary<Control, List<IRaiseCanExecuteChanged>>();
        private readonly List<IRaiseCanExecuteChanged> _ownerless = new List<IRaiseCanExecuteChanged>();

        public static CommandManager Instance { get; } = new CommandManager();

        public void Register(IRaiseCanExecuteChanged command, Control owner)
        {
            if (command == null)
            {
                return;
            }

            if (owner == null)
            {
                _ownerless.Add(command);
                return;
            }

            // Handlers are attached only when the owner's list is created, so a control with many
            // commands still gets one handler per event.
            if (!_commands.TryGetValue(owner, out var list))
            {
                list = new List<IRaiseCanExecuteChanged>();
                _commands.Add(owner, list);
                owner.VisibleChanged += Owner_Requery;
                owner.Enter += Owner_Requery;
                owner.Disposed += Owner_Disposed;
            }

            list.Add(command);
        }

        public void Unregister(IRaiseCanExecuteChanged command, Control owner)
        {
            if (owner == null)
            {
                _ownerless.Remove(command);
                return;
            }

            if (_commands.TryGetValue(owner, out var list))
            {
                list.Remove(command);
                // Once the last command is gone, the owner is unhooked and dropped, so the
                // dictionary keeps no reference to a control that shows no commands.
                if (list.Count == 0)
                {
                    Detach(owner);
                }
            }
        }

        /// <summary>
        /// Asks every registered command again.
        /// </summary>
        public void InvalidateRequerySuggested()
        {
            // ToArray takes a snapshot first, because a RaiseCanExecuteChanged handler may
            // register or unregister commands and change these lists while they are being
            // enumerated.
            foreach (var command in _commands.Values.SelectMany(x => x).Concat(_ownerless).ToArray())
            {
                Requery(command);
            }
        }

        private static void Requery(IRaiseCanExecuteChanged command)
        {
            if (command.CanRaiseCanExecuteChanged)
            {
                command.RaiseCanExecuteChanged();
            }
        }

        private void Owner_Requery(object sender, EventArgs e)
        {
            var owner = (Control)sender;
            // VisibleChanged also fires when the control is hidden. Visible is false then, and
            // also while any parent is hidden, so nothing is asked until the control is actually
            // shown.
            if (!owner.Visible || !_commands.TryGetValue(owner, out var list))
            {
                return;
            }

            foreach (var command in list.ToArray())
            {
                Requery(command);
            }
        }

        private void Owner_Disposed(object sender, EventArgs e)
        {
            Detach((Control)sender);
        }

        private void Detach(Control owner)
        {
            owner.VisibleChanged -= Owner_Requery;
            owner.Enter -= Owner_Requery;
            owner.Disposed -= Owner_Disposed;
            _commands.Remove(owner);
        }
    }
}
