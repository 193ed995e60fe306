/*
 * Edits the application options in a dialog. On Loaded it copies the model's options and the user
 * settings into the controls. On OK it checks the three numeric boxes, writes everything back to
 * the model and settings, and saves both. The problem-diagnostic entries are shown in their stored
 * order and can be moved up and down; their position becomes their saved order. A changed culture
 * triggers a restart prompt after a successful save, and the storage control's events also save
 * the options.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Model;
using ZentaNia.Properties;
using ZentaNia.Storage;

namespace ZentaNia.Elements
{
	public partial class OptionsWindow : Window
	{
		public static readonly DependencyProperty SelectedCultureProperty =
			DependencyProperty.Register("SelectedCulture", typeof(CultureInfo), typeof(OptionsWindow), new PropertyMetadata());
		private ProjectsDataModel Model { get; set; }
		public CultureInfo SelectedCulture
		{
			get { return (CultureInfo)GetValue(SelectedCultureProperty); }
			set { SetValue(SelectedCultureProperty, value); }
		}

		/// <summary>
		/// Holds the problem-diagnostic entries in display order; SaveOptions turns each entry's
		/// position into its Order.
		/// </summary>
		ObservableCollection<KeyValuePair<ProblemType, ProblemDiagnosticOption>> _problemOptions = new ObservableCollection<KeyValuePair<ProblemType, ProblemDiagnosticOption>>();
		
		public ObservableCollection<KeyValuePair<ProblemType, ProblemDiagnosticOption>> ProblemOptions
		{
			get { return _problemOptions; }
		}

		bool _RestoreTabItem = true;
		public bool RestoreTabItem
		{
			get { return _RestoreTabItem; }
			set { _RestoreTabItem = value; }
		}
		/// <summary>
		/// Hooking the inner text boxes makes the OK button follow the validity of the three
		/// numeric fields while the user types.
		/// </summary>
		public OptionsWindow(ProjectsDataModel model, bool restoreTabItem)
		{
			InitializeComponent();
			Model = model;
			RestoreTabItem = restoreTabItem;

			this.TextBoxWorkingDayHours.TextBox1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
			this.TextBoxWorkingDayTasks.TextBox1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
			this.TextBoxMinCompletePercent.TextBox1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
		}

		private void Window_SourceInitialized(object sender, EventArgs e)
		{
			this.HideMinimizeAndMaximizeButtons();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			LoadOptions();
		}

		void Window_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				this.Close(); 
			}
		}

		private void ButtonOK_Click(object sender, RoutedEventArgs e)
		{
			// Read before SaveOptions runs, because saving writes the selection into
			// Settings.Culture and the comparison would then always be equal.
			bool culuteChanged = IsCultureChanged;
			// The calendar applies its pending edit before the options are saved, as the passport's
			// parts do; called by name, since an unselected tab is not in the visual tree.
			DefaultCalendar.OnOK();
			if (SaveOptions())
			{
				this.Close();
				// The restart is offered only after a successful save and close, and it is handed
				// to the dispatcher's Delay helper instead of being run inline.
				if (culuteChanged && RestartRequired())
				{
					this.Dispatcher.Delay(() => { Program.Restart(); });
				}
			}
			else
			{
				MessageBox.Show(App.RString("OptionsWindowSaveError"), this.Title,MessageBoxButton.OK,MessageBoxImage.Asterisk);
				// SaveOptions returns false before touching the model, and the model's options are
				// then reloaded.
				Model.ReloadOptions();
			}
		}

		bool RestartRequired()
		{
			return MessageBoxResult.Yes == MessageBox.Show(StringTable.AskRestartAfterChangeLanguage, this.Title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
		}

		private void ButtonCancel_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		public void LoadOptions()
		{
			TextBoxWorkingDayHours.Value = Model.Options.WorkingDayHours;
			TextBoxWorkingDayTasks.Value = Numbers.Round6(1d / Model.Options.WorkingDayTasks);
			RadioButtonAmountTypeHours.IsChecked = Model.Options.CalculationMode == AmountType.Hours;
			RadioButtonAmountTypeTasks.IsChecked = Model.Options.CalculationMode == AmountType.Tasks;
			TextBoxMinCompletePercent.Value = Model.Options.MinCompletePercent;
			
			DefaultCalendar.Calendar = new WorkingCalendar();
			DefaultCalendar.Calendar.Load(Model.Options.DefaultCalendar);

			// Fill listview
			_problemOptions.AddRange(Model.Options.ProblemDiagnosticOptions.OrderBy(x=>x.Value.Order));

			ZentaNia.Properties.Settings s = Properties.Settings.Default;

			// An empty saved culture falls back to the current UI culture's name.
			string culture = s.Culture.OrIfEmpty(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
			SelectedCulture = GetCultureInfo(culture);

			StgControl.StgName = Model.Options.StorageName;
			if (!string.IsNullOrEmpty(s.StorageHistories))
				StgControl.StorageHistories= PPStorageHistories.FromXML(s.StorageHistories);
			else
				StgControl.StorageHistories = new PPStorageHistories();
			if (RestoreTabItem) OptionsTabControl.SelectedIndex = s.OptionsTabItem; // восстановить выделение вкладки
		   
		}

		CultureInfo GetCultureInfo(string culture)
		{
			// The names are compared case-insensitively. Single throws if the name matches no
			// supported culture; the fallback name always matches, because SupportedCultures adds
			// the current UI culture.
			return SupportedCultures.Single(x => x.Name.ToLower() == culture.ToLower());
		}

		List<CultureInfo> _cultures = null;
		public IEnumerable<CultureInfo> SupportedCultures
		{
			get
			{
				// Built on first access from the installation path and then cached for the
				// window's lifetime.
				if (_cultures == null)
				{
					_cultures = LocalizationTools.GetSupportedCultures(App.Me.InstallationPath).ToList();
					if (!_cultures.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture))
						_cultures.Add(System.Threading.Thread.CurrentThread.CurrentUICulture);
				}
				return _cultures;
			}
		}

		bool IsCultureChanged
		{
			get { return Properties.Settings.Default.Culture.OrIfEmpty(System.Threading.Thread.CurrentThread.CurrentUICulture.Name) != SelectedCulture.Name; }
		}

		public bool SaveOptions()
		{
			// A field in error stops the save before anything in the model or the settings is
			// changed.
			if (FormHasError()) return false;

			Model.Options.WorkingDayHours = TextBoxWorkingDayHours.Value;
			Model.Options.WorkingDayTasks = (1 / TextBoxWorkingDayTasks.Value);
			Model.Options.CalculationMode = RadioButtonAmountTypeHours.IsChecked==true? AmountType.Hours:AmountType.Tasks;
			
			Model.Options.MinCompletePercent = TextBoxMinCompletePercent.Value;
			DefaultCalendar.Calendar.Save(Model.Options.DefaultCalendar);

			// Fill option from list view
			Verify.IsTrue(ProblemOptions.Count == ProblemsUtility.AllTypes.Count());
			// Renumbers from the list position, so the top entry gets Order 0.
			for (int i = 0; i < ProblemOptions.Count;i++)
				ProblemOptions[i].Value.Order = i;
			Model.Options.ProblemDiagnosticOptions.Clear();
			Model.Options.ProblemDiagnosticOptions.AddRange(ProblemOptions);
			
			ZentaNia.Properties.Settings s = ZentaNia.Properties.Settings.Default;
			
			s.Culture = SelectedCulture.Name;
			s.StorageHistories = StgControl.StorageHistories.ToXMLString();
			Model.Options.StorageName = StgControl.StgName;
			Model.SaveOptions();
			
			// The current tab index is stored so that a later window opened with restoreTabItem
			// can show the same tab.
			s.OptionsTabItem = OptionsTabControl.SelectedIndex;
			s.Save();

			return true;
		}

		bool FormHasError()
		{
			if (TextBoxWorkingDayHours.HasError || TextBoxWorkingDayTasks.HasError
				||TextBoxMinCompletePercent.HasError)
			{
				return true;
			}
			return false; // ok
		}

		private void TextChanged(object sender, TextChangedEventArgs e)
		{
			// OK is re-enabled on each edit and then disabled again if any of the three fields
			// still has an error.
			ButtonOK.IsEnabled = true;
			if (FormHasError()) ButtonOK.IsEnabled = false;
		}

		private void ProblemUp_Click(object sender, RoutedEventArgs e)
		{
			// An index of 0 (already at the top) or -1 (nothing selected) leaves the list
			// unchanged.
			if (ProblemList.SelectedIndex > 0)
				ProblemOptions.Move(ProblemList.SelectedIndex, ProblemList.SelectedIndex - 1);
		}

		private void ProblemDown_Click(object sender, RoutedEventArgs e)
		{
			// With 5 entries, index 4 is already last and is not moved; -1 means nothing is
			// selected.
			if (ProblemList.SelectedIndex >= 0 && ProblemList.SelectedIndex < ProblemOptions.Count - 1)
				ProblemOptions.Move(ProblemList.SelectedIndex, ProblemList.SelectedIndex + 1);
		}

		public static IEnumerable<ProblemDiagnosticInterval> GetShortIntervalList()
		{
			// Yields exactly two intervals, day first and then week.
			yield return ProblemDiagnosticInterval.Interval1Day;
			yield return ProblemDiagnosticInterval.Interval1Week;
		}

		private void Stg_opening(object sender, RoutedEventArgs e)
		{
			SaveOptions();
		}

		private void Stg_opened(object sender, RoutedEventArgs e)
		{
			// The options are saved again before the window closes, so nothing entered here is
			// lost.
			SaveOptions();
			this.Close();
		}

		/// <summary>
		/// When the window is built with restoreTabItem true, LoadOptions on Loaded replaces a
		/// selection made before the window is shown.
		/// </summary>
		public void SelectStorageManageTab()
		{
			this.OptionsTabControl.SelectedItem = StorageManageTabItem;
		}
	}
}
