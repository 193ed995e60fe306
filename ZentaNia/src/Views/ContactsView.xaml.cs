/*
 * Code-behind for a contacts view that exposes an edit-mode flag and a string-to-string contacts
 * map as dependency properties, and lets a Ctrl+click on an underlined value text box act as a
 * link. The key and mouse-move handlers share one cursor routine, so pressing or releasing Ctrl
 * updates the pointer without the mouse moving. The click handler then fires the button held in
 * the box's Tag through UI automation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using ZentaNia.Core.Presentation;

namespace ZentaNia.Views
{
    public partial class ContactsView
    {
        public ContactsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to false, so the view starts out of edit mode.
        /// </summary>
        public static DependencyProperty InEditModeProperty = DependencyProperty.Register("InEditMode", typeof(bool), typeof(ContactsView), new PropertyMetadata(false));
        public bool InEditMode
        {
            get { return (bool)GetValue(InEditModeProperty); }
            set { SetValue(InEditModeProperty, value); }
        }


        public static DependencyProperty ContactsProperty = DependencyProperty.Register("Contacts", typeof(IDictionary<string, string>), typeof(ContactsView));
        public IDictionary<string, string> Contacts
        {
            get { return (IDictionary<string, string>)GetValue(ContactsProperty); }
            set { SetValue(ContactsProperty, value); }
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            InEditMode = true;

            // Focuses the first text box the tree yields so typing can begin at once; if none is
            // found, edit mode is still switched on.
            var box = this.GetTree().OfType<TextBox>().FirstOrDefault();
            if (box != null)
            {
                box.Focus();
            }
        }

        private bool IsCtrlPressed
        {
            get { return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl); }
        }

        private void valueEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes null event args because the cursor routine reads only the sender and the
            // keyboard state.
            valueEdit_MouseMove(sender, null);
        }

        private void valueEdit_KeyUp(object sender, KeyEventArgs e)
        {
            valueEdit_MouseMove(sender, null);
        }

        private void valueEdit_MouseMove(object sender, MouseEventArgs e)
        {
            var box = sender as TextBox;

            // With Ctrl held but the box not underlined, the cursor is left as it was; releasing
            // Ctrl clears it back to the default.
            if (IsCtrlPressed)
            {
                if (box.TextDecorations.Contains(TextDecorations.Underline.Single()))
                {
                    box.Cursor = Cursors.Hand;
                    return;
                }
            }
            else
            {
                box.Cursor = null;
            }
        }

        private void valueEdit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (IsCtrlPressed && e.ClickCount == 1)
            {
                var box = sender as TextBox;
                var contact = box.DataContext as ContactBinding;
                // Only link-type contacts with non-empty text are followed; a plain Ctrl+click on
                // anything else does nothing here.
                if (!contact.ContactType.AsLink || string.IsNullOrEmpty(box.Text))
                {
                    return;
                }

                // Copies the shown text into the contact before its Uri is read for the command
                // parameter.
                contact.Value = box.Text;
                (box.Tag as Button).CommandParameter = contact.Uri;
                DoClick(box.Tag as Button);
            }
        }

        static void DoClick(Button button)
        {
            // Invoking through the automation peer clicks the button as a user press would, so its
            // command runs with the parameter just set.
            var peer = new ButtonAutomationPeer(button);
            var invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            invokeProv.Invoke();
        }
    }
}
