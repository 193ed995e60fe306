/*
 * Holds one text of an enum field with a default flag; AllowMultiple lets a field carry several
 * such texts.
 */
using System;

namespace PPM.TextPresentation
{
	/// <summary>
	/// Текстовое представление значения перечисления
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class AddStringAttribute : Attribute
	{
		public AddStringAttribute(string text, bool isDefault)
		{
			Text = text;
			IsDefault = isDefault;
		}

		public string Text { get; private set; }

		public bool IsDefault { get; private set; }
	}
}
