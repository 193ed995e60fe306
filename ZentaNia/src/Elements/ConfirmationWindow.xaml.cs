/*
 * A modal confirmation dialog whose message and action-button caption are dependency properties.
 * The static Confirm helper builds one, sets the title, text and caption, makes the application's
 * main window its owner and shows it modally. Only the action button's click sets DialogResult to
 * true, and Confirm turns any other outcome into false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Elements
{
    /// <summary>
    /// Interaction logic for ConfirmationWindow.xaml
    /// </summary>
    public partial class ConfirmationWindow : Window
    {
        /// <summary>
        /// The default "ConfirmationText" is what the dialog shows if the message is never set.
        /// </summary>
        public static DependencyProperty ConfirmationTextProperty = DependencyProperty.Register("ConfirmationText",
                typeof(string), typeof(ConfirmationWindow), new PropertyMetadata("ConfirmationText"));
        public string ConfirmationText
        {
            get { return (string)GetValue(ConfirmationTextProperty); }
            set { SetValue(ConfirmationTextProperty, value); }
        }

        /// <summary>
        /// The default "DoIt" is the action caption when none is given.
        /// </summary>
        public static DependencyProperty ActionNameProperty = DependencyProperty.Register("ActionName",
               typeof(string), typeof(ConfirmationWindow), new PropertyMetadata("DoIt"));
        public string ActionName
        {
            get { return (string)GetValue(ActionNameProperty); }
            set { SetValue(ActionNameProperty, value); }
        }

        public ConfirmationWindow()
        {
            InitializeComponent();
        }

        private void DoAction_Click(object sender, RoutedEventArgs e)
        {
            // Confirm reads this true value as the user's consent.
            this.DialogResult = true;
            Close();
        }

        public static bool Confirm(string WindowTitle, string Message, string Action)
        {
            var NewCnfirmationWnd = new ConfirmationWindow();
            NewCnfirmationWnd.Title = WindowTitle;
            NewCnfirmationWnd.ConfirmationText = Message;
            NewCnfirmationWnd.ActionName = Action;
            // With an owner, the modal dialog stays in front of the main window.
            NewCnfirmationWnd.Owner = Application.Current.MainWindow;

            var Result = NewCnfirmationWnd.ShowDialog();

            // A null result counts as declined, so the caller always gets a plain bool.
            return Result.HasValue ? Result.Value : false;
        }
    }
}
