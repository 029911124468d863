/*
 * Provides a goal row that expands and collapses its detail views, and a radial progress dial
 * whose colours and label can be changed. LinearLayoutGoal is built around a UserGoalBravavel and
 * gets its child views later through SetData, which hides every non-null detail view. Each
 * GoalPressed call then flips the expanded flag and shows or hides those same eight views
 * together. The dial is stored alongside them, but none of these methods change its visibility.
 * ProgressDial swaps in new Paint objects, a colour value or label text by writing
 * RadialProgressView's non-public instance fields through reflection, and does nothing when a
 * field lookup fails.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using BelveDex.Models;
using Android.Views;
using BelveDex.Services;
using Android.Widget;
using OxyPlot;
using RadialProgress;
using BelveDex.Droid.AndroidServices;
using OxyPlot.Axes;
using System.Reflection;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// Row container for one goal. The constructor only stores the goal, so the detail views stay
    /// null until SetData runs, and every visibility change skips null views.
    /// </summary>
    public class LinearLayoutGoal : LinearLayout
    {
        LinearLayout layout;
        /// <summary>
        /// Starts false and SetData does not reset it, so only GoalPressed changes it.
        /// </summary>
        bool m_bExpanded;
        UserGoalBravavel m_Goal;

        /// <summary>
        /// Detail views that are toggled as one group; any of them may be null if the caller passed
        /// null.
        /// </summary>
        TextView tvCurrent, tvTarget, tvCreatedBy, tvDateCreated, tvAddText;
        OxyPlot.Xamarin.Android.PlotView pvGraph;
        ProgressDial dialPercent;
        Button btnAdd, btnRemove;

        /// <summary>
        /// parent is used only as the Android context for the base LinearLayout.
        /// </summary>
        public LinearLayoutGoal(UserGoalBravavel goal, Activity parent) : base(parent)
        {
            m_Goal = goal;
        }

        /// <summary>
        /// Stores the supplied views and collapses the row by hiding each non-null detail view. The
        /// dial is kept for GetProgressDial, but its visibility is left as it was.
        /// </summary>
        public void SetData(TextView Current, TextView Target, TextView CreatedBy, TextView DateCreated, OxyPlot.Xamarin.Android.PlotView graph, TextView AddText, Button BtnAdd, Button BtnRemove, ProgressDial dial)
        {
            tvCurrent = Current;
            tvTarget = Target;
            tvCreatedBy = CreatedBy;
            tvDateCreated = DateCreated;
            pvGraph = graph;
            tvAddText = AddText;
            btnAdd = BtnAdd;
            btnRemove = BtnRemove;
            dialPercent = dial;

            if(tvCurrent != null)
                tvCurrent.Visibility = ViewStates.Gone;
            if(tvTarget != null)
                tvTarget.Visibility = ViewStates.Gone;
            if(tvCreatedBy != null)
                tvCreatedBy.Visibility = ViewStates.Gone;
            if(tvDateCreated != null)
                tvDateCreated.Visibility = ViewStates.Gone;
            if(pvGraph != null)
                pvGraph.Visibility = ViewStates.Gone;
            if(tvAddText != null)
                tvAddText.Visibility = ViewStates.Gone;
            if(btnAdd != null)
                btnAdd.Visibility = ViewStates.Gone;
            if(btnRemove != null)
                btnRemove.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Toggles the expanded state and applies it to all eight detail views: the first press
        /// after construction shows them and the second hides them again. Null views are skipped,
        /// so a partly filled row still toggles.
        /// </summary>
        public void GoalPressed()
        {
            m_bExpanded = !m_bExpanded;

            if(m_bExpanded)
            {
                if (tvCurrent != null)
                    tvCurrent.Visibility = ViewStates.Visible;
                if (tvTarget != null)
                    tvTarget.Visibility = ViewStates.Visible;
                if (tvCreatedBy != null)
                    tvCreatedBy.Visibility = ViewStates.Visible;
                if (tvDateCreated != null)
                    tvDateCreated.Visibility = ViewStates.Visible;
                if (pvGraph != null)
                    pvGraph.Visibility = ViewStates.Visible;
                if (tvAddText != null)
                    tvAddText.Visibility = ViewStates.Visible;

                if (btnAdd != null)
                    btnAdd.Visibility = ViewStates.Visible;
                if (btnRemove != null)
                    btnRemove.Visibility = ViewStates.Visible;
            }
            else
            {
                if (tvCurrent != null)
                    tvCurrent.Visibility = ViewStates.Gone;
                if (tvTarget != null)
                    tvTarget.Visibility = ViewStates.Gone;
                if (tvCreatedBy != null)
                    tvCreatedBy.Visibility = ViewStates.Gone;
                if (tvDateCreated != null)
                    tvDateCreated.Visibility = ViewStates.Gone;
                if (pvGraph != null)
                    pvGraph.Visibility = ViewStates.Gone;
                if (tvAddText != null)
                    tvAddText.Visibility = ViewStates.Gone;
                if (btnAdd != null)
                    btnAdd.Visibility = ViewStates.Gone;
                if (btnRemove != null)
                    btnRemove.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Returns the state last set by GoalPressed, which is false before any press.
        /// </summary>
        public bool GetIsExpanded()
        {
            return m_bExpanded;
        }

        public UserGoalBravavel GetGoal()
        {
            return m_Goal;
        }

        /// <summary>
        /// Gives callers the current-value view so they can update its text after setup.
        /// </summary>
        public TextView GetCurrent()
        {
            return tvCurrent;
        }

        /// <summary>
        /// Returns null until SetData has run.
        /// </summary>
        public ProgressDial GetProgressDial()
        {
            return dialPercent;
        }
    }

    /// <summary>
    /// Dial whose colours and label are set by writing private members of
    /// RadialProgressView through reflection.
    /// </summary>
    public class ProgressDial : RadialProgressView
    {
        /// <summary>
        /// The progress range is 0.0 to 1.0 in the Tiny style, so values are expected as fractions,
        /// for example 0.4 for 40%.
        /// </summary>
        public ProgressDial(Context context) : base(context, 0.0f, 1.0f, RadialProgressViewStyle.Tiny, null)
        {
        }

        /// <summary>
        /// Builds a bold, antialiased Paint in the given colour and puts it in place of the base
        /// class's text paint.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color)
        {
            var textPaint = new Android.Graphics.Paint();
            textPaint.SetTypeface(Android.Graphics.Typeface.DefaultBold);
            textPaint.Color = color;
            textPaint.AntiAlias = true;

            // The lookup is done on RadialProgressView rather than on this type because the field
            // is declared there, and reflecting over the derived type does not return a base
            // class's non-public instance fields.
            var field = typeof(RadialProgressView).GetField("textPaint", BindingFlags.NonPublic | BindingFlags.Instance);
            // A missing field leaves the dial unchanged and raises no error.
            if (field != null)
            {
                field.SetValue(this, textPaint);
            }
        }

        public void SetCircleColor(Android.Graphics.Color color)
        {
            var bgCirclePaint = new Android.Graphics.Paint();
            // Fill style paints the whole background disc.
            bgCirclePaint.SetStyle(Android.Graphics.Paint.Style.Fill);
            bgCirclePaint.Color = color;
            bgCirclePaint.AntiAlias = true;

            var field = typeof(RadialProgressView).GetField("bgCirclePaint", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(this, bgCirclePaint);
            }
        }

        public void SetBorderColor(Android.Graphics.Color color)
        {
            var bgBorderPaint = new Android.Graphics.Paint();
            // Stroke style draws only the outline ring.
            bgBorderPaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            bgBorderPaint.Color = color;
            bgBorderPaint.AntiAlias = true;

            var field = typeof(RadialProgressView).GetField("bgBorderPaint", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(this, bgBorderPaint);
            }
        }

        public void SetProgressColor(Android.Graphics.Color color)
        {
            var progressPaint = new Android.Graphics.Paint();
            // Fill style, like the background circle paint.
            progressPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
            progressPaint.Color = color;
            progressPaint.AntiAlias = true;

            var field = typeof(RadialProgressView).GetField("progressPaint", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(this, progressPaint);
            }   
        }

        public void SetProgressBackgroundColor(Android.Graphics.Color color)
        {
            var bgProgressPaint = new Android.Graphics.Paint();
            // Stroke style, so only the track behind the progress arc is drawn.
            bgProgressPaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            bgProgressPaint.Color = color;
            bgProgressPaint.AntiAlias = true;

            var field = typeof(RadialProgressView).GetField("bgProgressPaint", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(this, bgProgressPaint);
            }   
        }

        /// <summary>
        /// Unlike the other colour setters, this stores the Color value itself rather than a Paint.
        /// </summary>
        public void SetProgressMainColor(Android.Graphics.Color color)
        {
            var field = typeof(RadialProgressView).GetField("progressColor", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(this, color);
            }   
        }

        /// <summary>
        /// Appends a percent sign, so SetLabel("40") shows "40%"; callers pass only the number.
        /// </summary>
        public void SetLabel(string strValue)
        {
            var field = typeof(RadialProgressView).GetField("valueText", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(this, strValue + "%");
            }   
        }
    }
}
