using System;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
   /// <summary>
   /// Interaction logic for PPMException.xaml
   /// </summary>
   public partial class PPExceptionWindow : Window
   {
      /// <summary>
      /// Dependency properties, so Message and Details can be set by the caller and bound to like
      /// any other window property.
      /// </summary>
      public static System.Windows.DependencyProperty MessageProperty =
         System.Windows.DependencyProperty.Register("Message", typeof(FailMessage), typeof(PPExceptionWindow));
      public FailMessage Message
      {
         get { return (FailMessage)GetValue(MessageProperty); }
         set { base.SetValue(MessageProperty, value); }
      }

      public static readonly DependencyProperty DetailsProperty =
         System.Windows.DependencyProperty.Register("Details", typeof(string), typeof(PPExceptionWindow));
      public string Details
      {
         get { return (string)GetValue(DetailsProperty); }
         set { base.SetValue(DetailsProperty, value); }
      }

      public PPExceptionWindow()
      {
         InitializeComponent();
      }

      void Window_SourceInitialized(object sender, System.EventArgs e)
      {
         Win32Extensions.HideMinimizeAndMaximizeButtons(this);
         Win32Extensions.RemoveSysIcon(this);
      }

      private void OK_Click(object sender, RoutedEventArgs e)
      {
         Close();
      }

      internal static void Display(string Title, FailMessage msg, System.Windows.Window MainWindow)
      {
         // Passing null details leaves Details unset (null).
         Display(Title, msg, null, MainWindow);
      }

      /// <summary>
      /// Shows a modal error window for a FailMessage with optional detail text, owned by the given
      /// main window only when that window is visible. Display checks its inputs, builds the window
      /// and blocks in ShowDialog until OK closes it; if showing the window throws, a plain message
      /// box reports that exception together with the message text.
      /// </summary>
      internal static void Display(string Title, FailMessage msg, string errDetails, System.Windows.Window MainWindow)
      {
         // Title, the message and its What text must all be non-empty before any window is
         // created.
         Contract.IsNotEmpty(Title);
         Contract.IsNotNull(msg);
         Contract.IsNotEmpty(msg.What);
         if (MainWindow != null && !MainWindow.IsVisible)
            MainWindow = null;	// if itself isn't visible, don't assign it as Owner
         try
         {
            // ShowDialog below blocks the caller until the user closes this window.
            PPExceptionWindow err = new PPExceptionWindow
            {
               Title = Title,
               Message = msg,
               Details = errDetails,
               Owner = MainWindow
            };
            err.ShowDialog();
         }
         catch (Exception exxception)
         {
            // Fallback when the dialog cannot be created or shown; appending msg.What keeps the
            // original failure visible.
            System.Windows.MessageBox.Show(exxception.Message + "\n" + msg.What);
         }
      }
   }
}
