/*
 * Shows a modal message explaining why a storage database could not be opened: either a general
 * error or a version mismatch. One constructor sets ErrorMsg, the other sets both version strings,
 * and IsVerstionMsg uses that to pick which header block GenerateFlowDocument takes from the
 * resources, followed by a help paragraph, with this control as the data context. Show displays
 * the document and shuts the app down if the user picks the cancel result. The link handlers open
 * the storage folder, follow the hyperlink's URI, or run the storage-manage command.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Elements;

namespace ZentaNia.Elements
{
	public partial class OpenDBImpossibleMsg : UserControl
	{
		#region Init

		public OpenDBImpossibleMsg(string storagePath, string storageName, DependencyObject container, string errorMessage)
		{
			InitializeComponent();
			StoragePath = storagePath;
			StorageName = storageName;
			Container = container;
			ErrorMsg = errorMessage;
		}

		public OpenDBImpossibleMsg(string storagePath, string storageName, DependencyObject container, int clientDBVersion, int directoryDBVersion)
		{
			InitializeComponent();
			StoragePath = storagePath;
			StorageName = storageName;
			Container = container;
			ClientDBVersion = clientDBVersion.ToString();
			DirectoryDBVersion = directoryDBVersion.ToString();
		}

		#endregion

		#region Properties

		public string StoragePath { get; set; }
		string _StorageName;
		public string StorageName
		{
			// An empty name is returned as null, so an empty name and a missing name read the
			// same.
			get => _StorageName != String.Empty
				? _StorageName : null;
			set => _StorageName = value;
		}
		/// <summary>
		/// Each read calls GenerateFlowDocument again.
		/// </summary>
		System.Windows.Documents.FlowDocument Document => GenerateFlowDocument();
		System.Windows.DependencyObject Container { get; set; }
		public string ErrorMsg { get; set; }
		public string ClientDBVersion { get; set; }
		public string DirectoryDBVersion { get; set; }
		/// <summary>
		/// Only the version constructor sets ClientDBVersion, from an int, so it is never empty
		/// there and stays null after the error constructor.
		/// </summary>
		public bool IsVerstionMsg => !string.IsNullOrEmpty(ClientDBVersion);

		#endregion

		#region Methods

		System.Windows.Documents.FlowDocument GenerateFlowDocument()
		{
			var doc = this.Resources["DocumentWrap"] as System.Windows.Documents.FlowDocument;
			Contract.IsNotNull(doc);
			doc.DataContext = this;

			if (IsVerstionMsg)
				doc.Blocks.Add(this.Resources["OpenDBValidateVersionHeaderSection"] as System.Windows.Documents.Block);
			else
				doc.Blocks.Add(this.Resources["OpenDBImpossibleHeaderParagraph"] as System.Windows.Documents.Block);

			doc.Blocks.Add(this.Resources["OpenDBHelpVariantsParagraph"] as System.Windows.Documents.Block);

			return doc;
		}

		public void Show()
		{
			string cancelResult = "cancel";
			var result = FlowMessageBox.Show(Document, StringTable.ProductName, System.Windows.Window.GetWindow(Container), cancelResult);

			if (result == cancelResult)
				App.Me.Shutdown();
		}

		#endregion

		#region Events

		void StoragePathLink_Click(object sender, RoutedEventArgs e)
		{
			new System.IO.DirectoryInfo(StoragePath).Select();
		}

		void SupportMailLink_Click(object sender, RoutedEventArgs e)
		{
			var hyperlink = sender as System.Windows.Documents.Hyperlink;
			Contract.IsNotNull(hyperlink);
			Navigation.NavigateExternalUri(hyperlink.NavigateUri);
		}

		void OpenStorageLink_Click(object sender, RoutedEventArgs e)
		{
			// The command runs against Container; closing with "ok" makes Show's result differ
			// from "cancel", so the app is not shut down.
			Commands.Get(Commands.Names.StorageManage).Execute(null, Container as IInputElement);
			FlowMessageBox.CloseWith("ok"); //Close this message
		}

		#endregion
	}
}
