/*
 * Provides preset gradient origin, center and radius values as fractions between 0 and 1, chosen
 * by a number passed to the constructor. The values can only be read afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace MyColorSprite
{
    public class RadialOriginPoints
    {
        private Point _gradientOrigin = new Point();
        private Point _center = new Point();
        private Point _radius = new Point();

        /// <summary>
        /// Gives the same values as preset 0: every coordinate is 0.5, so the origin sits on the
        /// center.
        /// </summary>
        public RadialOriginPoints()
        {
            _gradientOrigin.X = 0.5;
            _gradientOrigin.Y = 0.5;
            _center.X = 0.5;
            _center.Y = 0.5;
            _radius.X = 0.5;
            _radius.Y = 0.5;
        }
        /// <summary>
        /// Preset 1 moves only the origin, to the top-left corner (0,0). Preset 2 halves the X
        /// radius to 0.25, and preset 3 halves the Y radius to 0.25. Any other number matches no
        /// branch, so all three points stay at (0,0) from their field initializers.
        /// </summary>
        public RadialOriginPoints(int type)
        {
            if (type == 0)
            {
                _gradientOrigin.X = 0.5;
                _gradientOrigin.Y = 0.5;
                _center.X = 0.5;
                _center.Y = 0.5;
                _radius.X = 0.5;
                _radius.Y = 0.5;
            }
            else if (type == 1)
            {
                _gradientOrigin.X = 0.0;
                _gradientOrigin.Y = 0.0;
                _center.X = 0.5;
                _center.Y = 0.5;
                _radius.X = 0.5;
                _radius.Y = 0.5;
            }
            else if (type == 2)
            {
                _gradientOrigin.X = 0.5;
                _gradientOrigin.Y = 0.5;
                _center.X = 0.5;
                _center.Y = 0.5;
                _radius.X = 0.25;
                _radius.Y = 0.5;
            }
            else if (type == 3)
            {
                _gradientOrigin.X = 0.5;
                _gradientOrigin.Y = 0.5;
                _center.X = 0.5;
                _center.Y = 0.5;
                _radius.X = 0.5;
                _radius.Y = 0.25;
            }
        }
        public Point Origin
        {
            get
            {
                return _gradientOrigin;
            }
        }
        public Point Center
        {
            get
            {
                return _center;
            }
        }
        public Point Radius
        {
            get
            {
                return _radius;
            }
        }
    }

}
