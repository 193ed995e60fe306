/*
 * Drives a print page that lists the local print queues and keeps the copies, orientation and
 * sides controls in step with the chosen queue's UserPrintTicket, in both directions. It can open
 * the driver's properties dialog through the Win32 DocumentProperties call on a DEVMODE buffer.
 * The print button writes the control values into the ticket and builds a small test FlowDocument.
 * It saves that document as a temporary XPS file, either whole or only the pages typed in the
 * range box, then reopens the file, sends it to the queue through PrintDialog and deletes it.
 * Printer wraps a PrintQueue with a display name and a composed status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Printing;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Packaging;
using System.Collections;
using ZentaNia.Core;
using System.Printing.Interop;
using System.Runtime.InteropServices;
using ZentaNia.Elements;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Documents;
using System.Xml.Serialization;
using System.Windows;
using System.ComponentModel;

namespace ZentaNia
{
    public partial class PrintPage : Page
    {
        /// <summary>
        /// Exposes the same ObservableCollection that InitControls fills, so a view bound to it
        /// sees each added printer.
        /// </summary>
        public IEnumerable<Printer> Printers
        {
            get
            {
                return _printers;
            }
        }

        /// <summary>
        /// Set once in InitControls; the setter raises no change notification.
        /// </summary>
        public ImageSource ItemPrinterImage
        {
            get
            {
                return this._printerIcon;
            }
            set
            {
                this._printerIcon = value;
            }
        }

        /// <summary>
        /// Orientation and sides are matched by text: control selections are compared with
        /// EnumHelper.GetDescription of these members, so the Description strings act as the keys
        /// in both directions.
        /// </summary>
        public enum PrinterOrientation
        {
            [Description("Portrait")]
            Portrait,
            [Description("Landscape")]
            Landscape
        }

        /// <summary>
        /// Matched by Description text like PrinterOrientation. Both two-sided duplex modes read as
        /// Double, and Double is always written as long-edge duplex.
        /// </summary>
        public enum PrinterSides
        {
            [Description("One-sided print")]
            One,
            [Description("Double-sided print")]
            Double
        }

        private ObservableCollection<Printer> _printers = new ObservableCollection<Printer>();
        /// <summary>
        /// Last accepted text of the page range box; ComboBoxPages_TextChanged restores it when a
        /// disallowed character is typed.
        /// </summary>
        private string _oldComboBoxPagesText;
        private ImageSource _printerIcon;

        public PrintPage()
        {
            InitializeComponent();
            InitControls();
        }

        public void InitControls()
        {
            // Converts a shell system icon handle into an ImageSource for the printer items.
            ItemPrinterImage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
                    ShellIcon.GetSystemIcon(15, true).Handle,
                    System.Windows.Int32Rect.Empty,
                    System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());

            LocalPrintServer printServer = new LocalPrintServer();
            PrintQueueCollection printQueues = printServer.GetPrintQueues();

            // Each queue is wrapped in a Printer, and the one whose FullName matches the default
            // queue becomes the selected item. If none matches, nothing is selected.
            foreach (PrintQueue printer in printQueues)
            {
                Printer newItem = new Printer(printer);

                _printers.Add(newItem);

                if (printer.FullName == LocalPrintServer.GetDefaultPrintQueue().FullName)
                {
                    ComboBoxPrinters.SelectedItem = newItem;
                }
            }

            // Seeds the baseline for the page range filter with the box's starting text.
            _oldComboBoxPagesText = ComboBoxPages.Text;
        }

        private void LabelPrinterProperties_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Uses the item currently shown in the box; a failure in the dialog is reported to the
            // user rather than thrown.
            PrintQueue printerQueue = ((Printer)this.ComboBoxPrinters.SelectionBoxItem).PrinterObj;

            try
            {
                OpenPrinterPropertiesDialog(printerQueue, Window.GetWindow(this));
            }
            catch
            {
                FailMessage message = new FailMessage(StringTable.PrinterPropertiesDialogError, string.Empty);
                PPExceptionWindow.Display(StringTable.PrintAttention, message, Application.Current.MainWindow);
            }
        }

        /// <summary>
        /// Control values are written into the queue's ticket first, so the dialog opens with them,
        /// and the ticket is then converted to DEVMODE bytes. After OK, the edited bytes are
        /// converted back, stored as the queue's UserPrintTicket and loaded into the controls from
        /// the selected printer's ticket. Cancel leaves the ticket as written at the start.
        /// </summary>
        public void OpenPrinterPropertiesDialog(PrintQueue pq, Window window)
        {
            this.SetTicketFromPrintProperties(pq.UserPrintTicket);
            PrintTicketConverter converter = new PrintTicketConverter(pq.FullName, pq.ClientPrintSchemaVersion);
            IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(window).Handle;
            Byte[] devMode = converter.ConvertPrintTicketToDevMode(pq.UserPrintTicket, BaseDevModeType.UserDefault);

            // Pinning stops the garbage collector from moving the array while native code holds
            // its address.
            GCHandle _handle = GCHandle.Alloc(devMode, GCHandleType.Pinned);
            // get the address of the pinned object
            IntPtr _pDevMode = _handle.AddrOfPinnedObject();

            // The same pinned buffer is passed as both input and output, so with DM_OUT_BUFFER the
            // dialog writes its changes straight into devMode.
            int returnValue = Win32Extensions.DocumentProperties(hWnd, IntPtr.Zero, pq.FullName, _pDevMode, _pDevMode, Win32Extensions.DM_IN_BUFFER | Win32Extensions.DM_IN_PROMPT | Win32Extensions.DM_OUT_BUFFER);
            // Freed as soon as the call returns; devMode still holds the output for the conversion
            // below.
            _handle.Free();

            if (returnValue == Win32Extensions.IDOK)
            {
                pq.UserPrintTicket = converter.ConvertDevModeToPrintTicket(devMode);

                PrintQueue PQ = ((Printer)this.ComboBoxPrinters.SelectedItem).PrinterObj;
                SetPrintPropertiesFromTicket(PQ.UserPrintTicket);
            }
        }

        /// <summary>
        /// Allows only digits, '-', ',' and spaces, or the localized all-pages text, which passes
        /// without becoming the baseline. Any other character puts back the last accepted text, so
        /// typing "1-3a" restores "1-3". That reset raises TextChanged again, this time with valid
        /// text.
        /// </summary>
        private void ComboBoxPages_TextChanged(object sender, TextChangedEventArgs e)
        {
            string comboBoxPagesText = ComboBoxPages.Text;

            if (comboBoxPagesText == App.RString("PrintAllPages"))
            {
                return;
            }
            foreach (var c in comboBoxPagesText)
                if (c != '-' && c != ',' && c != ' ' && !Char.IsDigit(c))
                {
                    ComboBoxPages.Text = _oldComboBoxPagesText; 
                    return;
                }
            _oldComboBoxPagesText = comboBoxPagesText;
        }

        /// <summary>
        /// Turns the page range text into a sorted list of page numbers, or returns null (print
        /// everything) when the box is blank or holds the all-pages text. Groups are split on ','
        /// and each group on '-', and duplicates are kept. For "5-3, 2" the result is 2, 3, 4, 5.
        /// </summary>
        private int[] GetPagesFromRange()
        {
            ArrayList pages = new ArrayList();

            string comboBoxPagesText = this.ComboBoxPages.Text;

            if (comboBoxPagesText.Trim().Length == 0 || comboBoxPagesText == App.RString("PrintAllPages"))
            {
                return null;
            }

            string[] pagesGroup = comboBoxPagesText.Trim().Split(',');

            foreach (string s in pagesGroup)
            {
                string[] t = s.Trim().Split('-');
                // A failed parse leaves 0, so an empty group such as the middle of "1,,2" adds
                // page 0, which the print loop skips.
                if (t.Length == 1)
                {
                    int i = 0;
                    int.TryParse(s, out i);

                    pages.Add(i);
                }
                // A reversed range is swapped and both ends are inclusive, so "3-" parses as 3 and
                // 0 and adds 0 to 3. Groups with more than one '-' add nothing.
                if (t.Length == 2)
                {
                    int i = 0;
                    int j = 0;

                    int.TryParse(t[0], out i);
                    int.TryParse(t[1], out j);

                    if (i > j)
                    {
                        int temp = i;
                        i = j;
                        j = temp;
                    }

                    for (int k = i; k <= j; k++)
                    {
                        pages.Add(k);
                    }
                }
            }

            pages.Sort();

            return (int[])(pages.ToArray(typeof(int)));
        }

        /// <summary>
        /// Reloads the controls from the newly selected queue's ticket.
        /// </summary>
        private void ComboBoxPrinters_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PrintQueue PQ = ((Printer)ComboBoxPrinters.SelectedItem).PrinterObj;
            this.SetPrintPropertiesFromTicket(PQ.UserPrintTicket);
        }

        /// <summary>
        /// Only ticket fields that are set change a control, and an orientation other than portrait
        /// or landscape leaves the orientation box as it was. Any exception is shown to the user.
        /// </summary>
        private void SetPrintPropertiesFromTicket(PrintTicket pt)
        {
            try
            {
                if (pt.CopyCount != null)
                {
                    this.SpinEdit.Value = pt.CopyCount.Value;
                }
                if (pt.PageOrientation != null)
                {
                    if (pt.PageOrientation == PageOrientation.Portrait)
                    {
                        this.ComboBoxOrientation.SelectedItem = EnumHelper.GetDescription(PrinterOrientation.Portrait);
                    }
                    if (pt.PageOrientation == PageOrientation.Landscape)
                    {
                        this.ComboBoxOrientation.SelectedItem = EnumHelper.GetDescription(PrinterOrientation.Landscape);
                    }
                }
                if (pt.Duplexing != null)
                {
                    if (pt.Duplexing == Duplexing.OneSided)
                    {
                        this.ComboBoxSide.SelectedItem = EnumHelper.GetDescription(PrinterSides.One);
                    }
                    if (pt.Duplexing == Duplexing.TwoSidedLongEdge || pt.Duplexing == Duplexing.TwoSidedShortEdge)
                    {
                        this.ComboBoxSide.SelectedItem = EnumHelper.GetDescription(PrinterSides.Double);
                    }
                }
            }
            catch
            {
                var error = new FailMessage(StringTable.PrintErrorOptionTask, StringTable.PrintErrorOptionTaskFix);
                PPExceptionWindow.Display(StringTable.PrintAttention, error, Application.Current.MainWindow);
            }
        }

        /// <summary>
        /// Writes the control values into the given ticket. A null selection throws at ToString
        /// before anything is written; the exception is caught and reported.
        /// </summary>
        private void SetTicketFromPrintProperties(PrintTicket pt)
        {
            try
            {
                string orientation = this.ComboBoxOrientation.SelectedItem.ToString();
                string sides = this.ComboBoxSide.SelectedItem.ToString();

                pt.CopyCount = (int)this.SpinEdit.Value;
                if (orientation == EnumHelper.GetDescription(PrinterOrientation.Portrait))
                {
                    pt.PageOrientation = PageOrientation.Portrait;
                }
                if (orientation == EnumHelper.GetDescription(PrinterOrientation.Landscape))
                {
                    pt.PageOrientation = PageOrientation.Landscape;
                }
                if (sides == EnumHelper.GetDescription(PrinterSides.One))
                {
                    pt.Duplexing = Duplexing.OneSided;
                }
                if (sides == EnumHelper.GetDescription(PrinterSides.Double))
                {
                    pt.Duplexing = Duplexing.TwoSidedLongEdge;
                }
            }
            catch
            {
                var error = new FailMessage(StringTable.PrintErrorOptionProperties, StringTable.PrintErrorOptionPropertiesFix);
                PPExceptionWindow.Display(StringTable.PrintAttention, error, Application.Current.MainWindow);
            }
        }

        /// <summary>
        /// The control values are read and written into the queue's ticket before the confirmation,
        /// so answering No still leaves the ticket updated.
        /// </summary>
        private void ButtonPrint_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            PrintQueue pq = ((Printer)this.ComboBoxPrinters.SelectedItem).PrinterObj;

            int copies = (int)SpinEdit.Value;
            int[] pages = this.GetPagesFromRange();
            string orientation = ComboBoxOrientation.SelectedItem.ToString();
            string sides = ComboBoxSide.SelectedItem.ToString();
            bool blackWhite = CheckBoxBlackWhite.IsChecked.Value;

            this.SetTicketFromPrintProperties(pq.UserPrintTicket);

            string content = App.RString("PrintTestPage");

            if (MessageBox.Show(content, App.RString("PrintAttention"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
            {
                return;
            }

            // The test document is a paragraph of text followed by two images.
            System.Windows.Controls.Image image1 = new System.Windows.Controls.Image();
            BitmapImage image1Source = new BitmapImage();
            image1Source.BeginInit();
            // The images are the program's resources under Image/.
            image1Source.UriSource = new Uri(@"pack://application:,,,/Image/PropertiesBarPrototype.png");
            image1Source.EndInit();
            image1.Source = image1Source;

            System.Windows.Controls.Image image2 = new System.Windows.Controls.Image();
            BitmapImage image2Source = new BitmapImage();
            image2Source.BeginInit();
            image2Source.UriSource = new Uri(@"pack://application:,,,/Image/workersViewPrototype.png");
            image2Source.EndInit();
            image2.Source = image2Source;

            Paragraph paragraph = new Paragraph()
            {
                Inlines = { "Test print\n\n", image1, image2 }
            };

            FlowDocument flowDoc = new FlowDocument(paragraph);
            flowDoc.PagePadding = new Thickness(100);

            flowDoc.Name = "FlowDoc";

            IDocumentPaginatorSource idpSource = flowDoc;

            // The dialog is never shown; it only carries the queue, plus a ticket built from the
            // same control values, for the print call.
            PrintDialog pDialog = new PrintDialog();

            pDialog.PrintQueue = pq;
            pDialog.PrintTicket.CopyCount = copies;

            if (orientation == EnumHelper.GetDescription(PrinterOrientation.Portrait))
            {
                pDialog.PrintTicket.PageOrientation = PageOrientation.Portrait;
            }
            if (orientation == EnumHelper.GetDescription(PrinterOrientation.Landscape))
            {
                pDialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
            }
            if (sides == EnumHelper.GetDescription(PrinterSides.One))
            {
                pDialog.PrintTicket.Duplexing = Duplexing.OneSided;
            }
            if (sides == EnumHelper.GetDescription(PrinterSides.Double))
            {
                pDialog.PrintTicket.Duplexing = Duplexing.TwoSidedLongEdge;
            }

            //Сохранение документа в формат XPS во временный файл
            string xpsDocFile = System.IO.Path.GetTempFileName() + ".xps";

            // FileMode.Create makes a new package at the .xps path, overwriting any file already
            // there.
            Package package = Package.Open(xpsDocFile, FileMode.Create);
            XpsDocument xpsDoc = new XpsDocument(package);
            xpsDoc.Uri = new Uri(xpsDocFile);
            XpsDocumentWriter xw = XpsDocument.CreateXpsDocumentWriter(xpsDoc);

            // Without a page list, the whole paginated document is written. Otherwise only the
            // listed pages are written, one at a time through a visuals collator, each with the
            // dialog's ticket.
            if (pages == null)
            {
                xw.Write(idpSource.DocumentPaginator);
            }
            else
            {
                VisualsToXpsDocument toXpsDoc = (VisualsToXpsDocument)xw.CreateVisualsCollator();

                foreach (int i in pages)
                {
                    // Page numbers start at 1, while GetPage takes a zero-based index; page 0 or a
                    // number past the end is skipped.
                    if (i < 1)
                        continue;
                    Visual v = idpSource.DocumentPaginator.GetPage(i - 1).Visual;
                    if (v == null)
                        continue;
                    // A page visual is written inside a temporary container and detached again
                    // right after, so it is not left parented to that container.
                    ContainerVisual c = new ContainerVisual();
                    c.Children.Add(v);
                    toXpsDoc.Write(c, pDialog.PrintTicket);
                    c.Children.Remove(v);
                }

                // Ends the batch so the collected pages are committed before the document is
                // closed.
                toXpsDoc.EndBatchWrite();
            }

            // Both are closed so the file is complete before it is reopened for printing below.
            xpsDoc.Close();
            package.Close();

            //Конец сохранения
            xpsDoc = new XpsDocument(xpsDocFile, FileAccess.ReadWrite);

            // The reopened file's fixed document sequence is what actually goes to the printer,
            // under the job name given here.
            FixedDocumentSequence fds = xpsDoc.GetFixedDocumentSequence();

            pDialog.PrintDocument(fds.DocumentPaginator, @"Test print job");

            // Closed before deleting, since an open document can keep the file in use; a failed
            // delete is ignored.
            xpsDoc.Close();

            try
            {
                File.Delete(xpsDocFile);
            }
            catch
            {

            }
        }
        
    }

    /// <summary>
    /// Item type for the printer list: Name is the queue's full name, and State is recomputed from
    /// the queue on every read.
    /// </summary>
    public class Printer : NotifyPropertyChanged
    {
        private PrintQueue _printer;

        public PrintQueue PrinterObj
        {
            get
            {
                return _printer;
            }
            set
            {
                this._printer = value;
            }
        }

        public string Name
        {
            get
            {
                return this._printer.FullName;
            }
        }

        public string State
        {
            get
            {
                return GetPrinterStatusMessage(_printer);
            }
        }

        public Printer(PrintQueue printer)
        {
            this.PrinterObj = printer;
        }

        /// <summary>
        /// Appends the localized text of each status flag set in QueueStatus, in the fixed order
        /// below and with no separator. For example, Paused plus TonerLow gives the paused text
        /// followed by the toner-low text. When no listed flag is set, the ready text is returned.
        /// </summary>
        public static string GetPrinterStatusMessage(PrintQueue pq)
        {
            string result = "";

            if ((pq.QueueStatus & PrintQueueStatus.PaperProblem) == PrintQueueStatus.PaperProblem)
                result += App.RString("PrinterPaperProblem");

            if ((pq.QueueStatus & PrintQueueStatus.NoToner) == PrintQueueStatus.NoToner)
                result += App.RString("PrinterNoToner");

            if ((pq.QueueStatus & PrintQueueStatus.DoorOpen) == PrintQueueStatus.DoorOpen)
                result += App.RString("PrinterDoorOpen");

            if ((pq.QueueStatus & PrintQueueStatus.Error) == PrintQueueStatus.Error)
                result += App.RString("PrinterError");

            if ((pq.QueueStatus & PrintQueueStatus.NotAvailable) == PrintQueueStatus.NotAvailable)
                result += App.RString("PrinterNotAvailable");

            if ((pq.QueueStatus & PrintQueueStatus.Offline) == PrintQueueStatus.Offline)
                result += App.RString("PrinterOffline");

            if ((pq.QueueStatus & PrintQueueStatus.OutOfMemory) == PrintQueueStatus.OutOfMemory)
                result += App.RString("PrinterOutOfMemory");

            if ((pq.QueueStatus & PrintQueueStatus.PaperOut) == PrintQueueStatus.PaperOut)
                result += App.RString("PrinterPaperOut");

            if ((pq.QueueStatus & PrintQueueStatus.OutputBinFull) == PrintQueueStatus.OutputBinFull)
                result += App.RString("PrinterOutputBinFull");

            if ((pq.QueueStatus & PrintQueueStatus.PaperJam) == PrintQueueStatus.PaperJam)
                result += App.RString("PrinterPaperJam");

            if ((pq.QueueStatus & PrintQueueStatus.Paused) == PrintQueueStatus.Paused)
                result += App.RString("PrinterPaused");

            if ((pq.QueueStatus & PrintQueueStatus.TonerLow) == PrintQueueStatus.TonerLow)
                result += App.RString("PrinterTonerLow");

            if ((pq.QueueStatus & PrintQueueStatus.UserIntervention) == PrintQueueStatus.UserIntervention)
                result += App.RString("PrinterUserIntervention");

            if (result.Length == 0)
                result = App.RString("PrinterReady");

            return result;
        }
    }
}
