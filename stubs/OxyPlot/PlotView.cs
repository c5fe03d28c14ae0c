// Stand-in for OxyPlot.Xamarin.Android's PlotView: a view holding a plot model of the real
// OxyPlot.Core. Setting the model and InvalidatePlot update it (axes and series data, as before
// drawing); nothing is drawn.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace OxyPlot.Xamarin.Android
{
	[Register("oxyplot/xamarin/android/PlotView")]
	public class PlotView : View
	{
		public PlotView(Context context) : base(context) { }

		PlotModel model;

		public PlotModel Model
		{
			get => model;
			set
			{
				model = value;
				InvalidatePlot();
			}
		}

		public void InvalidatePlot(bool updateData = true) => ((IPlotModel)Model)?.Update(updateData);
	}
}
