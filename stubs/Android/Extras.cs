// Stand-ins for the other Android libraries the app uses: Xamarin.Essentials' PhoneDialer (the
// served package throws on every platform call), OxyPlot.Xamarin.Android's PlotView (the plot
// model itself is the real OxyPlot.Core) and the RadialProgress dial view.
using System;
using Android.Content;
using Android.Graphics;
using Android.Host;

namespace Xamarin.Essentials
{
	public class FeatureNotSupportedException : NotSupportedException
	{
		public FeatureNotSupportedException(string message) : base(message) { }
	}

	public static class PhoneDialer
	{
		/// <summary>Opens the phone's dialer on the number.</summary>
		public static void Open(string number)
		{
			if (string.IsNullOrWhiteSpace(number))
				throw new ArgumentNullException(nameof(number));
			var host = PhoneHost.Running ?? throw new FeatureNotSupportedException("No phone to dial on.");
			host.Dial(number);
		}
	}
}

namespace OxyPlot.Xamarin.Android
{
	public class PlotView : global::Android.Views.View
	{
		public PlotView(Context context) : base(context) { }

		public PlotModel Model { get; set; }

		public void InvalidatePlot(bool updateData = true) => ((IPlotModel)Model)?.Update(updateData);
	}
}

namespace RadialProgress
{
	public enum RadialProgressViewStyle { Big, Small, Tiny }

	/// <summary>A round progress dial: the value between min and max, with its label and paints.</summary>
	public class RadialProgressView : global::Android.Views.View
	{
		Paint textPaint, bgCirclePaint, bgBorderPaint, progressPaint, bgProgressPaint;
		Color progressColor;
		string valueText;
		float m_value;

		public RadialProgressView(Context context) : this(context, 0f, 100f, RadialProgressViewStyle.Big, null) { }

		public RadialProgressView(Context context, float minValue, float maxValue, RadialProgressViewStyle progressType, Color? progressColor) : base(context)
		{
			MinValue = minValue;
			MaxValue = maxValue;
			Style = progressType;
			this.progressColor = progressColor ?? Color.ParseColor("#0079C8");
			textPaint = new Paint { Color = Color.Black, AntiAlias = true };
			bgCirclePaint = new Paint { Color = Color.White, AntiAlias = true };
			bgBorderPaint = new Paint { Color = Color.ParseColor("#E5F2F9"), AntiAlias = true };
			bgBorderPaint.SetStyle(Paint.Style.Stroke);
			progressPaint = new Paint { Color = this.progressColor, AntiAlias = true };
			bgProgressPaint = new Paint { Color = Color.ParseColor("#E5F2F9"), AntiAlias = true };
			bgProgressPaint.SetStyle(Paint.Style.Stroke);
			valueText = "";
		}

		public float MinValue { get; set; }
		public float MaxValue { get; set; }
		public RadialProgressViewStyle Style { get; }

		/// <summary>Kept between MinValue and MaxValue.</summary>
		public float Value
		{
			get => m_value;
			set => m_value = Math.Max(MinValue, Math.Min(MaxValue, value));
		}

		/// <summary>The label drawn in the dial's centre.</summary>
		public string LabelText => valueText;
		internal Color MainColor => progressColor;
	}
}
