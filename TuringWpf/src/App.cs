using System.Windows;

namespace TuringWpf
{
	/// <summary>
	/// Logika interakcji dla klasy App.xaml.
	/// </summary>
	public partial class App : Application
	{
	}
}
