/*
 * Holds plain gradient settings for other code to read. LinearOriginPoints turns a type code into
 * a start point and an end point in 0 to 1 coordinates. RadialGradient and GradientColor only
 * store values through get/set properties. Nothing here builds a brush or checks its input.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace MyColorSprite
{
	// Left to right, or Top to bottom
    public class LinearOriginPoints 
    {
        private int _type;
        private Point _s1 = new Point();
        private Point _e1 = new Point();

        /// <summary>
        /// Sets the same diagonal as type 0, from corner (0,0) to corner (1,1).
        /// </summary>
        public LinearOriginPoints()
        {
            #region UpperLeft
            _s1.X = 0;
            _s1.Y = 0;
            _e1.X = 1;
            _e1.Y = 1;
            #endregion
        }


        /// <summary>
        /// Type 1 gives a horizontal line at mid height, (0,.5) to (1,.5), and type 2 gives a
        /// vertical line at mid width, (.5,0) to (.5,1). For any other value no branch runs, so
        /// both points keep their Point default of (0,0).
        /// </summary>
        public LinearOriginPoints(int type)
        {
            _type = type;
            if (_type == 0)
            {
                #region UpperLeft
                _s1.X = 0;
                _s1.Y = 0;
                _e1.X = 1;
                _e1.Y = 1;
                #endregion
            }
            else if (_type == 1)
            {
                #region LeftRight
                _s1.X = 0;
                _s1.Y = .5;
                _e1.X = 1;
                _e1.Y = .5;
                #endregion
            }
            else if (_type == 2)
            {
                #region TopToBottom
                _s1.X = .5;
                _s1.Y = 0;
                _e1.X = .5;
                _e1.Y = 1;
                #endregion
            }
        }

        /// <summary>
        /// Point is a struct, so this getter returns a copy, and changing the copy does not change
        /// this object.
        /// </summary>
        public Point startPoint
        {
            get { return _s1; }
        }
        public Point endPoint
        {
            get { return _e1; }
        }
    }

    public class RadialGradient
    {
        private int _type;
        private int _subType;
        private Color[] _stopColors;
        private Point _originP;
        private Point _centerP;
        private Point _radius;
        private double[] _colorStops;

        public RadialGradient()
        {

        }
        public int GradientType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        public int SubType
        {
            get
            {
                return _subType;
            }
            set
            {
                _subType = value;
            }
        }

        public Point OriginPoint
        {
            get
            {
                return _originP;
            }
            set
            {
                _originP = value;
            }
        }
        public Point CenterPoint
        {
            get
            {
                return _centerP;
            }
            set
            {
                _centerP = value;
            }
        }

        public Point RadiusPoint
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
            }
        }
        /// <summary>
        /// The array is stored and returned by reference, so a caller who edits its elements
        /// changes what this object holds.
        /// </summary>
        public double[] ColorStops
        {
            get
            {
                return _colorStops;
            }
            set
            {
                _colorStops = value;
            }
        }
        /// <summary>
        /// Like ColorStops, the same array instance is shared with callers. Nothing here makes it
        /// the same length as ColorStops.
        /// </summary>
        public Color[] StopColors
        {
            get
            {
                return _stopColors;
            }
            set
            {
                _stopColors = value;
            }
        }
    }
    public class GradientColor
    {
        GradientBrush _gradientStored;

        public GradientColor()
        {

        }
        /// <summary>
        /// Holds whatever brush is assigned and stays null until it is set.
        /// </summary>
        public GradientBrush Gradients
        {
            get { return _gradientStored; }
            set { _gradientStored = value; }
        }
    }
}
