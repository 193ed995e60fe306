/*
 * Holds a button's title and image for binding; setting Title always raises a change notice, while
 * Image never does.
 */
using ZentaNia.Core;
using System.Windows.Media;

namespace ZentaNia.Elements
{
    public class MyButtonInfo : NotifyPropertyChanged
    {
        private string _Title;
        public string Title { get { return _Title; } set { _Title = value; Modified("Title"); } }
        public ImageSource Image { get; set; }
    }
}
