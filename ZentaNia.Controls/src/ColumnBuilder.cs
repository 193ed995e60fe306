/*
 * Defines the column and cell-content descriptions that TableBuilder turns into a flow-document
 * table. A ColumnBuilder is a TableColumn that carries a header Title and an ordered list of
 * content builders. Each content builder holds property paths that TableBuilder resolves against a
 * row item, and its Build turns the resolved value into a document element. The three builders
 * produce a text run, a clickable link run that executes a command with the builder's Tag, or a
 * left-floated image, and each returns null for a null value so that TableBuilder adds nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ZentaNia.Core;

namespace ZentaNia.Controls
{
    public class ColumnBuilder : TableColumn
    {
        #region Constructors

        public ColumnBuilder()
        {
        }

        #endregion

        #region Dependency properties

        /// <summary>
        /// TableBuilder shows Title in the header row, and adds that row only when at least one
        /// column has a non-empty Title.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(TableColumn));

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                this.SetValue(TitleProperty, value);
            }
        }

        #endregion

        #region Pubic Properties

        /// <summary>
        /// Builders in this list are built in order, so their order is the order in which their
        /// elements appear inside each cell of the column.
        /// </summary>
        public ObservableCollection<CellContentBulder> ContentBulder
        {
            get
            {
                return this._contentBulder;
            }
            set
            {
                this._contentBulder = value;
            }
        }

        private ObservableCollection<CellContentBulder> _contentBulder = new ObservableCollection<CellContentBulder>();

        #endregion
    }

    public abstract class CellContentBulder : Inline
    {
        #region Constructors

        public CellContentBulder()
        {
        }

        #endregion

        #region Pubic Properties

        /// <summary>
        /// A dot-separated property path read from the row item, or from each element of the
        /// CollectionPath collection when that is set.
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// When every builder in a column shares one non-empty CollectionPath, TableBuilder walks
        /// that collection once and emits all builders per element; otherwise each builder walks
        /// its own collection.
        /// </summary>
        public string CollectionPath { get; set; }
        /// <summary>
        /// TableBuilder reads TagPath from the same object as Path and stores it in Tag just before
        /// calling Build; when TagPath is empty, Tag keeps its previous value.
        /// </summary>
        public string TagPath { get; set; }
        #endregion

        #region Pubic Methods

        /// <summary>
        /// Must return an Inline or a UIElement, the only kinds TableBuilder accepts, or null to
        /// add nothing.
        /// </summary>
        public abstract DependencyObject Build(object obj);

        #endregion
    }

    public class CellRunBuilder : CellContentBulder
    {
        #region Constructors

        public CellRunBuilder()
        {
        }

        #endregion

        #region Override CellContentBulder methods

        public override DependencyObject Build(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            var text = obj.ToString();
            // The text comes from ToString, and this builder's Foreground is copied onto every run
            // it creates.
            return new Run(text) { Foreground = this.Foreground };
        }

        #endregion
    }

    public class CellUrlBuilder : CellContentBulder
    {
        #region Constructors

        public CellUrlBuilder()
        {
        }

        #endregion

        #region Override CellContentBulder methods

        public override DependencyObject Build(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            Contract.IsNotNull(this.Command);
            Contract.IsNotNull(this.Tag);

            var text = obj.ToString();
            // The fixed brush, underline and hand cursor make the run look like a link, and the
            // click handler below makes it act as one.
            var urlRun = new Run(text)
            {
                Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF1064FF")),
                TextDecorations = System.Windows.TextDecorations.Underline,
                Cursor = Cursors.Hand,
            };

            // Tag and Command are copied into locals because TableBuilder reuses one builder for
            // every item and overwrites Tag before each Build. Capturing them here ties each link
            // to its own item's tag, whereas reading this.Tag inside the handler would give the
            // last item's tag.
            var commandTag = this.Tag;
            var command = this.Command;

            urlRun.MouseLeftButtonDown += (s, e) =>
                {
                    // Only the first press runs the command, so the second press of a double-click
                    // (ClickCount 2) does not run it again.
                    if (e.ClickCount == 1)
                    {
                        command.Execute(commandTag);
                    }
                };

            return urlRun;
        }

        #endregion

        #region Pubic Properties

        public ICommand Command { get; set; }
        #endregion
    }

    public class CellImageBuilder : CellContentBulder
    {
        #region Constructors

        public CellImageBuilder()
        {
        }

        #endregion

        #region Override CellContentBulder methods

        public override DependencyObject Build(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            // Width and Height default to NaN, which leaves the image at its automatic size, and
            // the ToolTip shows the current Tag.
            Contract.IsTrue(obj is ImageSource);
            var image = new System.Windows.Controls.Image
            {
                Source = obj as ImageSource,
                ToolTip = this.Tag,
                Width = this.Width,
                Height = this.Height
            };

            // The image sits in a BlockUIContainer inside a left-aligned Floater with no margin or
            // padding, so cell text flows beside it. TableBuilder adds line breaks once a
            // paragraph holds a Floater.
            return new Floater(new BlockUIContainer(image))
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                Width = Width,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
            };
        }

        #endregion

        #region Pubic Properties

        public double Width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }

        public double Height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
            }
        }

        private double _width = Double.NaN;
        private double _height = Double.NaN;
        #endregion
    }
}
