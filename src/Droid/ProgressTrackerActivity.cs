/*
 * Shows a user's tracked metric as a line chart in an Android screen built with OxyPlot, with four
 * buttons that pick the time range. Setup takes the buttons and the host layout, hooks up their
 * click handlers, and then calls SetupView, which builds the plot with LoadGraph and adds it to
 * the layout together with two notes. A button click or SetChartType runs UpdateGraph on a
 * background task. UpdateGraph resets the series, and CreateSeries fetches points from
 * UserProfileService, recomputes max and the date window, writes them to the axes and redraws on
 * the UI thread. The fields max, dtMin, dtMax, fs, m_strGraphType and m_selectedTime are shared
 * between LoadGraph and CreateSeries. Both also assume the axis order that LoadGraph sets up: the
 * date axis at index 0 and the value axis at index 1.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BelveDex.Droid.AndroidServices;
using BelveDex.Models.ResponseObjects;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;
using Newtonsoft.Json;
using static Android.Views.View;
using AndroidApp = Android.App.Application;
using AX = AndroidX;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;

using Color = Android.Graphics.Color;

namespace BelveDex.Droid
{
    /// <summary>
    /// Locking the screen to portrait keeps the width read in OnCreate valid, and SetupView uses
    /// that width as the graph's height.
    /// </summary>
    [Activity(Label = "ProgressTrackerViewController", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProgressTrackerActivity : BelveDex.Droid.Activities.ProfileMenuActivityBase
    {
        /// <summary>
        /// Metric key compared against literals such as "steps". The empty default matches none of
        /// them, so the lookups fall back: GetYAdjustment gives 0, GetGraphTitle gives "",
        /// GetYMajor gives 1000, and GetMaxY gives 1 while max is not positive.
        /// </summary>
        private string m_strGraphType = "";
        /// <summary>
        /// Starts at 1 until OnCreate measures the display. SetupView then uses it in pixels as the
        /// height of the graph container.
        /// </summary>
        private int screenWidth = 1;

        protected PlotView m_Graph;
        int m_TextFontSize = 16;
        Button m_btnAll;
        Button m_btnSix;
        Button m_btnThree;
        Button m_btnOne;
        LinearLayout m_LinearLayoutGraph;
        /// <summary>
        /// Series filled by CreateSeries. UpdateGraph replaces it on every fetch, and it is the one
        /// series the model is given.
        /// </summary>
        FunctionSeries fs;
        /// <summary>
        /// Upper bound of the value axis, 0 until first set. GetMaxY returns it whenever it is
        /// positive, so a value from one fetch carries into the next fetch unless that fetch has
        /// points.
        /// </summary>
        int max;
        int min;
        /// <summary>
        /// Null until a range button or a fetch sets them. LoadGraph only copies them onto the date
        /// axis when they are non-null.
        /// </summary>
        DateTime? dtMin;
        DateTime? dtMax;
        Typeface typeface;
        RelativeLayout.LayoutParams param_rr;
        LinearLayout.LayoutParams param_ll;
        RelativeLayout mainRelativeLayout;
        /// <summary>
        /// Sent to the server with each fetch. It also decides which button RestyleButtons
        /// highlights and which empty-data window CreateSeries uses.
        /// </summary>
        Common.eTime m_selectedTime;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetUpToolbar();

            // Setup may later replace this with the layout passed to it.
            mainRelativeLayout = FindViewById<RelativeLayout>(Resource.Id.relativelayout_progresstracker);

            // The display width in pixels is read once here and kept in screenWidth.
            var display = this.WindowManager.DefaultDisplay;
            var size = new Android.Graphics.Point();
            display.GetSize(size);
            screenWidth = size.X;

        }

        /// <summary>
        /// Must run after OnCreate, because SetupView reads screenWidth. The graph starts hidden
        /// and the buttons disabled; that lasts until a fetch, started by SetChartType or a click,
        /// ends with RestyleButtons on the UI thread.
        /// </summary>
        protected void Setup(Button BA, Button B6, Button B3, Button B1, RelativeLayout rl)
        {
            m_btnAll = BA;
            m_btnSix = B6;
            m_btnThree = B3;
            m_btnOne = B1;

            mainRelativeLayout = rl;

            // The All range leaves dtMin and dtMax alone; CreateSeries derives them from the
            // returned points.
            m_btnAll.Click += (sender, e) =>
            {
                m_selectedTime = Common.eTime.All;
                RestyleButtons();
                DisableButtons();
                // The fetch runs off the UI thread. View changes go back through RunOnUiThread,
                // repeating the restyle that UpdateGraph itself already posts.
                Task.Run(() =>
                {
                    UpdateGraph(); 
                    RunOnUiThread(()=>{ 
                        RestyleButtons(); 
                        m_Graph.Visibility = ViewStates.Visible;
                    });
                });
            };
            m_btnSix.Click += (sender, e) =>
            {
                m_selectedTime = Common.eTime.six;
                // A six-month window ending now. CreateSeries overwrites both values whenever the
                // server response is successful.
                dtMin = DateTime.Now.AddMonths(-6);
                dtMax = DateTime.Now;
                RestyleButtons();
                DisableButtons();
                Task.Run(() => { UpdateGraph(); RunOnUiThread(() => { RestyleButtons(); m_Graph.Visibility = ViewStates.Visible; }); });
            };
            m_btnThree.Click += (sender, e) =>
            {
                m_selectedTime = Common.eTime.three;
                dtMin = DateTime.Now.AddMonths(-3);
                dtMax = DateTime.Now;
                RestyleButtons();
                DisableButtons();
                Task.Run(() => { UpdateGraph(); RunOnUiThread(() => { RestyleButtons(); m_Graph.Visibility = ViewStates.Visible; }); });
            };
            m_btnOne.Click += (sender, e) =>
            {
                m_selectedTime = Common.eTime.one;
                dtMin = DateTime.Now.AddMonths(-1);
                dtMax = DateTime.Now;
                RestyleButtons();
                DisableButtons();
                Task.Run(() => { UpdateGraph(); RunOnUiThread(() => { RestyleButtons(); m_Graph.Visibility = ViewStates.Visible; }); });
            };
            SetupView();
            m_Graph.Visibility = ViewStates.Invisible;
            DisableButtons();
        }

        /// <summary>
        /// Keeps a second range request from starting while one is running. RestyleButtons undoes
        /// both the white text and the disabled state.
        /// </summary>
        protected void DisableButtons()
        {
            m_btnAll.SetTextColor( Color.White );
            m_btnAll.Enabled = false;
            m_btnSix.SetTextColor(Color.White);
            m_btnSix.Enabled = false;
            m_btnThree.SetTextColor(Color.White);
            m_btnThree.Enabled = false;
            m_btnOne.SetTextColor(Color.White);
            m_btnOne.Enabled = false;
            m_Graph.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Builds a smoothed series with circle markers (canonical spline) and stores it in fs. It
        /// does not add the series to a model; LoadGraph and CreateSeries do that.
        /// </summary>
        private void CreateLineSeries()
        {
            var series = new FunctionSeries();

            series.Color = OxyColor.Parse("#00AD51");
            series.MarkerType = MarkerType.Circle;
            series.MarkerSize = 3;
            series.MarkerStroke = OxyColors.White;
            series.MarkerFill = OxyColor.Parse("#0079C8");
            series.MarkerStrokeThickness = 1;
            series.TextColor = OxyColor.Parse("#0079C8");
            series.InterpolationAlgorithm = InterpolationAlgorithms.CanonicalSpline;

            fs = series;
        }

        /// <summary>
        /// The type is stored before the background fetch so that CreateSeries, GetYAdjustment and
        /// GetMaxY read the new value. The task is not awaited.
        /// </summary>
        protected void SetChartType(string strType)
        {
            m_strGraphType = strType;
            Task.Run(() => { UpdateGraph(); });
        }

        /// <summary>
        /// Called on a background task. The buttons are re-enabled and the graph shown whether or
        /// not the fetch succeeded.
        /// </summary>
        public void UpdateGraph()
        {
            fs = new FunctionSeries();//clear current series on plot

            // The null-conditional chain lets this run before LoadGraph has built the model.
            m_Graph?.Model?.Series?.Clear();
            
            // This replaces the series assigned two lines above with the styled one that
            // CreateSeries fills.
            CreateLineSeries();

            //Interrogate server side cloud to load data from user
            CreateSeries(m_strGraphType);

            RunOnUiThread(() =>
            { 
                m_Graph.Visibility = ViewStates.Visible;
                RestyleButtons();
            });
        }

        /// <summary>
        /// RestyleButtons runs first. LoadGraph must then create m_Graph before it can be added to
        /// the container.
        /// </summary>
        protected void SetupView()
        {
            RestyleButtons();
            LoadGraph();

            m_LinearLayoutGraph = new LinearLayout(this);
            // Fills the parent's width and uses the screen width as the height, so the plot is
            // about as tall as the screen is wide.
            param_rr = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, screenWidth);
            param_rr.AddRule(LayoutRules.Below, Resource.Id.relativelayout_progresstracker_holder);
            // The fixed ids 100 and 101 are the anchors that the LayoutRules.Below entries use to
            // stack the two notes under the graph.
            m_LinearLayoutGraph.Id = 100;
            param_rr.SetMargins(AndroidHelpers.nMargin3mm, AndroidHelpers.nMargin4mm, AndroidHelpers.nMargin3mm, 0);
            m_LinearLayoutGraph.LayoutParameters = param_rr;
            m_LinearLayoutGraph.Orientation = Orientation.Vertical;
            m_LinearLayoutGraph.AddView(m_Graph);
            mainRelativeLayout.AddView(m_LinearLayoutGraph);

            TextView txtMeasurementsNote = new TextView(this);
            txtMeasurementsNote.Id = 101;
            param_rr = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            param_rr.SetMargins(AndroidHelpers.nMargin3mm, AndroidHelpers.nMargin5mm, AndroidHelpers.nMargin3mm, 0);
            param_rr.AddRule(LayoutRules.Below, 100);
            txtMeasurementsNote.LayoutParameters = param_rr;
            txtMeasurementsNote.Gravity = GravityFlags.Center;
            txtMeasurementsNote.Text = @"Any measurements shown above are taken from your connected wearable.";
            // The font is loaded once here and reused for the second note.
            typeface = Typeface.CreateFromAsset(this.Assets, "fonts/Montserrat-Regular.ttf");
            txtMeasurementsNote.SetTypeface(typeface, TypefaceStyle.Normal);
            txtMeasurementsNote.SetMinLines(1);
            txtMeasurementsNote.SetTextColor(Color.Black);
            txtMeasurementsNote.TextAlignment = TextAlignment.Center;
            txtMeasurementsNote.SetTextSize(Android.Util.ComplexUnitType.Sp, m_TextFontSize);
            mainRelativeLayout.AddView(txtMeasurementsNote);

            TextView txtConnectNote = new TextView(this);
            param_rr = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // Only the last note gets a bottom margin, which leaves room below it.
            param_rr.SetMargins(AndroidHelpers.nMargin3mm, AndroidHelpers.nMargin5mm, AndroidHelpers.nMargin3mm, AndroidHelpers.nMargin12mm);
            param_rr.AddRule(LayoutRules.Below, 101);
            txtConnectNote.LayoutParameters = param_rr;
            txtConnectNote.Gravity = GravityFlags.Center;
            txtConnectNote.Text = @"If you can't see any measurements, you might want to connect your wearable.";
            txtConnectNote.SetTypeface(typeface, TypefaceStyle.Normal);
            txtConnectNote.SetMinLines(1);
            txtConnectNote.SetTextColor(Color.Black);
            txtConnectNote.TextAlignment = TextAlignment.Center;
            txtConnectNote.SetTextSize(Android.Util.ComplexUnitType.Sp, m_TextFontSize);
            mainRelativeLayout.AddView(txtConnectNote);
        }

        /// <summary>
        /// Fetches synchronously on the calling thread, which is a background task in UpdateGraph.
        /// </summary>
        private void CreateSeries(string strType)
        {
            //Get the data from the server
            GraphPointsResponse response = UserProfileService.FetchGraphData(strType, m_selectedTime);

            // Only a non-null, successful response changes anything. Otherwise the fields and the
            // plot stay as they were.
            if ((response != null) && (response != null)
                && (response.Successful))
            {

                Graphpoint[] arrDataPoints = response.GraphPoints;

                //Now create the data points from the server
                min = 0;
                // With no points this keeps the previous fetch's max. If max is still 0, it takes
                // the per-type default, for example 10000 for steps.
                max = GetMaxY();
                int nCount = 0;

                // This is the fallback start when the response has no points. The else branch
                // below then replaces it with a window that matches the selected range.
                dtMin = new DateTime(1980, 1, 1);//Date of first ever graph!
                dtMax = DateTime.Now;

                if (arrDataPoints?.Length > 0)
                {
                    // Setting max to 0 lets the first positive value reset it. For steps with
                    // values 4200 then 8700: 4200 > 0 gives 5200, and 8700 > 5200 gives 9700. A
                    // later 5000 would not exceed 9700, so max always stays at or above the
                    // largest value.
                    if (arrDataPoints.Length > 0)
                        max = 0;

                    foreach (Graphpoint cGraph in arrDataPoints)
                    {
                        // The first point seeds min and the date window, even when its Value1
                        // truncates to 0.
                        if (cGraph == arrDataPoints[0])
                        {
                            min = (int)cGraph.Value1;
                            // A single point dated the 10th gives a window from the 8th to the
                            // 11th. Later points only widen it when their dates fall outside it,
                            // so adding a point on the 15th moves dtMax to the 15th.
                            dtMin = cGraph.TestDateTime.AddDays(-2);
                            dtMax = (cGraph.TestDateTime).AddDays(1);
                        }
                        if (cGraph.Value1 > max)
                            max = (int)(cGraph.Value1) + GetYAdjustment();

                        if (cGraph.TestDateTime > dtMax)
                            dtMax = cGraph.TestDateTime;

                        if (cGraph.Value1 < min)
                            min = (int)cGraph.Value1;

                        if (cGraph.TestDateTime < dtMin)
                            dtMin = cGraph.TestDateTime;

                        // Each point is drawn one day before its date, and its y value is the
                        // untruncated Value1. The window checks above use the unshifted date.
                        fs.Points.Add(new DataPoint(DateTimeAxis.ToDouble(cGraph.TestDateTime.AddDays(-1)), cGraph.Value1));
                    }
                    // The point count decides the date-axis step rule in UpdateXAxis.
                    nCount = arrDataPoints.Length;
                }
                else
                {
                    //no data points
                    if (m_selectedTime== Common.eTime.All)
                    {
                        // With no points, All shows only a one-day window ending now.
                        dtMin = DateTime.Now.AddDays(-1);
                        dtMax = DateTime.Now;
                    }
                    else if (m_selectedTime == Common.eTime.six)
                    {
                        dtMin = DateTime.Now.AddMonths(-6);
                        dtMax = DateTime.Now;
                    }
                    else if (m_selectedTime == Common.eTime.three)
                    {
                        dtMin = DateTime.Now.AddMonths(-3);
                        dtMax = DateTime.Now;
                    }
                    else
                    {
                        dtMin = DateTime.Now.AddMonths(-1);
                        dtMax = DateTime.Now;
                    }

                }
                // Axis index 0 is the date axis and index 1 is the value axis, following the order
                // they are added in LoadGraph, which may still be building the model.
                if (m_Graph?.Model != null)
                {
                    // Clearing first leaves the model with only this fetch's series.
                    m_Graph.Model.Series.Clear();
                    m_Graph.Model.Series.Add(fs);

                    // Only the value axis maximum changes here; its minimum stays 0 from
                    // LoadGraph.
                    m_Graph.Model.Axes[1].Maximum = max;
                    m_Graph.Model.Axes[0].Maximum = Axis.ToDouble(dtMax);
                    m_Graph.Model.Axes[0].Minimum = Axis.ToDouble(dtMin);
                    UpdateXAxis(nCount);
                    UpdateYAxis();
                    // InvalidatePlot(true) makes OxyPlot re-read the series data, and it is posted
                    // to the UI thread.
                    RunOnUiThread(() =>
                    {
                        m_Graph.Model.InvalidatePlot(true);
                    });
                }
            }
        }

        /// <summary>
        /// Above 50, the step is rounded to a multiple of ten near max/10. For max 1,350: nCheck
        /// 135, nHigh 130, nLow 140, and 135-130 is not greater than 140-135, so the step is 130.
        /// At 50 or below, the fixed per-type step applies.
        /// </summary>
        private void UpdateYAxis()
        {
            if (max > 50)
            {
                // Between 51 and 99, nCheck is under 10, so nHigh is 0 and, as a step must be
                // above 0, the step is nLow, 10.
                int nCheck = max / 10;
                int nHigh = (nCheck / 10) * 10;
                int nLow = nHigh + 10;

                // Another example: max 1,680 gives nCheck 168, nHigh 160 and nLow 170. 168-160 is
                // greater than 170-168, so the step rounds up to 170.
                m_Graph.Model.Axes[1].MajorStep = (nHigh == 0 || nCheck - nHigh > nLow - nCheck) ? nLow : nHigh;
            }
            else
                m_Graph.Model.Axes[1].MajorStep = GetYMajor();
        }

        /// <summary>
        /// Steps are in days, because date-axis values are days. A span of 7 days or less uses 1, 8
        /// to 98 days use 7, and longer spans use span/15; for example, 200 days gives 13. With no
        /// points the step is 7.
        /// </summary>
        private void UpdateXAxis(int count)
        {
            if (count > 0)
            {
                if (dtMin != null && dtMax != null)
                {
                    // TotalDays is truncated, so a span of 7.9 days counts as 7 and gets the
                    // one-day step.
                    int nCheck = (int)(dtMax.Value - dtMin.Value).TotalDays;
                    if (nCheck <= 1 * 7)//One week
                        m_Graph.Model.Axes[0].MinimumMajorStep = 1;
                    else if (nCheck > 7 * 14)
                    {
                        m_Graph.Model.Axes[0].MinimumMajorStep = nCheck / 15;
                    }
                    else
                        m_Graph.Model.Axes[0].MinimumMajorStep = 7;
                }
            }
            else
                m_Graph.Model.Axes[0].MinimumMajorStep = 7;
        }

        /// <summary>
        /// Headroom added above the largest value when max is computed. Types not listed get 0, so
        /// their max is the largest value truncated to an integer.
        /// </summary>
        private int GetYAdjustment()
        {
            int nYIncrement = 0;

            if (m_strGraphType == "steps")
                nYIncrement = 1000;
            else if (m_strGraphType == "stand")
                nYIncrement = 2;
            else if (m_strGraphType == "caloriesin")
                nYIncrement = 200;
            else if (m_strGraphType == "meditation")
                nYIncrement = 20;
            else if (m_strGraphType == "hydration")
                nYIncrement = 500;
            else if (m_strGraphType == "exercise")
                nYIncrement = 20;

            return nYIncrement;
        }

        /// <summary>
        /// Creates a new PlotView and model on each call. The date axis is added before the value
        /// axis, and the index-based code elsewhere depends on that order.
        /// </summary>
        public void LoadGraph()
        {
            m_Graph = new PlotView(this);



            var myModel = new PlotModel { Title = "" };
            
            //Datetime axis
            var dateTimeAxis = new DateTimeAxis();
            dateTimeAxis.Position = AxisPosition.Bottom;
            dateTimeAxis.StringFormat = "dd/MM/yyyy";
            dateTimeAxis.Title = "Date";
            dateTimeAxis.TitleFontSize = 16;
            dateTimeAxis.TitleFontWeight = 700;
            dateTimeAxis.MinorIntervalType = DateTimeIntervalType.Days;
            dateTimeAxis.IntervalType = DateTimeIntervalType.Days;
            dateTimeAxis.MajorGridlineStyle = LineStyle.Solid;
            dateTimeAxis.MinorGridlineStyle = LineStyle.None;
            dateTimeAxis.MajorGridlineColor = OxyColor.Parse("#E5F2F9");
            dateTimeAxis.MinorGridlineColor = OxyColor.Parse("#E5F2F9");
            dateTimeAxis.TitleColor = OxyColor.Parse("#0079C8");
            dateTimeAxis.TickStyle = TickStyle.None;
            dateTimeAxis.AxislineStyle = LineStyle.Solid;
            dateTimeAxis.AxislineColor = OxyColor.Parse("#E5F2F9");
            dateTimeAxis.Angle = 90;
            dateTimeAxis.TextColor = OxyColor.Parse("#0079C8");

            dateTimeAxis.IsPanEnabled = false;
            dateTimeAxis.IsZoomEnabled = false;
            dateTimeAxis.AxisTitleDistance = 20;
            dateTimeAxis.IntervalLength = 7;
            dateTimeAxis.MinimumMajorStep = 7;

            //Linear axis
            var linearAxis = new LinearAxis();
            linearAxis.Position = AxisPosition.Left;
            // The title is read only here, so a later SetChartType does not change the axis title.
            linearAxis.Title = GetGraphTitle();
            linearAxis.TitleFontSize = 16;
            linearAxis.TitleFontWeight = 700;
            linearAxis.MajorGridlineStyle = LineStyle.Solid;
            linearAxis.MinorGridlineStyle = LineStyle.None;
            linearAxis.MajorGridlineColor = OxyColor.Parse("#E5F2F9");
            linearAxis.MinorGridlineColor = OxyColor.Parse("#E5F2F9");
            linearAxis.TitleColor = OxyColor.Parse("#0079C8");
            linearAxis.MajorStep = GetYMajor();
            linearAxis.Minimum = 0;
            linearAxis.TickStyle = TickStyle.None;
            linearAxis.AxislineStyle = LineStyle.Solid;
            linearAxis.AxislineColor = OxyColor.Parse("#E5F2F9");
            linearAxis.TextColor = OxyColor.Parse("#0079C8");

            linearAxis.IsPanEnabled = false;
            linearAxis.IsZoomEnabled = false;
            linearAxis.AxisTitleDistance = 15;
            linearAxis.MinimumMajorStep = 0;
            // Uses the current max, or the per-type default when no max is set yet.
            linearAxis.Maximum = GetMaxY();

            myModel.Axes.Add(dateTimeAxis);
            myModel.Axes.Add(linearAxis);

            // Copies over any range that a fetch worked out before this model existed.
            if (max > 0)
                myModel.Axes[1].Maximum = max;
            if (dtMin != null)
                myModel.Axes[0].Minimum = Axis.ToDouble(dtMin);
            if (dtMax != null)
                myModel.Axes[0].Maximum = Axis.ToDouble(dtMax);

            // The first fetch may not have made its series yet: start an empty one.
            if (fs == null)
                CreateLineSeries();
            myModel.Series.Add(fs);


            m_Graph.Model = myModel;

            m_Graph.SetBackgroundColor( Color.White);

            m_Graph.Model.Axes[0].TicklineColor = OxyColor.Parse("#0079C8");
            m_Graph.Model.Axes[1].TicklineColor = OxyColor.Parse("#0079C8");
            myModel.PlotAreaBorderColor = OxyColors.Transparent;
            m_Graph.Model.Axes[0].MajorGridlineStyle = LineStyle.Solid;
            m_Graph.Model.Axes[1].MajorGridlineStyle = LineStyle.Solid;
            m_Graph.Model.Axes[0].MajorGridlineColor = OxyColor.Parse("#E5F2F9");
            m_Graph.Model.Axes[1].MajorGridlineColor = OxyColor.Parse("#E5F2F9");
            m_Graph.Model.Axes[0].MajorGridlineThickness = 1;
            m_Graph.Model.Axes[1].MajorGridlineThickness = 1;

            
            m_Graph.Model.Axes[0].IsZoomEnabled = false;
            m_Graph.Model.Axes[1].IsZoomEnabled = false;
            m_Graph.Model.Axes[0].IsPanEnabled = false;
            m_Graph.Model.Axes[1].IsPanEnabled = false;

            

            m_Graph.Model.DefaultFont = "Montserrat-Regular";

            // Applies the step rules to whatever points the series already holds; with none, the
            // date step is 7.
            UpdateXAxis(fs.Points.Count);
            UpdateYAxis();
        }

        /// <summary>
        /// The selected range's button gets a dark blue fill with white text, and the others get a
        /// light fill with blue text. These are the #0079C8 and #E5F2F9 used in the chart. All four
        /// buttons are re-enabled even when no branch matches.
        /// </summary>
        protected void RestyleButtons()
        {
            if (m_selectedTime == Common.eTime.All)
            {
                m_btnAll.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(0, 121, 200));
                m_btnAll.SetTextColor(new Color(255, 255, 255));
                m_btnSix.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnSix.SetTextColor(new Color(0, 121, 200));
                m_btnThree.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnThree.SetTextColor(new Color(0, 121, 200));
                m_btnOne.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnOne.SetTextColor(new Color(0, 121, 200));
            }
            else if (m_selectedTime == Common.eTime.six)
            {
                m_btnAll.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnAll.SetTextColor(new Color(0, 121, 200));
                m_btnSix.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(0, 121, 200));
                m_btnSix.SetTextColor(new Color(255, 255, 255));
                m_btnThree.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnThree.SetTextColor(new Color(0, 121, 200));
                m_btnOne.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnOne.SetTextColor(new Color(0, 121, 200));
            }
            else if (m_selectedTime == Common.eTime.three)
            {
                m_btnAll.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnAll.SetTextColor(new Color(0, 121, 200));
                m_btnSix.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnSix.SetTextColor(new Color(0, 121, 200));
                m_btnThree.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(0, 121, 200));
                m_btnThree.SetTextColor(new Color(255, 255, 255));
                m_btnOne.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnOne.SetTextColor(new Color(0, 121, 200));
            }
            else if (m_selectedTime == Common.eTime.one)
            {
                m_btnAll.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnAll.SetTextColor(new Color(0, 121, 200));
                m_btnSix.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnSix.SetTextColor(new Color(0, 121, 200));
                m_btnThree.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(229, 242, 249));
                m_btnThree.SetTextColor(new Color(0, 121, 200));
                m_btnOne.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Color(0, 121, 200));
                m_btnOne.SetTextColor(new Color(255, 255, 255));
            }
            m_btnAll.Enabled = true;
            m_btnSix.Enabled = true;
            m_btnThree.Enabled = true;
            m_btnOne.Enabled = true;
        }

        /// <summary>
        /// Value-axis label for each known type. Unknown types get an empty label.
        /// </summary>
        private string GetGraphTitle()
        {
            string strGraphTitle = "";

            if (m_strGraphType == "steps")
                strGraphTitle = "No. of steps";
            else if (m_strGraphType == "stand")
                strGraphTitle = "No. of stand hrs";
            else if (m_strGraphType == "caloriesin")
                strGraphTitle = "No.of kcal";
            else if (m_strGraphType == "meditation")
                strGraphTitle = "No.of mindfulness mins";
            else if (m_strGraphType == "hydration")
                strGraphTitle = "No.of nydration ml";
            else if (m_strGraphType == "exercise")
                strGraphTitle = "No. of exercie mins";

            return strGraphTitle;
        }

        /// <summary>
        /// Unlike the other lookups, this one ignores case, and m_strGraphType must be non-null for
        /// ToLower. Unknown types get 1000.
        /// </summary>
        private int GetYMajor()
        {
            int nYMajor = 1000;

            if (m_strGraphType.ToLower() == "steps")
                nYMajor = 1000;
            else if (m_strGraphType.ToLower() == "stand")
                nYMajor = 2;
            else if (m_strGraphType.ToLower() == "hiit")
                nYMajor = 5;
            else if (m_strGraphType.ToLower() == "hydration")
                nYMajor = 500;
            else if (m_strGraphType.ToLower() == "caloriesin")
                nYMajor = 500;
            else if (m_strGraphType.ToLower() == "meditation")
                nYMajor = 5;
            else if (m_strGraphType.ToLower() == "other")
                nYMajor = 5;
            else if (m_strGraphType.ToLower() == "run")
                nYMajor = 5;
            else if (m_strGraphType.ToLower() == "cycle")
                nYMajor = 5;
            else if (m_strGraphType.ToLower() == "swim")
                nYMajor = 5;
            else if (m_strGraphType.ToLower() == "yoga")
                nYMajor = 5;
            else if (m_strGraphType.ToLower() == "weight")
                nYMajor = 10;
            else if (m_strGraphType.ToLower() == "smoking")
                nYMajor = 10;
            else if (m_strGraphType.ToLower() == "exercise")
                nYMajor = 5;

            return nYMajor;
        }

        /// <summary>
        /// Returns max when it is positive, otherwise the per-type default, and 1 for unknown
        /// types.
        /// </summary>
        private int GetMaxY()
        {
            int nYMax = 1;


            if (max > 0)
                nYMax = max;
            else if (m_strGraphType == "steps")
                nYMax = 10000;
            else if (m_strGraphType == "stand")
                nYMax = 24;
            else if (m_strGraphType == "caloriesin")
                nYMax = 4000;
            else if (m_strGraphType == "meditation")
                nYMax = 50;
            else if (m_strGraphType == "hydration")
                nYMax = 5000;
            else if (m_strGraphType == "exercise")
                nYMax = 50;
            else if (m_strGraphType == "hiit")
                nYMax = 50;
            else if (m_strGraphType == "other")
                nYMax = 50;
            else if (m_strGraphType == "run")
                nYMax = 50;
            else if (m_strGraphType == "cycle")
                nYMax = 50;
            else if (m_strGraphType == "swim")
                nYMax = 50;
            else if (m_strGraphType == "yoga")
                nYMax = 50;
            else if (m_strGraphType == "smoking")
                nYMax = 50;
            else if (m_strGraphType == "weight")
                nYMax = 50;

            return nYMax;
        }
    }
}
