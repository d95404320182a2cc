/*
 * Holds the settings of one gradient together with a built LinearGradientBrush or
 * RadialGradientBrush and XAML text for each kind. The settings are type numbers, start and end
 * points, a radial origin, center and radius, and arrays of stop colors and stop offsets. It only
 * stores values: nothing here builds a brush or text from the settings, so any code that sets them
 * has to keep them consistent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace MyColorSprite
{
    public class GradientBrush
    {
        private int _type;
        private int _subType;
        private Color[] _stopColors;
        private Point _startP;
        private Point _endP;
        private Point _originP;
        private Point _centerP;
        private Point _radius;
        private double[] _colorStops;

        private LinearGradientBrush _lgBrush;
        private RadialGradientBrush _rgBrush;

        /// <summary>
        /// Used only to size the empty arrays in the constructor, and assigning new arrays later
        /// does not change it.
        /// </summary>
        private int _numberOfColors;
        /// <summary>
        /// Both XAML strings start empty rather than null.
        /// </summary>
        private string _radialXamlCode = string.Empty;
        private string _linearXamlCode = string.Empty;

        /// <summary>
        /// The start point (0,0) and end point (1,1) run corner to corner. Origin, center and
        /// radius keep Point's default (0,0), and both brushes stay null until set. The arrays have
        /// length zero, so reading them before assignment gives empty arrays rather than null.
        /// </summary>
        public GradientBrush()
        {
            _type = 0;
            _subType = 0;
            _startP.X = 0;
            _startP.Y = 0;
            _endP.X = 1;
            _endP.Y = 1;

            _numberOfColors = 0;
            _stopColors = new Color[_numberOfColors];
            _colorStops = new double[_numberOfColors];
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

        public Point StartPoint
        {
            get
            {
                return _startP;
            }
            set
            {
                _startP = value;
            }
        }
        public Point EndPoint
        {
            get
            {
                return _endP;
            }
            set
            {
                _endP = value;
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
        /// The getter and setter pass the array reference itself, so a caller's later changes to
        /// the array show up here, and the other way round.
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
        /// <summary>
        /// The brush is not built from this object's points or stops, and whatever brush is
        /// assigned is returned as it is.
        /// </summary>
        public LinearGradientBrush LGBrush
        {
            get
            {
                return _lgBrush;
            }
            set
            {
                _lgBrush = value;
            }
        }
        public RadialGradientBrush RGBrush
        {
            get
            {
                return _rgBrush;
            }
            set
            {
                _rgBrush = value;
            }
        }

        public string RadialXamlCode
        {
            get
            {
                return _radialXamlCode;
            }
            set
            {
                _radialXamlCode = value;
            }
        }
        public string LinearXamlCode
        {
            get
            {
                return _linearXamlCode;
            }
            set
            {
                _linearXamlCode = value;
            }

        }
    }
}
