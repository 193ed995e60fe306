/*
 * Welcome screen: each time it becomes visible while the license client reports no activation, it
 * hosts a locked-down WinForms browser loading the welcome page; its buttons run the load-demo and
 * import commands or open the getting-started video.
 */
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using Lic.Core.Client;
using ZentaNia.Elements;

namespace ZentaNia
{

  public partial class WelcomeControl : UserControl
  {
    private const string RequiredTitle = "PPWELCOMEPAGE";
    public WelcomeControl()
    {
      InitializeComponent();

      IsVisibleChanged += WelcomeControl_IsVisibleChanged;
    }

    private void WelcomeControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      if (IsVisible && !LicClient.IsActivated())
      {
        OpenWelcomePageFromServer();
      }
    }

    private void OpenWelcomePageFromServer()
    {
      // A new browser replaces the host's child on every such visibility change; with
      // AllowNavigation off it stays on the first page it loads.
      var wb = new System.Windows.Forms.WebBrowser
      {
        ScrollBarsEnabled = false,
        IsWebBrowserContextMenuEnabled = false,
        WebBrowserShortcutsEnabled = false,
        AllowNavigation = false,
        AllowWebBrowserDrop = false,
        ScriptErrorsSuppressed = true,
      };

      browserHost.Child = wb;
      wb.Navigate(StringTable.WelcomePageServerURI);

    }

    void OnClickLoadDemo(object sender, RoutedEventArgs args)
    {
      Commands.Get(Commands.Names.LoadDemo).Execute(null, this);
    }

    void OnClickViewVideo(object sender, RoutedEventArgs e)
    {
      Process.Start(StringTable.GettingStartedVideoURL);
    }

    void OnClickImport(object sender, RoutedEventArgs e)
    {
      Commands.Get(Commands.Names.Import).Execute(null, this);
    }
  }
}
