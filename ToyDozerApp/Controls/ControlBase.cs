/*
 * Abstract base for custom views. The constructor makes an outer grid the view's content, gives it
 * a single star-sized row, and places ControlContentGrid in its only cell. Subclasses lay out
 * their own children in ControlContentGrid.
 */
using Xamarin;
using System.ComponentModel;
using Xamarin.Forms;
using System.Runtime.CompilerServices;

namespace ToyDozerApp.Controls
{
	public abstract class ControlBase : ContentView
	{
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises this class's own PropertyChanged event. When no name is passed, CallerMemberName
		/// supplies the name of the calling property.
		/// </summary>
		protected void RaisePropertyChanged([CallerMemberName]string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// These static colors are shared by all instances and subclasses. Color_Text is also used
		/// as the Title label's text color.
		/// </summary>
		protected static Color Color_Text = Color.FromHex("#999999");
		protected static Color Color_Background = Color.FromHex("#444444");
		Grid ControlGrid = new Grid();
		Label Title = new Label()
		{
			TextColor = Color_Text,
			FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
			HorizontalTextAlignment = TextAlignment.Start,
			VerticalTextAlignment = TextAlignment.Center,
			Margin = new Thickness(8),

		};
		protected Grid ControlContentGrid = new Grid();

		public ControlBase()
		{
			Content = ControlGrid;
			Padding = 0;
			BackgroundColor = Color.Transparent;
			ControlGrid.RowDefinitions = new RowDefinitionCollection() { new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) } };
			// ControlContentGrid fills cell (0, 0), which is the single star row of the outer
			// grid, so it takes all the space the view gets.
			ControlGrid.Children.Add(ControlContentGrid, left: 0, top: 0);
		}

		string _controlTitle;
		public string ControlTitle
		{
			get { return _controlTitle; }
			// Assigning the same text again does nothing. A new value is stored and copied into
			// the Title label's Text.
			set
			{
				if (_controlTitle == value)
					return;

				_controlTitle = value;
				Title.Text = value;

			}
		}
	}
}
