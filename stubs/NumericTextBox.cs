/*
 * Stand-in for Agilent.Api.Controls.NumericTextBox, a control of Agilent's
 * control library that can't be had here. It is a small working replacement
 * with only the members formDdsSequenceInput uses: a TextBox holding one
 * number, shown with DecimalPlaces decimals and kept between Minimum and
 * Maximum.
 * */
using System;
using System.Globalization;

namespace Agilent.Api.Controls
{
	public class NumericTextBox : System.Windows.Forms.TextBox
	{
		private double value;
		private uint decimalPlaces;
		private double minimum = double.MinValue;
		private double maximum = double.MaxValue;
		private bool allowSpace = true;
		private string shownText = "";	/* The text last written by the control. */

		public NumericTextBox()
		{
			ShowValue();
		}

		#region Property Get Set
		/// <summary>
		/// The number shown. It keeps its full precision until the text is edited
		/// and validated, so that reading back an untouched box changes nothing.
		/// </summary>
		public double Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = Math.Min(Math.Max(value, this.minimum), this.maximum);
				ShowValue();
			}
		}

		public uint DecimalPlaces
		{
			get
			{
				return this.decimalPlaces;
			}
			set
			{
				this.decimalPlaces = value;
				ShowValue();
			}
		}

		public double Minimum
		{
			get
			{
				return this.minimum;
			}
			set
			{
				this.minimum = value;
				this.Value = this.value;
			}
		}

		public double Maximum
		{
			get
			{
				return this.maximum;
			}
			set
			{
				this.maximum = value;
				this.Value = this.value;
			}
		}

		/// <summary>
		/// When true, spaces typed inside the number (digit grouping) are ignored;
		/// when false, a text with inner spaces is no number.
		/// </summary>
		public bool AllowSpace
		{
			get
			{
				return this.allowSpace;
			}
			set
			{
				this.allowSpace = value;
			}
		}
		#endregion

		/// <summary>
		/// Takes the typed text as the new value, clamped to Minimum and Maximum,
		/// and rewrites it. A text that is no number brings back the last value.
		/// </summary>
		public void Validate()
		{
			if (this.Text != this.shownText)
			{
				string text = this.allowSpace ? this.Text.Replace(" ", "") : this.Text;
				double typed;
				if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed) &&
					!double.IsNaN(typed))
				{
					this.value = Math.Min(Math.Max(typed, this.minimum), this.maximum);
				}
			}
			ShowValue();
		}

		private void ShowValue()
		{
			this.shownText = this.value.ToString("F" + this.decimalPlaces, CultureInfo.CurrentCulture);
			this.Text = this.shownText;
		}
	}
}
