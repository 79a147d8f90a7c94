/*
 * Splits the inherited content grid into two equal-width columns over two rows. The top row takes
 * all remaining height, and the bottom row is fixed at 96 units.
 */
using Xamarin.Forms;

namespace ToyDozerApp.Controls
{
	public class ControlTwoBottomButtons : ControlBase
	{
		Color LightGray = Color.FromHex("#B7B7B7");
		Color ActiveGreen = Color.FromHex("4DC470");

		public ControlTwoBottomButtons()
		{
			ControlContentGrid.ColumnDefinitions = new ColumnDefinitionCollection()
			{
				new ColumnDefinition(){ Width = new GridLength(1, GridUnitType.Star) },
				new ColumnDefinition(){ Width = new GridLength(1, GridUnitType.Star) },
			};
			ControlContentGrid.RowDefinitions = new RowDefinitionCollection()
			{
				new RowDefinition(){ Height = new GridLength(1, GridUnitType.Star) },
				new RowDefinition(){ Height = 96 },
			};
		}

	}
}
