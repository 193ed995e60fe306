/*
 * Renders an items collection as a flow-document Table whose columns and cell content come from
 * ColumnBuilder descriptions. Changes to ItemsSource, to its collection contents, to the column
 * list or to any column's content list all go through DelayRebuildTable, which passes RebuildTable
 * to the dispatcher's Delay helper. RebuildTable clears and regenerates everything: a header row
 * in the first row group, then one row per item in the second with the item as DataContext. It
 * then adds one cell per column, filled by FillParagraph, and optional separator rows. Cell values
 * are read by reflection through dot-separated property paths in GetPropertyValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using ZentaNia.Core;

namespace ZentaNia.Controls
{
    public class TableBuilder : Table
    {
        #region Constructors

        public TableBuilder()
        {
            this.TextAlignment = TextAlignment.Left;
            this.IsHyphenationEnabled = true;

            // The first group holds the header and the second holds the item rows. HeaderRowGroup
            // and ItemsRowGroup depend on there being exactly these two groups.
            this.RowGroups.Add(new TableRowGroup());
            this.RowGroups.Add(new TableRowGroup());

            // Only the collection created with the instance is subscribed here. Columns added to
            // it also get their content lists subscribed in ColumnBuilders_CollectionChanged.
            this.ColumnBuilders.CollectionChanged += ColumnBuilders_CollectionChanged;
        }

        #endregion

        #region Dependency properties

        public static readonly DependencyProperty ShowColumnHeadersProperty = DependencyProperty.Register("ShowColumnHeaders", typeof(bool), typeof(TableBuilder), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowLineUnderRowProperty = DependencyProperty.Register("ShowLineUnderRow", typeof(bool), typeof(TableBuilder), new PropertyMetadata(true));
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(TableBuilder), new PropertyMetadata(OnItemsSourceChanged));

        public bool ShowColumnHeaders
        {
            get
            {
                return (bool)GetValue(ShowColumnHeadersProperty);
            }
            set
            {
                this.SetValue(ShowColumnHeadersProperty, value);
            }
        }

        public bool ShowLineUnderRow
        {
            get
            {
                return (bool)GetValue(ShowLineUnderRowProperty);
            }
            set
            {
                this.SetValue(ShowLineUnderRowProperty, value);
            }
        }

        public IEnumerable ItemsSource
        {
            get
            {
                return (IEnumerable)this.GetValue(ItemsSourceProperty);
            }

            set
            {
                this.SetValue(ItemsSourceProperty, value);
            }
        }

        #endregion

        #region Pubic Properties

        /// <summary>
        /// Runs on every assignment. It schedules a rebuild and, when the new source raises
        /// collection notifications, subscribes so that adding or removing items also rebuilds the
        /// table.
        /// </summary>
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var builder = d as TableBuilder;
            Contract.IsNotNull(builder);

            builder.DelayRebuildTable();

            var collection = builder.ItemsSource as INotifyCollectionChanged;
            if (collection != null)
            {
                collection.CollectionChanged += builder.ItemsSource_CollectionChanged;
            }
        }

        public ObservableCollection<ColumnBuilder> ColumnBuilders
        {
            get
            {
                return this._columnBuilders;
            }
            set
            {
                this._columnBuilders = value;
            }
        }

        protected bool HasTableHeader
        {
            get
            {
                // True only when headers are enabled and at least one column has a non-empty
                // Title. Columns with an empty Title still get a header cell, containing an empty
                // run.
                return ShowColumnHeaders && ColumnBuilders.Where(c => !string.IsNullOrEmpty(c.Title)).Any();
            }
        }

        protected TableRowGroup HeaderRowGroup
        {
            get
            {
                Contract.IsTrue(this.RowGroups.Count == 2);
                return this.RowGroups.First();
            }
        }

        protected TableRowGroup ItemsRowGroup
        {
            get
            {
                Contract.IsTrue(this.RowGroups.Count == 2);
                return this.RowGroups.Last();
            }
        }
        #endregion

        #region Private Properties

        private ObservableCollection<ColumnBuilder> _columnBuilders = new ObservableCollection<ColumnBuilder>();

        #endregion

        #region Event handlers

        private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.DelayRebuildTable();
        }

        private void ColumnBuilders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each newly added column's content list is subscribed so that editing a column's
            // builders also triggers a rebuild. Removals carry no NewItems and only reschedule.
            if (e.NewItems != null)
            {
                foreach (var newColumn in e.NewItems)
                {
                    Contract.IsTrue(newColumn is ColumnBuilder);
                    (newColumn as ColumnBuilder).ContentBulder.CollectionChanged += ContentBulder_CollectionChanged;
                }
            }
            DelayRebuildTable();
        }

        private void ContentBulder_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.DelayRebuildTable();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Every change notification goes through here rather than calling RebuildTable directly.
        /// </summary>
        private void DelayRebuildTable()
        {
            this.Dispatcher.Delay(() => { RebuildTable(); });
        }

        public void RebuildTable()
        {
            // Nothing is cleared when there is no source or no column has any content builder, so
            // the table keeps its previous contents in those cases.
            if (this.ColumnBuilders == null || this.ItemsSource == null)
            {
                return;
            }

            if (!ColumnBuilders.Any() || !ColumnBuilders.Where(c => c.ContentBulder.Any()).Any())
            {
                return;
            }

            // The table is rebuilt from scratch each time. The same ColumnBuilder instances are
            // re-added to Columns below after being cleared here.
            this.Columns.Clear();
            this.HeaderRowGroup.Rows.Clear();
            this.ItemsRowGroup.Rows.Clear();

            if (HasTableHeader)
            {
                var header = new TableRow();
                foreach (var columnBuilder in this.ColumnBuilders)
                {
                    header.Cells.Add(new TableCell(new Paragraph(new Run(columnBuilder.Title))));
                }
                this.HeaderRowGroup.Rows.Add(header);
            }

            // All item rows are created first. Each row's DataContext is the item that the
            // cell-filling loop reads from.
            foreach (var item in this.ItemsSource)
            {
                this.ItemsRowGroup.Rows.Add(new TableRow { DataContext = item });
            }

            // Cells are added column by column, so every row receives its cells in ColumnBuilders
            // order.
            foreach (ColumnBuilder columnBuilder in this.ColumnBuilders)
            {
                this.Columns.Add(columnBuilder);

                foreach (TableRow row in this.ItemsRowGroup.Rows)
                {
                    var paragraph = new Paragraph();

                    FillParagraph(paragraph, row.DataContext, columnBuilder.ContentBulder);

                    row.Cells.Add(new TableCell(paragraph));
                }
            }

            if (ShowLineUnderRow)
            {
                int itemsNumber = ItemsRowGroup.Rows.Count;

                // Counting down lets each insertion at index i leave the positions of earlier rows
                // unchanged. With rows A,B,C the insertions at 3, 2 and 1 give
                // A,line,B,line,C,line.
                for (int i = itemsNumber; i > 0; i--)
                {
                    var line = new System.Windows.Shapes.Rectangle
                    {
                        Margin = new Thickness(0, 5, 0, 5),
                        Height = 1,
                        Width = SystemParameters.PrimaryScreenWidth,
                        SnapsToDevicePixels = true,
                        Fill = SystemColors.ControlDarkBrush
                    };
                    var paragraph = new Paragraph();
                    paragraph.Inlines.Add(line);
                    var row = new TableRow();
                    // One cell spans all columns so the line runs under the whole row. The
                    // rectangle is as wide as the primary screen and gets clipped by the cell.
                    row.Cells.Add(new TableCell(paragraph) { ColumnSpan = this.ColumnBuilders.Count });
                    ItemsRowGroup.Rows.Insert(i, row);
                }
            }
        }

        /// <summary>
        /// Chooses between two modes. If every builder shares the same non-empty CollectionPath,
        /// elements are emitted interleaved per collection element; with any other mix, including
        /// an empty list, each builder is handled on its own.
        /// </summary>
        private void FillParagraph(Paragraph paragraph, object item, ObservableCollection<CellContentBulder> contentBulder)
        {
            var differentCollection = contentBulder.Select(x => x.CollectionPath).Distinct();

            if (differentCollection.Count() == 1 && !string.IsNullOrEmpty(differentCollection.Single()))
            {
                FillParagraphSameCollections(paragraph, item, contentBulder);
            }
            else
            {
                FillParagraphDifCollections(paragraph, item, contentBulder);
            }
        }

        /// <summary>
        /// For a collection of two links and builders [name, url], the output is name url name url,
        /// each followed by a space.
        /// </summary>
        private void FillParagraphSameCollections(Paragraph paragraph, object item, ObservableCollection<CellContentBulder> contentBulder)
        {
            if (!contentBulder.Any())
            {
                return;
            }

            var differentCollection = contentBulder.Select(x => x.CollectionPath).Distinct();
            Contract.AreEqual(1, differentCollection.Count());

            var collection = GetPropertyValue(item, differentCollection.Single()) as IEnumerable;
            Contract.IsNotNull(collection);

            foreach (var c in collection)
            {
                foreach (var cellContentBulder in contentBulder)
                {
                    var obj = GetPropertyValue(c, cellContentBulder.Path);
                    if (!string.IsNullOrEmpty(cellContentBulder.TagPath))
                    {
                        // Tag is set on the shared builder right before Build, so a link builder
                        // captures this element's tag.
                        cellContentBulder.Tag = GetPropertyValue(c, cellContentBulder.TagPath);
                    }
                    this.AddObjectToParagraph(paragraph.Inlines, cellContentBulder.Build(obj), true);
                }
                // This checks the whole paragraph, so once any Floater has been added, every later
                // element also ends with a line break.
                if (paragraph.Inlines.OfType<Floater>().Any())
                {
                    paragraph.Inlines.Add(new LineBreak());
                }
            }
        }

        private void FillParagraphDifCollections(Paragraph paragraph, object item, ObservableCollection<CellContentBulder> contentBulder)
        {
            foreach (var cellContentBulder in contentBulder)
            {
                // A builder with a CollectionPath emits one element per item in that collection,
                // each followed by a space. A builder without one emits a single element read from
                // the row item, with no trailing space.
                if (!string.IsNullOrEmpty(cellContentBulder.CollectionPath))
                {
                    var collection = GetPropertyValue(item, cellContentBulder.CollectionPath) as IEnumerable;
                    Contract.IsNotNull(collection);

                    foreach (var c in collection)
                    {
                        var obj = GetPropertyValue(c, cellContentBulder.Path);
                        if (!string.IsNullOrEmpty(cellContentBulder.TagPath))
                        {
                            cellContentBulder.Tag = GetPropertyValue(c, cellContentBulder.TagPath);
                        }
                        this.AddObjectToParagraph(paragraph.Inlines, cellContentBulder.Build(obj), true);
                    }
                }
                else
                {
                    var obj = GetPropertyValue(item, cellContentBulder.Path);
                    if (!string.IsNullOrEmpty(cellContentBulder.TagPath))
                    {
                        cellContentBulder.Tag = GetPropertyValue(item, cellContentBulder.TagPath);
                    }
                    this.AddObjectToParagraph(paragraph.Inlines, cellContentBulder.Build(obj), false);
                }
            }
        }

        private void AddObjectToParagraph(InlineCollection inCol, DependencyObject obj, bool addSpaceAfter)
        {
            if (obj == null)
            {
                return;
            }
            // An Inline, including a Floater, is added as it is. A UIElement goes through
            // InlineCollection.Add, which wraps it in an InlineUIContainer. Any other type throws
            // ArgumentException.
            if (obj is Inline)
            {
                inCol.Add(obj as Inline);
            }
            else if (obj is UIElement)
            {
                inCol.Add(obj as UIElement);
            }
            else
            {
                throw new ArgumentException("Type of displayObj is invalid");
            }

            if (addSpaceAfter)
            {
                inCol.Add(new Run(" "));
            }
        }


        #endregion

        #region Public static methods

        /// <summary>
        /// An empty or null path returns null, which makes the builders add nothing.
        /// </summary>
        public static object GetPropertyValue(object obj, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            object retobj = obj;
            string[] splittedParh = path.Split(new char[] { '.' });
            if (splittedParh.Count() <= 1)
            {
                // A single-segment path is read directly from obj with no null checks.
                return obj.GetType().GetProperty(path).GetValue(retobj, null);
            }

            // Walks the path one segment at a time. For "Owner.Address.City" it reads Owner, then
            // Address from that, then returns City. Returns null as soon as an intermediate value
            // is null or a later property name is not found.
            System.Reflection.PropertyInfo info = retobj.GetType().GetProperty(splittedParh[0]);
            for (int i = 1; i < splittedParh.Length; i++)
            {
                retobj = info.GetValue(retobj, null);
                if (retobj == null)
                {
                    return null;
                }
                info = retobj.GetType().GetProperty(splittedParh[i]);
                if (info == null)
                {
                    return null;
                }
            }
            return info.GetValue(retobj, null);
        }

        #endregion
    }


}
