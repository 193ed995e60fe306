/*
 * Builds the splash screen and shows the running assembly's version, as its ToString text, in
 * versionNumberText.
 */
using System.Reflection;
using System.Windows;

namespace ZentaNia.Elements
{
    public partial class SplashScreen
    {
        public SplashScreen()
        {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            versionNumberText.Text = assembly.GetName().Version.ToString();
        }
    }
}
