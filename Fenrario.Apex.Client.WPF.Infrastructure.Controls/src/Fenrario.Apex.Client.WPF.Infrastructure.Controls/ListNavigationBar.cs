/*
 * Builds a fixed, non-customisable toolbar with first, previous, next and last buttons plus a text
 * readout of the current position. Each button's Command is bound two-way to a matching ICommand
 * dependency property on the bar, and the readout label is bound to CurrentItemPositionText, so a
 * host drives navigation by setting or binding those properties. Button images are built once per
 * instance from vector paths, and the keyboard shortcuts Alt+Home, Alt+Left, Alt+Right and Alt+End
 * are attached to the same buttons.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Bars;
using ListNavigationBarResources = Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources.ListNavigationBar;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class ListNavigationBar : Bar
    {
        /// <summary>
        /// Registered without metadata, so each command defaults to null until it is set or bound,
        /// and a button bound to a null command invokes nothing.
        /// </summary>
        public static readonly DependencyProperty MoveFirstCommandProperty = DependencyProperty.Register("MoveFirstCommand", typeof(ICommand), typeof(ListNavigationBar));
        public static readonly DependencyProperty MoveNextCommandProperty = DependencyProperty.Register("MoveNextCommand", typeof(ICommand), typeof(ListNavigationBar));
        public static readonly DependencyProperty MovePreviousCommandProperty = DependencyProperty.Register("MovePreviousCommand", typeof(ICommand), typeof(ListNavigationBar));
        public static readonly DependencyProperty MoveLastCommandProperty = DependencyProperty.Register("MoveLastCommand", typeof(ICommand), typeof(ListNavigationBar));
        /// <summary>
        /// Text shown in the label after the buttons; the label's content binding reads this value,
        /// and null leaves the label empty.
        /// </summary>
        public static readonly DependencyProperty CurrentItemPositionTextProperty = DependencyProperty.Register("CurrentItemPositionText", typeof(string), typeof(ListNavigationBar));

        /// <summary>
        /// Created by InitializeControl from the constructor; SetNavigationCommands dereferences
        /// them, so they are non-null from construction on.
        /// </summary>
        private BarButtonItem _moveFirstButton;
        private BarButtonItem _movePreviousButton;
        private BarButtonItem _moveNextButton;
        private BarButtonItem _moveLastButton;
        private BarStaticItem _currentItemPositionBarItem;
        /// <summary>
        /// Field initializers run before the constructor body, so these images exist when
        /// InitializeControl hands them to the buttons. In each pair the first path is drawn in
        /// light gray beneath the second, black one, and is the same outline shifted 10 units right
        /// and down, e.g. 10,0 becomes 20,10.
        /// </summary>
        private readonly DrawingImage _moveFirstImage = CreateButtonImage(Geometry.Parse("M 0,0 M 110,110 M 20,10 L 20,110 40,110 40,10 M 95,10 L 95,110 45,60 Z"), Geometry.Parse("M 0,0 M 110,110 M 10,0  L 10,100 30,100 30,0  M 85,0  L 85,100 35,50 Z"));
        private readonly DrawingImage _movePreviousImage = CreateButtonImage(Geometry.Parse("M 0,0 M 110,110 M 85,10 L 85,110 35,60 Z"), Geometry.Parse("M 0,0 M 110,110 M 75,0  L 75,100 25,50 Z"));
        private readonly DrawingImage _moveNextImage = CreateButtonImage(Geometry.Parse("M 0,0 M 110,110 M 40,10 L 40,110 90,60 Z"), Geometry.Parse("M 0,0 M 110,110 M 30,0  L 30,100 80,50 Z"));
        private readonly DrawingImage _moveLastImage = CreateButtonImage(Geometry.Parse("M 0,0 M 110,110 M 25,10 L 25,110 75,60 M 80,10 L 80,110 100,110 100,10 Z"), Geometry.Parse("M 0,0 M 110,110 M 15,0  L 15,100 65,50 M 70, 0 L 70,100  90,100  90, 0 Z"));

        /// <summary>
        /// Turns off quick customization, dragging, dropping, hiding, renaming and the
        /// customization menu so users cannot rearrange the bar, while still letting it collapse;
        /// the items are added last.
        /// </summary>
        public ListNavigationBar()
        {
            AllowQuickCustomization = DevExpress.Utils.DefaultBoolean.False;
            ShowDragWidget = false;
            AllowCollapse = true;
            AllowDrop = false;
            AllowCustomizationMenu = false;
            AllowHide = DevExpress.Utils.DefaultBoolean.False;
            AllowRename = false;
            Caption = ListNavigationBarResources.ListNavigationBarTitle;

            InitializeControl();
        }

        public ICommand MoveFirstCommand
        {
            get
            {
                return (ICommand)GetValue(MoveFirstCommandProperty);
            }
            set
            {
                SetValue(MoveFirstCommandProperty, value);
            }
        }

        public ICommand MoveNextCommand
        {
            get
            {
                return (ICommand)GetValue(MoveNextCommandProperty);
            }
            set
            {
                SetValue(MoveNextCommandProperty, value);
            }
        }

        public ICommand MovePreviousCommand
        {
            get
            {
                return (ICommand)GetValue(MovePreviousCommandProperty);
            }
            set
            {
                SetValue(MovePreviousCommandProperty, value);
            }
        }

        public ICommand MoveLastCommand
        {
            get
            {
                return (ICommand)GetValue(MoveLastCommandProperty);
            }
            set
            {
                SetValue(MoveLastCommandProperty, value);
            }
        }

        public string CurrentItemPositionText
        {
            get
            {
                return (string)GetValue(CurrentItemPositionTextProperty);
            }
            set
            {
                SetValue(CurrentItemPositionTextProperty, value);
            }
        }

        /// <summary>
        /// Parameters run first, previous, next, last, which differs from the order the dependency
        /// properties are declared in, so callers must pass them in this order to wire the intended
        /// buttons.
        /// </summary>
        public void SetNavigationCommands(ICommand moveFirstCommand, ICommand movePreviousCommand, ICommand moveNextCommand, ICommand moveLastCommand)
        {
            _moveFirstButton.Command = moveFirstCommand;
            _movePreviousButton.Command = movePreviousCommand;
            _moveNextButton.Command = moveNextCommand;
            _moveLastButton.Command = moveLastCommand;
        }

        /// <summary>
        /// Must run after the images exist and before SetNavigationCommands is used. The order of
        /// adding to ItemLinks is the on-screen order, with the position readout placed after the
        /// last button.
        /// </summary>
        private void InitializeControl()
        {
            // The property name rather than the property is passed so CreateCommandButton can
            // build a binding path to it; Alt is combined with Home, Left, Right and End.
            _moveFirstButton = CreateCommandButton("MoveFirstButton", ListNavigationBarResources.MoveFirstTooltip, _moveFirstImage, MoveFirstCommandProperty.Name, new KeyGesture(Key.Home, ModifierKeys.Alt));
            _movePreviousButton = CreateCommandButton("MovePreviousButton", ListNavigationBarResources.MovePreviousTooltip, _movePreviousImage, MovePreviousCommandProperty.Name, new KeyGesture(Key.Left, ModifierKeys.Alt));
            _moveNextButton = CreateCommandButton("MoveNextButton", ListNavigationBarResources.MoveNextTooltip, _moveNextImage, MoveNextCommandProperty.Name, new KeyGesture(Key.Right, ModifierKeys.Alt));
            _moveLastButton = CreateCommandButton("MoveLastButton", ListNavigationBarResources.MoveLastTooltip, _moveLastImage, MoveLastCommandProperty.Name, new KeyGesture(Key.End, ModifierKeys.Alt));

            // The readout is built as a template whose Label binds its content to
            // CurrentItemPositionText on this bar, so each change to that property updates the
            // text; the negative vertical margin trims the label's height inside the bar.
            var textBlockFactory = new FrameworkElementFactory(typeof(System.Windows.Controls.Label));
            textBlockFactory.SetValue(FrameworkElement.MarginProperty, new Thickness(0, -2, 0, -2));
            textBlockFactory.SetBinding(System.Windows.Controls.Label.ContentProperty, new System.Windows.Data.Binding { Source = this, Path = new System.Windows.PropertyPath(CurrentItemPositionTextProperty.Name), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged, Mode = System.Windows.Data.BindingMode.TwoWay });
            // Fill sizing lets the readout take the width left over after the buttons.
            _currentItemPositionBarItem = new BarStaticItem
            {
                Alignment = BarItemAlignment.Near,
                AutoSizeMode = BarItemAutoSizeMode.Fill,
                ContentTemplate = new DataTemplate { VisualTree = textBlockFactory }
            };

            ItemLinks.Add(_moveFirstButton);
            ItemLinks.Add(_movePreviousButton);
            ItemLinks.Add(_moveNextButton);
            ItemLinks.Add(_moveLastButton);
            ItemLinks.Add(_currentItemPositionBarItem);
        }

        /// <summary>
        /// The tooltip text also becomes the button's Content; keyGesture defaults to null, giving
        /// a button without a shortcut.
        /// </summary>
        private BarButtonItem CreateCommandButton(string buttonName, string buttonTooltip, DrawingImage buttonImage, string commandPropertyPath, KeyGesture keyGesture = null)
        {
            var nButton = new BarButtonItem
            {
                Name = buttonName,
                Content = buttonTooltip,
                Glyph = buttonImage,
                GlyphAlignment = System.Windows.Controls.Dock.Bottom,
                KeyGesture = keyGesture
            };
            // Binding to this bar by property path keeps the button's Command in step with the
            // matching dependency property in both directions, so replacing the property's value
            // later also replaces the button's command.
            nButton.SetBinding(BarItem.CommandProperty, new System.Windows.Data.Binding { Source = this, Path = new System.Windows.PropertyPath(commandPropertyPath), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged, Mode = System.Windows.Data.BindingMode.TwoWay });

            return nButton;
        }

        /// <summary>
        /// Layers two filled shapes with no outline pen: the background geometry in light gray
        /// first, then the foreground in black on top, since later children of a DrawingGroup draw
        /// over earlier ones.
        /// </summary>
        private static DrawingImage CreateButtonImage(Geometry backgroundGeometry, Geometry foregroundGeometry)
        {
            return new DrawingImage(new DrawingGroup
            {
                Children = new DrawingCollection
                {
                    new GeometryDrawing(new SolidColorBrush(Colors.LightGray), null, backgroundGeometry),
                    new GeometryDrawing(new SolidColorBrush(Colors.Black), null, foregroundGeometry)
                }
            });
        }
    }
}
