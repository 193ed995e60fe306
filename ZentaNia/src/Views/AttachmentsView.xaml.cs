/*
 * A user control for editing a bound collection of Attachment items. Files picked in a
 * multi-select open dialog or dropped onto the grid are added as entries carrying the file's name
 * and full path, and each item's buttons open or remove it. Replacing Attachments moves the
 * CollectionChanged subscription from the old collection to the new one and recomputes IsEmpty, so
 * IsEmpty tracks both reassignment and later additions and removals.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using ZentaNia.Model;

namespace ZentaNia.Views
{
   public partial class AttachmentsView : UserControl
   {
      public static DependencyProperty AttachmentsProperty { get; private set; }
      public static DependencyProperty IsEmptyProperty { get; private set; }

      static AttachmentsView()
      {
         AttachmentsProperty = DependencyProperty.Register(
                        "Attachments",
                        typeof(ObservableCollection<Attachment>),
                        typeof(AttachmentsView),
                        new PropertyMetadata(new PropertyChangedCallback(AttachmentsChanged)));
         IsEmptyProperty = DependencyProperty.Register("IsEmpty",
                                                        typeof(bool),
                                                        typeof (AttachmentsView));
      }

      /// <summary>
      /// Runs whenever Attachments is set. Unsubscribing from the old collection stops a replaced
      /// collection's later changes from still updating this control's IsEmpty.
      /// </summary>
      private static void AttachmentsChanged(DependencyObject d,
                                                DependencyPropertyChangedEventArgs e)
      {
         var _this = (AttachmentsView)d;
         if (e.OldValue != null)
            ((ObservableCollection<Attachment>)e.OldValue).CollectionChanged -= _this.att_CollectionChanged;
         if (e.NewValue != null)
         {
            var value = (ObservableCollection<Attachment>)e.NewValue;
            value.CollectionChanged += _this.att_CollectionChanged;
         }
         _this.UpdateEmptyValue();
      }

      /// <summary>
      /// True when no collection is bound or it holds no items; a collection with one item gives
      /// false.
      /// </summary>
      private void UpdateEmptyValue()
      {
         IsEmpty = Attachments == null || Attachments.Count == 0;
      }

      public AttachmentsView()
      {
         InitializeComponent();
      }

      public bool IsEmpty
      {
         get { return (bool)GetValue(IsEmptyProperty); }
         set { SetValue(IsEmptyProperty, value); }
      }

      public ObservableCollection<Attachment> Attachments
      {
         get { return (ObservableCollection<Attachment>)GetValue(AttachmentsProperty); }
         set { SetValue(AttachmentsProperty, value); }
      }

      /// <summary>
      /// Any add, remove or reset in the bound collection recomputes IsEmpty.
      /// </summary>
      private void att_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         UpdateEmptyValue();
      }

      private void Add_Click(object sender, RoutedEventArgs e)
      {
         var fileDialog = new OpenFileDialog()
         {
            Multiselect = true
         };
         // ShowDialog returns a nullable bool, so only an explicit true adds files; each selected
         // file becomes one attachment.
         if (fileDialog.ShowDialog() == true)
         {
            foreach (string filename in fileDialog.FileNames)
            {
               AddAttachment(filename);
            }
         }
      }

      /// <summary>
      /// Attachments must already be bound here, and each new Attachment is constructed with
      /// App.Me.DataModel.Files before its name and full path are set.
      /// </summary>
      private void AddAttachment(string filename)
      {
         var info = new FileInfo(filename);
         Attachments.Add(new Attachment(App.Me.DataModel.Files)
         {
            Name = info.Name,
            Path = info.FullName
         });
      }

      private void Grid_DragEnter(object sender, DragEventArgs e)
      {
         // Only file drops are accepted, shown as a copy; any other data shows no drop effect.
         e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
      }

      private void Grid_DragOver(object sender, DragEventArgs e)
      {
         // Set again on every move so the copy or none effect stays in force while the pointer is
         // over the grid.
         e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
      }

      private void Grid_Drop(object sender, DragEventArgs e)
      {
         object filenames = e.Data.GetData(DataFormats.FileDrop);
         // FileDrop data holds the dropped file paths, and each is added the same way
         // AddAttachment adds a picked file.
         foreach (string filename in (IEnumerable<string>)filenames)
         {
            var info = new FileInfo(filename);
            Attachments.Add(new Attachment(App.Me.DataModel.Files)
            {
               Name = info.Name,
               Path = info.FullName
            });
         }
      }

      private void Open_Click(object sender, RoutedEventArgs e)
      {
         // Each item's button carries its Attachment in Tag, and the stored path is passed to
         // Process.Start.
         var attachment = (sender as Button).Tag as Attachment;
         if (attachment != null)
            Process.Start(attachment.Path);
      }

      private void Delete_Click(object sender, RoutedEventArgs e)
      {
         // Removing raises CollectionChanged, which updates IsEmpty.
         var attachment = (sender as Button).Tag as Attachment;
         if (attachment != null)
            Attachments.Remove(attachment);
      }
   }
}
