/*
 * Stores the settings of a linear gradient: a sub-type number, start and end points, and arrays of
 * stop offsets and stop colors. The type number is set to 1 by the constructor and has no setter.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace MyColorSprite
{
    public class LinearGradient
    {
        private int _type;
        private int _subType;

        private Color[] _stopColors;
        private Point _startP;
        private Point _endP;
        /// <summary>
        /// Both arrays stay null until assigned, and the points keep Point's default (0,0). The
        /// arrays are stored and returned by reference, not copied.
        /// </summary>
        private double[] _colorStops;

        public LinearGradient()
        {
            _type = 1;
        }

        public int GradientType
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// Starts at 0 and takes any int without checking.
        /// </summary>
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


    }
}
