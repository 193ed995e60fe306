/*
 * Window whose code-behind does nothing beyond loading the content defined in its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using PPMObjects;

namespace ZentaNia
{
    public partial class Sandbox : Window
    {
        public Sandbox()
        {
            this.InitializeComponent();
        }
    }
}
