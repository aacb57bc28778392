using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.UI.Win32;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using System.Diagnostics.CodeAnalysis;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    /// <summary>
    /// Summary description for LineControl.
    /// </summary>
    public class LineControl : System.Windows.Forms.Control
    {
        #region Member Variables
        /// <summary>
        /// Both points are kept in this control's own coordinates; RecalcSize rewrites them so the
        /// smaller coordinate on each axis equals m_EdgeOffset.
        /// </summary>
        private Point Point1;  // start point relative to target control
        private Point Point2;  // end point relative to target control
        const float s_ThinLineWidth=1f;
        const float s_ThickLineWidth = 3f;

        public const string ArrowLineCap  = "ARROW_LINECAP";
        public const string FilledCircleLineCap  = "FILLED_CIRCLE_LINECAP";
        public const string EmptyCircleLineCap  = "EMPTY_CIRCLE_LINECAP";
        public const string NoLineCap = "NO_LINECAP";

        public const string FrameStyleNone = "NO_FRAME";
        
        public const string LineStyleThin = "THIN_LINE";
        public const string LineStyleThick = "THICK_LINE";
        

        /// <summary>
        /// Margin in pixels kept between the line's extreme points and the control's edges;
        /// RecalcSize uses it on all four sides.
        /// </summary>
        private int m_EdgeOffset = 5;  //This is the influence zone for resizing the line

        private LineStyle m_LineStyle;
        private LineCap m_StartLineCap;
        private LineCap m_EndLineCap;
#endregion
        #region Properties

        public Point StartPoint
        {
            get
            {
                return Point1;
            }
            set
            {
                // Assigning an equal point is ignored, so setting the same value repeatedly does
                // not move or resize the control.
                if (value != Point1)
                {
                    Point1 = value;
                    
                    RecalcSize();
                }
            }
        }

        public Point EndPoint
        {
            get
            {
                return Point2;
            }
            set
            {
                if (value != Point2)
                {
                    Point2 = value;
                    
                    RecalcSize();
                }
            }
        }
        #endregion

        #region Overrides
        protected override Size DefaultSize
        {
            get
            {
                return new Size(100,20);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 32 is the WS_EX_TRANSPARENT extended style bit, so siblings underneath are
                // painted first and the empty parts of the line's box do not hide them.
                createParams.ExStyle |= 32; // Turn on WS_EX_TRANSPARENT
                return createParams;
            }
        }

        #endregion
       
        
         #region Constructor
        public LineControl()
        {
            Point1 = new Point(10,10);
            Point2 = new Point(90,10);
        }
        #endregion

        #region Draw

        protected override void OnResize(EventArgs e)
        {
            InvokeInvalidate();     
            base.OnResize(e);
        }

        /// <summary>
        /// Left empty on purpose: painting a background would cover whatever lies behind the line's
        /// bounding box.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do nothing here
        }
	
        /// <summary>
        /// Draw the line between the adjustment control and his target.
        /// </summary>
        /// <remarks>
        /// Transparency on the parent is not really supported. The parent paints to a buffer and then sends
        /// the buffer to the OS. As a consequence we can only paint controls to the back that do not overlap.
        /// </remarks>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics  gfx = e.Graphics;
            gfx.SmoothingMode = SmoothingMode.AntiAlias; 
            
            Point[] ptLine =  new Point[2] { Point1, Point2};
            // Enum values are passed as their names, so ConvertStyleToWidth and GetLineCap compare
            // against enum names and string constants, not numeric values.
            DrawLine(e.Graphics, ptLine, m_LineStyle.ToString(), m_StartLineCap.ToString(),  m_EndLineCap.ToString(), true );

            // Sent to the back on every paint so the line stays behind the controls it connects;
            // a line with only lines behind it stays, as reordering repaints the lines.
            if (Parent != null && Parent.Controls.Cast<Control>().Skip(Parent.Controls.GetChildIndex(this) + 1).Any(c => !(c is LineControl)))
                SendToBack();
        }
      
        /// <summary>
        /// Draws a polyline through all given points. Width and point coordinates are scaled for
        /// the current DPI, but the caps are built from the unscaled width.
        /// </summary>
        public  static void     DrawLine(  Graphics     gfx, 
                                           Point[]      points, 
                                           string       lineStyle,
                                           string       strStartLineCap, 
                                           string       strEndLineCap,
                                           bool         enabled
                                        )
        {
            if (gfx == null)
            {
                throw new ArgumentNullException("gfx");
            }

            // set defaults
            float  fLineWidth = ConvertStyleToWidth(lineStyle);


            // create pen and line ends (line caps)
            Pen pen = new Pen(enabled ? Color.Black : Color.Gray, DpiAwarenessHelper.GetScaledValue(fLineWidth))
            {
                CustomStartCap = GetLineCap(strStartLineCap, fLineWidth),
                CustomEndCap = GetLineCap(strEndLineCap, fLineWidth)
            };

            // The pen is disposed only on the normal path; if DrawLines throws, it is left for the
            // finalizer.
            gfx.DrawLines(pen, DpiAwarenessHelper.GetScaledPointArray(points));
            pen.Dispose();
        }
      
        /// <summary>
        /// Provides a line cap for the given line cap name.
        /// </summary>
        /// <param name="strLineCap">Line cap type</param>
        /// <param name="lineWidth">Line width</param>
        /// <returns>Line cap instance.</returns>
        public static CustomLineCap GetLineCap(        string  strLineCap,
                                                      float   lineWidth // fLinewidth determines CustomLineCap.
                                                      )        
        {
            // set empty default
            CustomLineCap dummyCap = new CustomLineCap(new GraphicsPath(), null);

            // Null or empty yields an empty cap, which draws nothing, just like NO_LINECAP or an
            // unknown name.
            if (string.IsNullOrEmpty(strLineCap))
            {
                return dummyCap;
            }

            // The name is upper-cased before the match, so "arrow_linecap" also selects the arrow.
            switch (strLineCap.ToUpper(System.Globalization.CultureInfo.CurrentCulture))
            {
                case ArrowLineCap:
                    dummyCap = GetArrowFilledLineCap(lineWidth);
                    break;
                case FilledCircleLineCap:
                    dummyCap = GetCircleFilledLineCap(lineWidth);
                    break;

                case EmptyCircleLineCap:
                    dummyCap = GetCircleEmptyLineCap(lineWidth);
                    break;

                 case NoLineCap:
                    
                    break;
            }

            return dummyCap;
        }

        // filled arrow line cap, used by DrawLine()
        private static CustomLineCap GetArrowFilledLineCap( float lineWidth )
        {
            // Triangle in units of line width with its tip at the line end, 4 widths long and 4
            // wide.
            Point[] pointsArray = new Point[3] { new Point(-2, -4), new Point(0, 0), new Point(2, -4) };
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddPolygon(pointsArray);

            CustomLineCap customLineCap = new CustomLineCap(graphicsPath, null)
            {
                BaseInset = Math.Abs(lineWidth - s_ThickLineWidth) < 0.5f ? 4f : 8f,  // make iter bigger (a little bit outside the vertex)
                WidthScale = 1.0f,
                StrokeJoin = LineJoin.Miter
            };

            graphicsPath.Dispose();

            return customLineCap;
        }
        
        // filled circle line cap, used by DrawLine()
        private static CustomLineCap GetCircleFilledLineCap( float lineWidth )
        {
            float strokeWidthBasedScale = 1.0f;
            // line widths greater than 2 must be scaled down slightly in order to
            // avoid ugly artefacts resulting from a too high WidthScale factor
            if (lineWidth > 2)
            {
                // Example: at width 3 the 4-unit circle would be 12 px across; at 0.8 it becomes
                // 9.6 px.
                strokeWidthBasedScale = 0.8f;
            }

            GraphicsPath  graphicsPath = new GraphicsPath();
            // Circle of diameter 4 centred on the line end, in units of line width.
            graphicsPath.AddEllipse( new Rectangle( -2, -2, 4, 4 ) );

            CustomLineCap  customLineCap = new CustomLineCap(graphicsPath, null) { 
                StrokeJoin = LineJoin.Miter,
                WidthScale = strokeWidthBasedScale,
                BaseInset  = 1.0f
            };

            graphicsPath.Dispose();
            
            return customLineCap;
        }

        /// <summary>
        /// LineStyle
        /// </summary>
        public LineStyle LineStyle
        {
            get { return m_LineStyle; }
            set 
            {
                m_LineStyle = value;
                // The whole client area is invalidated so the new style is repainted.
                this.Invalidate();
            }
        }

        /// <summary>
        /// StartLineCap
        /// </summary>
        public LineCap StartLineCap
        {
            get { return m_StartLineCap; }
            set
            {
                m_StartLineCap = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// EndLineCap
        /// </summary>
        public LineCap EndLineCap
        {
            get { return m_EndLineCap; }
            set
            {
                m_EndLineCap = value;
                this.Invalidate(); 
            }
        }

        // empty circle line cap, used by DrawLine()
        private static CustomLineCap GetCircleEmptyLineCap( float lineWidth)
        {
            int widthAjustOuter=0;
            float factor = 1;
            GraphicsPath graphicsPath = new GraphicsPath();
            // Thin lines get a 6-unit ring. Thicker lines get a 4-unit ring scaled by 0.9, or by
            // 0.8 above width 2.
            if (Math.Abs(lineWidth - s_ThinLineWidth) < 0.5f)
            {
                widthAjustOuter = 6;
            }
            else
            {

                widthAjustOuter = 4;
                factor = 0.9f;
                if (lineWidth > 2)
                {
                    widthAjustOuter = 4;
                    factor = 0.8f;
                }
            }

            // The ellipse sits behind the end point, from -size to 0 on Y, and BaseInset equals
            // its size so the line stops where the ring begins. Example: thin gives rect
            // (-3,-6,6,6).
            graphicsPath.AddEllipse(new Rectangle(( -widthAjustOuter )/2,  -widthAjustOuter, widthAjustOuter, widthAjustOuter ));
            // Passed as the stroke path, not the fill path, so the circle is drawn hollow.
            CustomLineCap customLineCap = new CustomLineCap(null, graphicsPath);
            customLineCap.StrokeJoin = LineJoin.Miter;
            customLineCap.WidthScale = factor;
            customLineCap.BaseInset = widthAjustOuter; 
            
            graphicsPath.Dispose();

            return customLineCap;
        }

        // get the pen width for the given line style
        public static float ConvertStyleToWidth(string lineStyle)
        {
            float dummy = s_ThinLineWidth;
            // Any string other than the THICKLINE name, including null, gives thin width.
            if (lineStyle == UserControls.LineStyle.THICKLINE.ToString())
            {
                dummy = s_ThickLineWidth;
            }
            return dummy;
        }

        // Moves and resizes the control so that start and end point lie inside it
        // with a margin of m_EdgeOffset pixels on each side.
        private void RecalcSize()
        {

            // The order matters: top and left shift the control and rebase the points first, and
            // bottom and right then size it from the rebased points. Example: points Y 30 and 50
            // give deltaY 25, Top moves down 25, Y becomes 5 and 25, and Height becomes 30.
            AdjustTopEdge();

            AdjustBottomEdge();
            
            AdjustLeftEdge();
            
            AdjustRightEdge();

            InvokeInvalidate();

            // Calls the base resize directly so that Resize handlers run even when Height or Width
            // kept their old value.
            base.OnResize(EventArgs.Empty);
        }

        private void InvokeInvalidate()
        {
            // Invoke needs a window handle; before the handle is created, the redraw is left to
            // the first paint.
            if (!IsHandleCreated)  //next line fails without a handle
            {
                return; 
            }            
            
            // Captured before Invoke so the lambda invalidates the rectangle as it is now, in the
            // parent's coordinates, including child controls.
            Rectangle rect = new Rectangle(Location, Size);
            try
            {
                //the Invoke below can throw excpetion if user is editing some controls
                Invoke(new MethodInvoker(() => {Parent.Invalidate(rect, true);}));
            }
            catch 
            {                
                /* do not try to invalidate if user is just editing the control, 
                * this method will be called again anyway by onresize in next cycle
                */                
            }            
            
        }

        private void AdjustTopEdge()
        {
            Int32  minY = Math.Min(Point1.Y, Point2.Y);
            // When the Y values are equal, the else branch runs; since that branch sets Point2 to
            // the offset and rebases Point1, the result is the same.
            bool   result = (Point1.Y < Point2.Y); 
            Int32  deltaY = minY - m_EdgeOffset;

            Top = Top + deltaY;
            if (result)
            {
                Point1.Y = m_EdgeOffset;
                Point2.Y = Point2.Y - deltaY;
                // The height change is immediately overridden by AdjustBottomEdge; only the change
                // of Top matters here.
                Height = Height - deltaY;
            }
            else
            {
                Point2.Y = m_EdgeOffset;
                Point1.Y = Point1.Y - deltaY;
                Height = Height - deltaY;
            }
        }

        private void AdjustBottomEdge()
        {
            Int32 maxY = Math.Max(Point1.Y, Point2.Y) + m_EdgeOffset;
            // Height is measured from the rebased points, scaled like the drawn line, so the
            // bottom margin equals the scaled m_EdgeOffset.
            Height = DpiAwarenessHelper.GetScaledValue(maxY);
        }

        private void AdjustLeftEdge()
        {
            Int32  minX = Math.Min(Point1.X, Point2.X);
            bool   result = (Point1.X < Point2.X);
            Int32  deltaX = minX - m_EdgeOffset;

            Left = Left + deltaX;
            if (result)
            {
                Point1.X = m_EdgeOffset;
                Point2.X = Point2.X - deltaX;
                Width = Width - deltaX;
            }
            else
            {
                Point2.X = m_EdgeOffset;
                Point1.X = Point1.X - deltaX;
                Width = Width - deltaX;
            }
        }

        private void AdjustRightEdge()
        {            
            Int32 maxX = Math.Max(Point1.X, Point2.X) + m_EdgeOffset;            
            Width = DpiAwarenessHelper.GetScaledValue(maxX);
        }
        #endregion
    }
}
