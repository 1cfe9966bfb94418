namespace Dratalin.HMI {
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using Microsoft.CompactFramework.Design;


   /// <summary>
   /// The type converter is named by an assembly-qualified string, so the editor assembly is loaded
   /// only by the designer, not at run time.
   /// </summary>
   [DesktopCompatible(true)]
   [TypeConverter("\r\n\t\t\tDratalin.HMI.AlarmedCircularScaleTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r\n\t\t")]
   [DesignTimeVisible(true)]
   public class AlarmedCircularScale : CircularScale {
      private bool lowAlarmEnable, highAlarmEnable;
      private double lowAlarmValue = 2.5, highAlarmValue = 7.5;
      private Color lowAlarmColor = Color.Blue, highAlarmColor = Color.Red;

      /// <summary>
      /// This is the parameterless constructor that the designer and serializer use.
      /// </summary>
      public AlarmedCircularScale()
      {
      }

      /// <summary>
      /// The alarm limits are doubles while minimum and maximum are decimals. Callers pass them in
      /// different numeric types.
      /// </summary>
      public AlarmedCircularScale(
         decimal minimum,
         decimal maximum,
         int majorTicks,
         int minorTicks,
         Font labelFont,
         int startAngle,
         int sweepAngle,
         int fontRotation,
         Color labelColor,
         Color arrowColor,
         bool circleEnable,
         bool arrowEnable,
         double lowAlarmValue,
         double highAlarmValue,
         Color lowAlarmColor,
         Color highAlarmColor
      )
      {
         MinValue = minimum;
         MaxValue = maximum;
         MajorTickCount = majorTicks;
         MinorTickCount = minorTicks;
         LabelFont = labelFont;
         this.startAngle = startAngle;
         this.sweepAngle = sweepAngle;
         this.labelColor = labelColor;
         this.arrowColor = arrowColor;
         this.circleEnable = circleEnable;
         this.arrowEnable = arrowEnable;
         this.lowAlarmValue = lowAlarmValue;
         this.highAlarmValue = highAlarmValue;
         this.lowAlarmColor = lowAlarmColor;
         this.highAlarmColor = highAlarmColor;
      }

      //
      // MinorTickCount
      //
      /// <summary>
      /// Sets the number of minor ticks between each major tick. Note
      /// that the property is browsable.
      /// </summary>
      [Browsable(true)]      
      [Description("The number of minor ticks between each major tick")]
      public override int MinorTickCount {
         // This override exists to make the inherited member browsable with its own description.
         set {
            base.MinorTickCount = value;
         }
      }

      //
      // LowAlarmEnable
      //
      /// <summary>
      /// Enables or disables the displaying of the low alarm.
      /// </summary>
      [Browsable(true)]      
      [Description("Enables or disables the low alarm display")]
      public bool LowAlarmEnable {
         // This flag enables the low alarm display independently of HighAlarmEnable; the two are
         // not linked.
         set {
            lowAlarmEnable = value;
         }
      }
   
      //
      // HighAlarmEnable
      //
      /// <summary>
      /// Enables or disables the displaying of the high alarm.
      /// </summary>
      [Browsable(true)]      
      [Description("Enables or disables the high alarm display")]
      public bool HighAlarmEnable {
         // This flag enables the high alarm display independently of LowAlarmEnable.
         set {
            highAlarmEnable = value;
         }
      }

      //
      // LowAlarmValue
      //
      /// <summary>
      /// The value to be used for the low alarm.
      /// </summary>
      [Browsable(true)]      
      [Description("The value used for the low alarm")]
      public double LowAlarmValue {
         // Nothing in the shown code requires this value to be below HighAlarmValue or inside the
         // scale range.
         set {
            lowAlarmValue = value;
         }
      }

      //
      // HighAlarmValue
      //
      /// <summary>
      /// The value to be used for the high alarm.
      /// </summary>
      [Browsable(true)]      
      [Description("The value used for the high alarm")]
      public double HighAlarmValue {
         // The high limit is a double, compared against a scale whose range is decimal.
         set {
            highAlarmValue = value;
         }
      }

      //
      // LowAlarmColor
      //
      /// <summary>
      /// Sets the color to be used for the low alarm indicator.
      /// </summary>
      [Browsable(true)]      
      [Description("The color used for the low alarm")]
      public Color LowAlarmColor {
         set {
            lowAlarmColor = value;
         }
      }
   
      //
      // HighAlarmColor
      //
      /// <summary>
      /// Sets the color to be used for the high alarm.
      /// </summary>
      [Browsable(true)]      
      [Description("The color used for the high alarm")]
      public Color HighAlarmColor {
         set {
            highAlarmColor = value;
         }
      }

      //
      // MinorTickColor
      //
      /// <summary>
      /// Sets the color to be used for the minor ticks along the
      /// control's outside circumference.
      /// </summary>
      [Browsable(true)]      
      [Description("The color used for the minor ticks")]
      public Color MinorTickColor {
         set {
            minorTickColor = value;
         }
      }

      //
      // MajorTickColor
      //
      /// <summary>
      /// Sets the color to be used for the major ticks along the
      /// control's outside circumference.
      /// </summary>
      [Browsable(true)]      
      [Description("The color used for the major ticks")]
      public Color MajorTickColor {
         set {
            majorTickColor = value;
         }
      }
      
      //
      // TickLabelColor
      //
      /// <summary>
      /// The color of the tick labels printed along the outside
      /// circumference of the control.
      /// </summary>
      public Color TickLabelColor {
         // Unlike the tick colours, this property has no designer attributes.
         set {
            labelColor = value;
         }
      }

      /// <summary>
      /// Draws the meter image in digital mode. The user will see a digitized indication
      /// of the gauge's value.
      /// </summary>
      /// <param name="g">
      /// Graphics context in which the meter will be drawn.
      /// </param>
      /// <param name="center"></param>
      protected void DrawMeterImage(Graphics g,Point center)
      {
      }

      /// <summary>
      /// Draws the minor tick marks along the edge of the gauge.
      /// </summary>
      /// <param name="g">
      /// Graphics context into which the gauge will be drawn.
      /// </param>
      /// <param name="r">Ray angle in radians to draw</param>
      /// <param name="rect">Rectangle in which gauge is to be drawn.</param>
      /// <param name="center">Center point of gauge.</param>
      /// <param name="i">Index of tick being drawn.</param>
      protected void DrawMinorTicks(
         Graphics g,int r,Rectangle rect,Point center,int i)
      {
         int count = (majorTickCount - 1) * (minorTickCount + 1);
         DrawTick(g, r, rect, center, TickLength(rect, 16), TickColor((double)(minValue + (maxValue - minValue) * i / count), minorTickColor));
      }

      /// <summary>
      /// The ticks in an enabled alarm range take the alarm's colour.
      /// </summary>
      protected override void DrawMinorTicks(Graphics g, int ticksweep, Rectangle r, Point center, Color color)
      {
         int count = (majorTickCount - 1) * (minorTickCount + 1);
         for(int i = 0; i <= count; i++)
            DrawMinorTicks(g, startAngle + ticksweep * i / count, r, center, i);
      }

      protected override void DrawMajorTicks(Graphics g, int ticksweep, Rectangle r, Point center, Color color)
      {
         for(int i = 0; i < majorTickCount; i++)
            DrawMajorTicks(g, startAngle + ticksweep * i / (majorTickCount - 1), r, center, i);
      }

      private Color TickColor(double value, Color color)
      {
         if(lowAlarmEnable && value < lowAlarmValue)
            return lowAlarmColor;
         return highAlarmEnable && value > highAlarmValue ? highAlarmColor : color;
      }

      /// <summary>
      /// Draws the major tick marks along the edge of the gauge.
      /// </summary>
      /// <param name="g">
      /// Graphics context into which the gauge will be drawn.
      /// </param>
      /// <param name="r">Ray angle in radians to draw</param>
      /// <param name="rect">Rectangle in which gauge is to be drawn.</param>
      /// <param name="center">Center point of gauge.</param>
      /// <param name="i">Index of tick being drawn.</param>
      protected void DrawMajorTicks(
         Graphics g,int r,Rectangle rect,Point center,int i)
      {
         DrawTick(g, r, rect, center, TickLength(rect, 8), TickColor((double)(minValue + (maxValue - minValue) * i / (majorTickCount - 1)), majorTickColor));
      }

      /// <summary>
      /// Draws all of the labels.
      /// </summary>
      /// <param name="g">
      /// Graphics context into which the gauge will be drawn.
      /// </param>
      /// <param name="offset">
      /// Amount by which to skip between drawing each individual label.
      /// For example, if the labels are set to 0,1,2,3,4,5 and 5 of them
      /// are to be displayed, the offset would be 1. If the labels are
      /// again set to 0,1,2,3,4,5 but only four of them are to be displayed,
      /// the offset would be 1.25.
      /// </param>
      /// <param name="center"></param>
      /// <param name="rect"></param>
      protected override void DrawLabels(
         Graphics g,int offset,Point center, Rectangle rect)
      {
         DrawAlarms(g, Math.Max(1, Radius(rect) - TickLength(rect, 8) - 3), rect, center, 0);
         base.DrawLabels(g, offset, center, rect);
      }

      /// <summary>
      /// Draws alarm indicators, if the current value of the control
      /// is in alarmed condition.
      /// </summary>
      /// <param name="g">Graphics context for drawing.</param>
      /// <param name="r">Radius of the gauge.</param>
      /// <param name="rect">Client area of the gauge.</param>
      /// <param name="center">Center point of the gauge.</param>
      /// <param name="i">Index of the gauge needle to color.</param>
      protected virtual void DrawAlarms(
         Graphics g,double r,Rectangle rect,Point center,int i)
      {
         // The arcs run inside the ticks at radius r: MinValue to LowAlarmValue, HighAlarmValue to MaxValue.
         RectangleF arc = new RectangleF((float)(center.X - r), (float)(center.Y - r), (float)(2 * r), (float)(2 * r));
         double low = AngleOf(lowAlarmValue, sweepAngle), high = AngleOf(highAlarmValue, sweepAngle);
         if(lowAlarmEnable && low > startAngle)
            g.DrawArc(new Pen(lowAlarmColor, 4), arc, startAngle, (float)(low - startAngle));
         if(highAlarmEnable && high < startAngle + sweepAngle)
            g.DrawArc(new Pen(highAlarmColor, 4), arc, (float)high, (float)(startAngle + sweepAngle - high));
      }
   } // AlarmedCircularScale

} // Dratalin.HMI
