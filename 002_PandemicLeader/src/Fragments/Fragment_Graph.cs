/*
 * Plots active infected, recovered and dead counts from the first Pandemic record with OxyPlot,
 * using hour index divided by 10 on the x axis. CreatePlotModel builds the axes and fills all
 * three series from index 0 to Parameter.Hour_Counter. Checkboxes add or remove a series, and the
 * radio group picks a window of all, the last 30 or the last 50 indices and rebuilds the points. A
 * Realm subscription on Parameter appends the newest point on each change and slides the window
 * when it does not start at zero. The fields points and offset and the three visibility flags are
 * shared by all of these handlers and by Modify_YMin and Modify_YMax.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;

using OxyPlot;
using OxyPlot.Xamarin.Android;
using OxyPlot.Axes;
using OxyPlot.Series;

using Realms;

using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Fragments
{
    public class Fragment_Graph : AndroidX.Fragment.App.Fragment
    {
        PlotView p_view;
        PlotModel plotModel;
        ImageButton b_cancel;

        LinearAxis x_axis, y_axis;
        LineSeries series_infected, series_recovered, series_dead; 
        CheckBox cb_infected, cb_recovered, cb_dead;
        RadioGroup radio_timeline;

        Pandemic pandemic;
        Parameter parameters;
        IDisposable token;

        /// <summary>
        /// points counts the data points held in each series; offset is the first hour index shown,
        /// and it is also the Skip count used for the y range.
        /// </summary>
        int points, offset;
        /// <summary>
        /// These flags mirror the checkboxes; Modify_YMin and Modify_YMax read them to choose which
        /// arrays set the y range.
        /// </summary>
        bool infected, recovered, dead;

        ICommunicator mcallback;

        public interface ICommunicator
        {
            Realm Get_Realm();
            void Click(int sound);
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            try
            {
                mcallback = (ICommunicator)context;
            }
            catch (Exception)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            // Ends the Parameter subscription made in OnCreateView, so no points are appended
            // after the fragment is destroyed.
            token.Dispose();
            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_graph, container, false);

            // Active_Infected, Recovered and Dead are indexed by hour, from 0 up to
            // Parameter.Hour_Counter.
            pandemic = mcallback.Get_Realm().All<Pandemic>().First();
            parameters = mcallback.Get_Realm().All<Parameter>().First();

            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);
            b_cancel.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
            };

            // All three start true because CreatePlotModel adds all three series.
            infected = true;
            recovered = true;
            dead = true;

            p_view = view.FindViewById<PlotView>(Resource.Id.p_view);
             // CreatePlotModel must run before any handler below fires, since those handlers use
             // plotModel, the axes and the series it creates; it also sets points to Hour_Counter
             // + 1.
             p_view.Model = CreatePlotModel();

            cb_infected = view.FindViewById<CheckBox>(Resource.Id.cb_infected);
            cb_infected.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                infected = e.IsChecked;
                // Re-adding a series appends it to the end of the series list, so its drawing
                // order can change after it is toggled.
                if (e.IsChecked)
                    plotModel.Series.Add(series_infected);
                else
                    plotModel.Series.Remove(series_infected);

                // Both range methods go by the flags just updated, so the y axis is fitted to the
                // series still visible.
                Modify_YMin();
                Modify_YMax();
                p_view.InvalidatePlot(true);
            };

            cb_recovered = view.FindViewById<CheckBox>(Resource.Id.cb_recovered);
            cb_recovered.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                recovered = e.IsChecked;
                if (e.IsChecked)
                    plotModel.Series.Add(series_recovered);
                else
                    plotModel.Series.Remove(series_recovered);

                Modify_YMin();
                Modify_YMax();
                p_view.InvalidatePlot(true);
            };

            cb_dead = view.FindViewById<CheckBox>(Resource.Id.cb_dead);
            cb_dead.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                dead = e.IsChecked;
                if (e.IsChecked)
                    plotModel.Series.Add(series_dead);
                else
                    plotModel.Series.Remove(series_dead);

                Modify_YMin();
                Modify_YMax();
                p_view.InvalidatePlot(true);
            };

            radio_timeline = view.FindViewById<RadioGroup>(Resource.Id.radio_timeline);
            // Child 1 is enabled once Day_Counter exceeds 3, and child 2 once it exceeds 5; the
            // nesting means child 2 is only ever enabled along with child 1.
            if (parameters.Day_Counter > 3)
            {
                var radiobutton = radio_timeline.GetChildAt(1) as RadioButton;
                radiobutton.Enabled = true;
                radiobutton.SetTextColor(Android.Graphics.Color.White);
                radiobutton.ButtonTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.White);

                if (parameters.Day_Counter > 5)
                {
                    var radiobutton_2 = radio_timeline.GetChildAt(2) as RadioButton;
                    radiobutton_2.Enabled = true;
                    radiobutton_2.SetTextColor(Android.Graphics.Color.White);
                    radiobutton_2.ButtonTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.White);
                }
            }
            radio_timeline.CheckedChange += delegate (object sender, RadioGroup.CheckedChangeEventArgs e)
            {
                // The handler rebuilds the series from scratch. With Hour_Counter 120 and rb_30,
                // offset is 90, the x axis runs from 9.0 to 12.1, and the loop adds indices 90 to
                // 120, leaving points at 31. Any id other than rb_all and rb_30 gives offset
                // Hour_Counter - 50.
                points = 0;
                if (e.CheckedId == Resource.Id.rb_all)
                    offset = 0;
                else if (e.CheckedId == Resource.Id.rb_30)
                    offset = parameters.Hour_Counter - 30;
                else
                    offset = parameters.Hour_Counter - 50;

                x_axis.Minimum = offset / 10.0;
                x_axis.Maximum = (parameters.Hour_Counter+1) / 10.0;

                Modify_YMin();
                Modify_YMax();

                series_infected.Points.Clear();
                series_recovered.Points.Clear();
                series_dead.Points.Clear();

                for (int i = offset; i < parameters.Hour_Counter + 1; i++)
                {
                    points++;
                    series_infected.Points.Add(new DataPoint(i / 10.0, (int)pandemic.Active_Infected[i]));
                    series_recovered.Points.Add(new DataPoint(i / 10.0, (int)pandemic.Recovered[i]));
                    series_dead.Points.Add(new DataPoint(i / 10.0, (int)pandemic.Dead[i]));
                }

                p_view.InvalidatePlot(true);
            };


            // The guard lets only one point be added per hour. After a rebuild, points equals
            // Hour_Counter - offset + 1, so the condition is false until Hour_Counter grows. With
            // offset 0, Hour_Counter 120 and points 121, a move to hour 121 passes (121 <= 121)
            // and raises points to 122. A change that leaves the hour alone fails (122 <= 121).
            token = mcallback.Get_Realm().All<Parameter>().SubscribeForNotifications((sender2, changes, error) =>
            {
                if (changes != null && points <= (parameters.Hour_Counter - offset))
                {
                    // A window that starts after zero slides forward: offset grows and points
                    // stays the same, so with offset 90 and 31 points a new hour moves offset to
                    // 91.
                    if (offset > 0)
                        offset++;
                    else
                        points++;

                    x_axis.Minimum = offset / 10.0;
                    x_axis.Maximum = (parameters.Hour_Counter + 1) / 10.0;

                    Modify_YMin();
                    Modify_YMax();

                    series_infected.Points.Add(new DataPoint(parameters.Hour_Counter / 10.0, (int)pandemic.Active_Infected[parameters.Hour_Counter]));
                    series_recovered.Points.Add(new DataPoint(parameters.Hour_Counter / 10.0, (int)pandemic.Recovered[parameters.Hour_Counter]));
                    series_dead.Points.Add(new DataPoint(parameters.Hour_Counter / 10.0, (int)pandemic.Dead[parameters.Hour_Counter]));

                    // Dropping the oldest point keeps a sliding window at a fixed width, matching
                    // the offset just incremented.
                    if (offset > 0)
                    {
                        series_infected.Points.RemoveAt(0);
                        series_recovered.Points.RemoveAt(0);
                        series_dead.Points.RemoveAt(0);
                    }

                    p_view.InvalidatePlot(true);
                }
            });

            return view;
        }

        private PlotModel CreatePlotModel()
        {

            plotModel = new PlotModel();
            plotModel.PlotAreaBorderColor = OxyColors.White;
            plotModel.TextColor = OxyColors.White;

            // Define Axis
            x_axis = new LinearAxis { Title = Resources.GetString(Resource.String.l_days), TitleColor = OxyColors.White,
                TicklineColor = OxyColors.White, Position = AxisPosition.Bottom, AbsoluteMinimum = 0, Minimum = 0, Maximum = (parameters.Hour_Counter + 1) / 10.0, UseSuperExponentialFormat = true };
            // The x axis ends at (Hour_Counter + 1) / 10. The y maximum is the larger peak of
            // infected and recovered over the whole arrays times 1.3, giving headroom: a peak of
            // 1000 gives 1300. Dead values do not affect this first range.
            y_axis = new LinearAxis { TitleColor = OxyColors.White, TicklineColor = OxyColors.White, Position = AxisPosition.Left, AbsoluteMinimum = 0, 
                Minimum = 0, Maximum = Math.Max(pandemic.Active_Infected.Max(), pandemic.Recovered.Max()) * 1.3, UseSuperExponentialFormat = true };

            // With pan and zoom turned off, the axis ranges change only through the code here.
            x_axis.IsPanEnabled = false;
            x_axis.IsZoomEnabled = false;
            y_axis.IsPanEnabled = false;
            y_axis.IsZoomEnabled = false;

            plotModel.Axes.Add(x_axis);
            plotModel.Axes.Add(y_axis);

            // Define Series
            series_infected = new LineSeries();
            series_recovered = new LineSeries();
            series_dead = new LineSeries();

            series_infected.Title = Resources.GetString(Resource.String.l_infected);
            series_recovered.Title = Resources.GetString(Resource.String.l_recovered);
            series_dead.Title = Resources.GetString(Resource.String.l_dead);

            // With no interpolation, points are joined by straight segments.
            series_infected.InterpolationAlgorithm = null;
            series_recovered.InterpolationAlgorithm = null;
            series_dead.InterpolationAlgorithm = null;

            series_infected.Color = OxyColors.Red;
            series_recovered.Color = OxyColors.Green;
            series_dead.Color = OxyColors.Gray;

            // points starts at its default of zero, so after this loop it equals Hour_Counter + 1,
            // the count the notification guard relies on.
            for(int i =0; i< parameters.Hour_Counter+1; i++)
            {
                points++;
                series_infected.Points.Add(new DataPoint(i / 10.0, (int)pandemic.Active_Infected[i]));
                series_recovered.Points.Add(new DataPoint(i / 10.0, (int)pandemic.Recovered[i]));
                series_dead.Points.Add(new DataPoint(i / 10.0, (int)pandemic.Dead[i]));
            }


            plotModel.Series.Add(series_infected);
            plotModel.Series.Add(series_recovered);
            plotModel.Series.Add(series_dead);

            return plotModel;
        }


        /// <summary>
        /// Maximum is 1.3 times the peak from offset on. If infected and recovered are both shown,
        /// only those two count, even when dead is shown. Infected alone uses infected, and
        /// infected with dead uses both. Recovered without infected uses recovered and leaves dead
        /// out. When nothing is checked, dead is used.
        /// </summary>
        private void Modify_YMax()
        {
            if (infected && recovered)
                y_axis.Maximum = Math.Max(pandemic.Active_Infected.Skip(offset).Max(), pandemic.Recovered.Skip(offset).Max()) * 1.3;
            else if (infected && !dead)
                y_axis.Maximum = pandemic.Active_Infected.Skip(offset).Max() * 1.3;
            else if (infected && dead)
                y_axis.Maximum = Math.Max(pandemic.Active_Infected.Skip(offset).Max(), pandemic.Dead.Skip(offset).Max()) * 1.3;
            else if (recovered)
                y_axis.Maximum = pandemic.Recovered.Skip(offset).Max() * 1.3;
            else // dead only
                y_axis.Maximum = pandemic.Dead.Skip(offset).Max() * 1.3;
            
        }

        /// <summary>
        /// Minimum is the lowest value from offset on. Infected and recovered without dead use both
        /// of those. Infected with dead uses those two and leaves recovered out. Recovered alone
        /// uses recovered, and infected alone uses infected. Every other case, including nothing
        /// checked, uses dead.
        /// </summary>
        private void Modify_YMin()
        {
            if (infected && recovered && !dead)
                y_axis.Minimum = Math.Min(pandemic.Active_Infected.Skip(offset).Min(), pandemic.Recovered.Skip(offset).Min());
            else if (infected && dead)
                y_axis.Minimum = Math.Min(pandemic.Active_Infected.Skip(offset).Min(), pandemic.Dead.Skip(offset).Min());
            else if (!infected && recovered && !dead)
                y_axis.Minimum = pandemic.Recovered.Skip(offset).Min();
            else if (infected)
                y_axis.Minimum = pandemic.Active_Infected.Skip(offset).Min();
            else // dead
                y_axis.Minimum = pandemic.Dead.Skip(offset).Min();
        }

    }
}
