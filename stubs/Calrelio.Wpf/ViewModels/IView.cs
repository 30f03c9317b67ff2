// Stand-in for Calrelio.Wpf's IView: what every view of a view model is.
namespace Calrelio.Wpf.ViewModels
{
	public interface IView
	{
	}
}
