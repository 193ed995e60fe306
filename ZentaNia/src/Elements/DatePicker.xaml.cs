/*
 * Wraps a Windows Forms DateTimePicker, hosted in wfh, as a WPF control whose nullable Value maps
 * to the picker's check box, where null means unchecked. Changes flow both ways: from Value
 * through OnValueChanged into the picker, and from the picker's ValueChanged event back into
 * Value. _isInternalChanging stops each side from echoing the other. Minimum and Maximum are
 * clamped into the picker's supported span before becoming MinDate and MaxDate, and Nullable
 * toggles the check box.
 */
using ZentaNia.Calculation;
using System.Windows;
using DWF = System.Windows.Forms;

namespace ZentaNia.Elements
{
	public partial class DatePicker
	{
		public static DependencyProperty ValueProperty { get; private set; }
		public static DependencyProperty NullableProperty { get; private set; }

		public static readonly DependencyProperty MinimumProperty =
			DependencyProperty.Register("Minimum", typeof (System.DateTime), typeof (DatePicker), new PropertyMetadata(System.DateTime.MinValue, OnMinMaxChanged));

		public static readonly DependencyProperty MaximumProperty =
			DependencyProperty.Register("Maximum", typeof (System.DateTime), typeof (DatePicker), new PropertyMetadata(System.DateTime.MaxValue, OnMinMaxChanged));

		private static readonly System.DateTime PICKER_MIN_SUPPORTED = new System.DateTime(1753, 01, 01);
		private static readonly System.DateTime PICKER_MAX_SUPPORTED = new System.DateTime(9998, 12, 31);

		/// <summary>
		/// Set while one side pushes a change into the other. Both OnValueChanged and
		/// DateTimePicker_ValueChanged return early while it is true, so the picker's event cannot
		/// write a clamped date back into Value.
		/// </summary>
		private bool _isInternalChanging;

		static DatePicker()
		{
			ValueProperty = DependencyProperty.Register("Value", typeof (System.DateTime?), typeof (DatePicker),
																									new PropertyMetadata(null, OnValueChanged));
			NullableProperty = DependencyProperty.Register("Nullable", typeof (bool), typeof (DatePicker),
																									 new PropertyMetadata(false, OnNullableChanged));
		}

		private static void OnValueChanged(DependencyObject src, DependencyPropertyChangedEventArgs args)
		{
			var ctrl = (DatePicker) src;

			if (ctrl._isInternalChanging)
				return;
			
			ctrl._isInternalChanging = true;
			
			System.DateTime? newValue = (System.DateTime?) args.NewValue;
			ctrl.Picker.Checked = newValue.HasValue;
			if (ctrl.Picker.Checked)
			{
				var dt = newValue.HasValue ? newValue.GetValueOrDefault() : System.DateTime.Now;
				// Clamps into the picker's range, so a Value before MinDate is shown as MinDate;
				// Value itself keeps what was set.
				ctrl.Picker.Value = DateTimeTools.Min(ctrl.Picker.MaxDate, DateTimeTools.Max(ctrl.Picker.MinDate, dt));
			}
			ctrl._isInternalChanging = false;
		}

		private static void OnNullableChanged(DependencyObject src, DependencyPropertyChangedEventArgs args)
		{
			var ctrl = (DatePicker) src;
			ctrl.Picker.ShowCheckBox = (bool) args.NewValue;
		}

		private static void OnMinMaxChanged(DependencyObject src, DependencyPropertyChangedEventArgs args)
		{
			(src as DatePicker).OnMinMaxChanged();
		}

		private void OnMinMaxChanged()
		{
			// Setting MinDate or MaxDate can move the picker's date into the new range and raise
			// its ValueChanged event, which overwrites Value. The saved value is restored
			// afterwards so the picker re-clamps from it instead.
			System.DateTime? oldValue = this.Value;
			
			// With the default Minimum of DateTime.MinValue, MinDate becomes PICKER_MIN_SUPPORTED;
			// a Minimum beyond PICKER_MAX_SUPPORTED is capped there.
			Picker.MinDate = DateTimeTools.Min(PICKER_MAX_SUPPORTED, DateTimeTools.Max(this.Minimum, PICKER_MIN_SUPPORTED));
			Picker.MaxDate = DateTimeTools.Max(PICKER_MIN_SUPPORTED, DateTimeTools.Min(this.Maximum, PICKER_MAX_SUPPORTED));
			if (oldValue != this.Value)
			{
				this.Value = oldValue;
			}
		}

		private DWF.DateTimePicker Picker
		{
			get { return (DWF.DateTimePicker) wfh.Child; }
		}

		public DatePicker()
		{
			InitializeComponent();
			_isInternalChanging = true;
			Picker.ShowCheckBox = Nullable;
			// Runs before XAML or bindings assign properties, so these read the defaults; later
			// assignments arrive through the change callbacks.
			Picker.Value = Value.HasValue ? Value.GetValueOrDefault() : System.DateTime.Now;
			Picker.Checked = Value.HasValue;
			_isInternalChanging = false;
			Picker.MinDate = DateTimeTools.Min(PICKER_MAX_SUPPORTED, DateTimeTools.Max(this.Minimum, PICKER_MIN_SUPPORTED));
			Picker.MaxDate = DateTimeTools.Max(PICKER_MIN_SUPPORTED, DateTimeTools.Min(this.Maximum, PICKER_MAX_SUPPORTED));
		}

		public System.DateTime? Value
		{
			get { return (System.DateTime?) GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public bool Nullable
		{
			get { return (bool) GetValue(NullableProperty); }
			set { SetValue(NullableProperty, value); }
		}

		public System.DateTime Minimum
		{
			get
			{
				return (System.DateTime) GetValue(MinimumProperty);
			}
			set
			{
				SetValue(MinimumProperty, value);
			}
		}

		public System.DateTime Maximum
		{
			get
			{
				return (System.DateTime)GetValue(MaximumProperty);
			}
			set
			{
				SetValue(MaximumProperty, value);
			}
		}

		private void DateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			if (_isInternalChanging)
				return;

			_isInternalChanging = true;
			// An unchecked picker means no date, so Value becomes null.
			this.SetValue(ValueProperty, Picker.Checked ? new System.DateTime?(Picker.Value) : null);
			_isInternalChanging = false;
		}
	}
}
