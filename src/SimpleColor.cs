/*
 * Holds one color as a text tag, which starts as an empty string rather than null, and the setter
 * does not check what is stored.
 */
using System;

namespace MyColorSprite
{
    public class SimpleColor
    {
        private String _colorInTag;

        public SimpleColor()
        {
            _colorInTag = string.Empty;
        }

        public String ColorInTag
        {
            get
            {
                return _colorInTag;
            }
            set
            {
                _colorInTag = value;
            }
        }
    }
}
