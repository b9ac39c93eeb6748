// Stands in for DevExpress (DevExpress.Xpf.Editors.Settings): the editor settings that a grid column is given.
using System;
using System.Windows;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Editors.Settings
{
	public enum EditSettingsHorizontalAlignment
	{
		Default,
		Left,
		Right,
		Center
	}

	/// <summary>
	/// These settings only hold values in this stub, and no editor is built or set up from them; in
	/// DevExpress, a grid column creates its cell editors from its settings.
	/// </summary>
	public class BaseEditSettings : DependencyObject
	{
		public static readonly DependencyProperty HorizontalContentAlignmentProperty = Dp.Register<BaseEditSettings, EditSettingsHorizontalAlignment>("HorizontalContentAlignment");
		public static readonly DependencyProperty DisplayFormatProperty = Dp.Register<BaseEditSettings, string>("DisplayFormat");

		public EditSettingsHorizontalAlignment HorizontalContentAlignment { get { return (EditSettingsHorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); } set { SetValue(HorizontalContentAlignmentProperty, value); } }

		public string DisplayFormat { get { return (string)GetValue(DisplayFormatProperty); } set { SetValue(DisplayFormatProperty, value); } }
	}

	public class TextEditSettings : BaseEditSettings
	{
		public static readonly DependencyProperty MaskProperty = Dp.Register<TextEditSettings, string>("Mask");
		public static readonly DependencyProperty MaskTypeProperty = Dp.Register<TextEditSettings, MaskType>("MaskType");
		public static readonly DependencyProperty MaskUseAsDisplayFormatProperty = Dp.Register<TextEditSettings, bool>("MaskUseAsDisplayFormat");
		public static readonly DependencyProperty TextWrappingProperty = Dp.Register<TextEditSettings, TextWrapping>("TextWrapping");

		public string Mask { get { return (string)GetValue(MaskProperty); } set { SetValue(MaskProperty, value); } }

		public MaskType MaskType { get { return (MaskType)GetValue(MaskTypeProperty); } set { SetValue(MaskTypeProperty, value); } }

		public bool MaskUseAsDisplayFormat { get { return (bool)GetValue(MaskUseAsDisplayFormatProperty); } set { SetValue(MaskUseAsDisplayFormatProperty, value); } }

		public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
	}

	public class DateEditSettings : TextEditSettings
	{
	}

	public class CheckEditSettings : BaseEditSettings
	{
	}
}
