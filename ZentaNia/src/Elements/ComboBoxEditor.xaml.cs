/*
 * Numeric spin editor that holds a double Value kept between Minimum and Maximum, stepped by
 * OneStep through the up and down buttons, the mouse wheel and the arrow keys. The TextBoxValue
 * child holds the text, and the fractional, length, tooltip and error wrappers forward to it.
 * Return pushes Value to its binding source. Losing focus rewrites the box text from the value
 * through SpinConverter. Text edits are raised again as the bubbling TextChanged routed event.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ZentaNia.Core;
using ZentaNia.Core.Presentation;
using ZentaNia.Display;
using Math = System.Math;

namespace ZentaNia.Elements
{
	public partial class SpinEditor
	{
		#region Dependency Properties

		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register("Value", typeof(double), typeof(SpinEditor), new PropertyMetadata((double)0));
		/// <summary>
		/// OneStep is registered without metadata, so it defaults to 0 and stepping changes nothing
		/// until it is set.
		/// </summary>
		public static readonly DependencyProperty OneStepProperty =
			DependencyProperty.Register("OneStep", typeof(double), typeof(SpinEditor));

		public static readonly DependencyProperty MinimumProperty =
			DependencyProperty.Register("Minimum", typeof(double), typeof(SpinEditor), new PropertyMetadata(double.MinValue));

		public static readonly DependencyProperty MaximumProperty =
			DependencyProperty.Register("Maximum", typeof(double), typeof(SpinEditor), new PropertyMetadata(double.MaxValue));

		#endregion Dependency Properties

		#region CLR wrapping

		public double Minimum
		{
			get { return (double)GetValue(MinimumProperty); }
			set { SetValue(MinimumProperty, value); }
		}

		public double Maximum
		{
			get { return (double)GetValue(MaximumProperty); }
			set { SetValue(MaximumProperty, value); }
		}

		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			// Clamping happens only through this wrapper; bindings and direct SetValue calls
			// bypass it, which is why IsNumberValid can be false. For example, with Minimum 0 and
			// Maximum 10, setting 12 stores 10.
			set { SetValue(ValueProperty, Math.Max(Minimum, Math.Min(Maximum, value))); }
		}

		public double OneStep
		{
			get { return (double)GetValue(OneStepProperty); }
			set { SetValue(OneStepProperty, value); }
		}

		public bool IsFractional
		{
			get { return TextBoxValue.IsFractional; }
			set { TextBoxValue.IsFractional = value; }
		}

		public int MaxTextLength
		{
			get { return TextBoxValue.MaxLength; }
			set { TextBoxValue.MaxLength = value; }
		}

		public bool HasTextError => TextBoxValue.HasError;
		public bool HasError => TextBoxValue.HasError || !IsNumberValid;
		public bool IsNumberValid => Value >= Minimum && Value <= Maximum;
		public bool IsEnabledToolTip { get { return TextBoxValue.IsEnabledToolTip; } set { TextBoxValue.IsEnabledToolTip = value; } }

		#endregion CLR wrapping

		#region Routed events

		public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SpinEditor));

		public event RoutedEventHandler TextChanged
		{
			add { AddHandler(TextChangedEvent, value); }
			remove { RemoveHandler(TextChangedEvent, value); }
		}

		#endregion Routed events

		public SpinEditor()
		{
			InitializeComponent();
		}

		private void ButtonUp_Click(object sender, RoutedEventArgs e)
		{
			IncreaseValue();
			TextBoxValue.DelayDropFocus();
		}

		private void ButtonDown_Click(object sender, RoutedEventArgs e)
		{
			DecreaseValue();
			TextBoxValue.DelayDropFocus();
		}

		/// <summary>
		/// The step is capped at Maximum before the setter clamps again, and the stored value is
		/// returned; for example, Value 9.5 with OneStep 1 and Maximum 10 gives 10.
		/// </summary>
		public double IncreaseValue() => Value = Math.Min(Value + OneStep, Maximum);

		public double DecreaseValue() => Value = Math.Max(Value - OneStep, Minimum);

		private void Spinner_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			// Any delta that is not positive, including 0, counts as a step down.
			if (e.Delta > 0)
				IncreaseValue();
			else
				DecreaseValue();
		}

		private void Spinner_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Up)
				IncreaseValue();
			else if (e.Key == Key.Down)
				DecreaseValue();
			else if (e.Key == Key.Return)
				UpdateSource();
		}

		/// <summary>
		/// The value is pushed only when a binding exists, has no validation error and is active;
		/// otherwise the edited value stays on the control alone.
		/// </summary>
		private void UpdateSource()
		{
			var expression = GetBindingExpression(ValueProperty);
			if (expression != null &&
				!expression.HasError &&
				expression.Status == BindingStatus.Active)
			{
				expression.UpdateSource();
			}
		}

		private void Spinner_LostFocus(object sender, RoutedEventArgs e)
		{
			// When the input is fractional and has no error, the text is simply reformatted from
			// Value.
			if (IsFractional && !TextBoxValue.HasError)
			{
				TextBoxValue.OriginalText = Value2Text(Value);
				return;
			}

			var value = Value;
			// TryParse sets value to 0 on failure, so it is restored from Value. Parsed text is
			// then clamped, so "15" with Maximum 10 is written back as 10. Only the text changes
			// here; Value is left as it is.
			if (!double.TryParse(TextBoxValue.OriginalText, out value))
				value = Value;
			value = Math.Max(Math.Min(Maximum, value), Minimum);
			TextBoxValue.OriginalText = Value2Text(value);
		}

		private static string Value2Text(double digit)
		{
			return new SpinConverter().Convert(digit, typeof(string), 3, CultureInfo.CurrentUICulture).ToString();
		}

		private void TextBoxValue_TextChanged(object sender, RoutedEventArgs e)
		{
			RaiseEvent(new RoutedEventArgs(TextChangedEvent));
		}
	}
}
