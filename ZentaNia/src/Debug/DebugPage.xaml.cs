/*
 * Code-behind for a debugging page whose two click handlers throw on purpose. One throws an
 * InvalidOperationException wrapping a NullReferenceException, the other an
 * OperationFailedException, so unhandled errors can be raised on demand from the UI.
 */
using System.Windows.Controls;
using System.Windows;
using ZentaNia.Elements;

namespace ZentaNia.Debug
{
    /// <summary>
    /// Interaction logic for DebugPage.xaml
    /// </summary>
    public partial class DebugPage : Page
    {
        #region Конструкторы

        public DebugPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Обработчики событий модели

        private void Error_Click(object sender, RoutedEventArgs e)
        {
            throw new System.InvalidOperationException("testovaya ошибка", new System.NullReferenceException());
        }

        private void ErrorSimple_Click(object sender, RoutedEventArgs e)
        {               
            throw new OperationFailedException("просто случилась ошибка");
        }

        #endregion
    }
}
