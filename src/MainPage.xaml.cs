using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

using System.Windows.Threading;


using System.Windows.Browser;

namespace MyColorSprite
{
    public partial class MainPage : UserControl
    {
        #region Fields
        // Constants Region.
        private const int hexValue = 16;

        // Fields Region.

        /** Having the offset values for all the color used
         * in creating a gradient brush property.
         * Later this might be re-development  
         * to make the iterration in XAML more simplified.
         **/
        private byte[] _colorCollection;

        // Fields to initalize the correct origin
        private Point _currentOrigin;
        /// <summary>
        /// Copied from the current RadialOriginPoints preset. Only _currentOrigin is moved by the
        /// user.
        /// </summary>
        private Point _currentCenter;
        private Point _currentRadius;
        /// <summary>
        /// Used only to preset the colour count box when _isGradientToRetrieve is set.
        /// </summary>
        private int _numOfColorStops = 0;
        private string rString = string.Empty; // Will hold the "Red" color value in hex format
        private string gString = string.Empty; // Will hold the "Green" color value in hex format
        private string bString = string.Empty; // Will hold the "Blue" color value in hex format
        private string aString = string.Empty; // Will hold the "Transparency" color value in hex format
        private byte aColor = 0x00; // "Alpha"
        private byte rColor = 0x00; // "Red"
        private byte gColor = 0x00; // "Green"
        private byte bColor = 0x00; // "Blue"

        // Number of colors: could be a global variable
        private int _currentNumOfColors = 0;

        // Noticed that 'catch' block in 'try-catch' will not be executed
        // While using 'Test/Built-in Unit Testing'.
        // So I can only store exception info into a local variable.
        private string errMessage = string.Empty;

        // To do at least simple code writers for gradient brush properties. 
        private string _linearXamlCode = string.Empty;
        private string _radialXamlCode = string.Empty;

        // To reflect the correct state of actual user interface.
        private bool _isGradientTypeChanged = false;
        private bool _isLinear = true;  // only true one is either '_isLinear' or '_isRadial'.
        private bool _isRadial = false; // A limitation of Enum type.
        private bool _isBySide = false;
        private bool _isXamlCodeReady = false;
        private bool _isGradientToRetrieve = false; // For future use only.  
        // It will try to read Color Stop data saved in a file.

        // To make xaml code building more efficient
        private StringBuilder _xamlCodeBuilder = new StringBuilder();

        // To split string data coming from a saved Color Stop file.. 
        string[] strSeperators = new[] { "," };

        // To care following cases :-  Linear(0), Radial(1)....
        private int _currentGradientType = 0;

        // To use as a temp place holders or inbetween
        private SolidColorBrush tbClr = new SolidColorBrush();

        #endregion

        #region Constructor

        public MainPage()
        {
            InitializeComponent();

            #region To initialize XAML content
            // Run first, so the sample holds a Color in its Tag before anything can be saved to
            // the palette.
            InitializeSliders();
            InitializeColorContainer();
            // Selecting item 0 raises GradChoices_SelectionChanged, which builds the linear
            // property panel.
            InitializeGradientChoices();
            // Both previews start as opaque black, with no stored markup.
            InitializeGradientRectangle();
            #endregion

            #region To force-redraw UI Presentation
            // To force drawing animationized elements.
            linearBox.Begin();
            radialBox.Begin();

            // The box storyboards turn each preview from 90° (edge-on) to 0°, and these fade it in
            // from opacity 0 to 1, over 0.8 s.
            linearBoxColor.Begin();
            radialBoxColor.Begin();
            #endregion

            #region To reset all xaml builder stuff : just extra work...
            // Cleared after the set-up calls, because they run selection handlers, so the page
            // opens with no markup shown.
            _linearXamlCode = string.Empty;
            _radialXamlCode = string.Empty;
            codeViewer.Text = string.Empty;
            #endregion
        }

        #endregion

        #region To initialize Xaml properties in Constructor

        /// <summary>
        /// Sliders R, G and B already sit at 0 and raise no ValueChanged, so their labels are
        /// filled from the fields here. Setting A to 255 does raise sliderA_ValueChanged, which
        /// sets aColor, the A label, the sample fill and its Tag.
        /// </summary>
        private void InitializeSliders()
        {
            byte correctByte = 0x00; // initializing sliders' values to 'Zero'
            byte correctByte4A = 0xFF; // 'A' of ARGB value is 'Totally Opaque'

            sliderA.Value = correctByte4A;

            // Seeds the four cached hex strings that the slider handlers join into colorLabel.
            ColorExpression colP1 = new ColorExpression(correctByte4A, correctByte, correctByte, correctByte);
            aString = colP1.colorAInHex;
            rString = colP1.colorRInHex;
            gString = colP1.colorGInHex;
            bString = colP1.colorBInHex;

            RColor.Content = rColor.ToString();
            GColor.Content = gColor.ToString();
            BColor.Content = bColor.ToString();
            colorLabel.Text = colP1.colorInHex;
        }

        /// <summary>
        /// One brush is shared by both previews. A null Tag means no markup is stored, which
        /// callForLinear and callForRadial test, and each redraw of a preview sets it back to null.
        /// </summary>
        private void InitializeGradientRectangle() // both of 'Linear' & 'Radial'
        {
            byte byteMax = 0xFF;
            byte byteMin = 0x00;

            SolidColorBrush recBrush = new SolidColorBrush();
            recBrush.Color = Color.FromArgb(byteMax, byteMin, byteMin, byteMin);

            LinearGradientRectangle.Fill = recBrush;
            LinearGradientRectangle.Tag = null;
            RadialGradientRectangle.Fill = recBrush;
            RadialGradientRectangle.Tag = null;
        }

        private void InitializeGradientChoices()
        {
            // The "SelectedIndex" always starts with a ZERO.
            GradOption1.Content = "Linear Gradient";
            GradOption2.Content = "Radial Gradient";
            GradChoices.SelectedIndex = 0;
        }

        private void InitializeColorContainer()
        {
            SolidColorBrush bgBrush = new SolidColorBrush();
            SolidColorBrush strokeBrush = new SolidColorBrush();
            int parentCounter = 0;

            // Sets color choices in 4 lines of color collection
            for (int j = 0; j < 4; j++)
            {
                #region data entry for parent container layout
                StackPanel parentLayout = new StackPanel
                {
                    Name = "collection" + (j + 1).ToString(),
                    Orientation = Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Center,
                    Height = 30
                };
                #endregion

                #region data entry for each colorholder within a parent container layout
                // 11 colors for each raw to gether with 4 lines
                // at the end will total 44 color cells as colorpicker.
                // temporarily none has any color in the cell.
                for (int i = 0; i < 11; i++)
                {
                    // The counter runs across all rows without restarting, so names go from
                    // "color1" to "color44". These are the names SaveTheColor and
                    // colorHolder_MouseLeftButtonDown look up.
                    parentCounter++;
                    Rectangle childLayout = new Rectangle
                    {
                        Width = 25,
                        Height = 25,
                        Margin = new Thickness(2, 0, 2, 0),
                        Name = "color" + parentCounter.ToString(),
                    };

                    // Both brushes are shared by all 44 cells, so each cell shows the same white
                    // fill and grey border until SaveTheColor gives it a brush of its own.
                    bgBrush.Color = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
                    strokeBrush.Color = Color.FromArgb(byte.MaxValue, 0xB3, 0xB3, 0xB3);

                    childLayout.StrokeThickness = 1.0; // To set border thickness of each cell of colorcontainer
                    childLayout.Stroke = strokeBrush; // To set border color of each cell of colorcontainer
                    childLayout.Fill = bgBrush; // To set color for color container
                    childLayout.Tag = null; // To store color data regarding color of the cell

                    // To pick a stored color back into the sliders
                    childLayout.MouseLeftButtonDown += new MouseButtonEventHandler(colorHolder_MouseLeftButtonDown);

                    parentLayout.Children.Add(childLayout);
                }
                #endregion

                colorCollection.Children.Add(parentLayout);
            }

            // One flag per palette cell, 4 rows × 11 = 44. A flag of 0 means the cell is empty and
            // 1 means it holds a colour. Index i belongs to cell "color(i+1)".
            _colorCollection = new byte[44];
            for (int i = 0; i < 44; i++)
            {
                // Initializing the flag to 'Zero'
                _colorCollection[i] = 0x00;
            }
        }
        #endregion

        #region Click, MouseMove, ValueChanged, TextChanged, SelectedIndexChanged, StopsChanged

        // ValueChanged
        private void sliderR_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            // Math.Round rounds halves to even, so 127.5 gives 128 and 126.5 gives 126. The slider
            // range 0–255 keeps the result within a byte.
            double val = sliderR.Value;
            rColor = Convert.ToByte(Math.Round(val));
            ColorExpression colP1 = new ColorExpression();
            rString = colP1.byteToHex(rColor);

            SolidColorBrush tempColor = new SolidColorBrush();

            tempColor.Color = Color.FromArgb(aColor, rColor, gColor, bColor);
            RColor.Content = rColor.ToString();

            sampleRGBA.Fill = tempColor;
            // The Tag holds the Color that sampleRGBA_MouseLeftButtonDown saves to the palette.
            sampleRGBA.Tag = Color.FromArgb(aColor, rColor, gColor, bColor);

            // The label joins four cached hex strings in A, R, G, B order, so each handler
            // re-encodes only its own channel.
            colorLabel.Text = "#" + aString + rString + gString + bString;
        }

        // ValueChanged
        private void sliderG_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            double val = sliderG.Value;
            // Same rounding as the R handler. Only gString is re-encoded.
            gColor = Convert.ToByte(Math.Round(val));
            ColorExpression colP1 = new ColorExpression();
            gString = colP1.byteToHex(gColor);

            SolidColorBrush tempColor = new SolidColorBrush();

            tempColor.Color = Color.FromArgb(aColor, rColor, gColor, bColor);
            GColor.Content = gColor.ToString();

            sampleRGBA.Fill = tempColor;
            sampleRGBA.Tag = Color.FromArgb(aColor, rColor, gColor, bColor);

            colorLabel.Text = "#" + aString + rString + gString + bString;
        }

        // ValueChanged
        private void sliderB_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            double val = sliderB.Value;
            // Same rounding as the R handler. Only bString is re-encoded.
            bColor = Convert.ToByte(Math.Round(val));
            ColorExpression colP1 = new ColorExpression();
            bString = colP1.byteToHex(bColor);

            SolidColorBrush tempColor = new SolidColorBrush();

            tempColor.Color = Color.FromArgb(aColor, rColor, gColor, bColor);
            BColor.Content = bColor.ToString();

            sampleRGBA.Fill = tempColor;
            sampleRGBA.Tag = Color.FromArgb(aColor, rColor, gColor, bColor);

            colorLabel.Text = "#" + aString + rString + gString + bString;
        }

        // ValueChanged
        private void sliderA_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            double val = sliderA.Value;
            ColorExpression colP1 = new ColorExpression();
            // Same rounding as the R handler. Only aString is re-encoded.
            aColor = Convert.ToByte(Math.Round(val));
            aString = colP1.byteToHex(aColor);

            SolidColorBrush tempColor = new SolidColorBrush();

            tempColor.Color = Color.FromArgb(aColor, rColor, gColor, bColor);
            AColor.Content = aColor.ToString();

            sampleRGBA.Fill = tempColor;
            sampleRGBA.Tag = Color.FromArgb(aColor, rColor, gColor, bColor);

            colorLabel.Text = "#" + aString + rString + gString + bString;
        }

        // ValueChanged : to gather origin slider values
        private void sld1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double xVal = 0.0;
            double yVal = 0.0;

            Slider sliderY = (Slider)sender;

            Slider sliderX = (Slider)this.FindName("startSliderX");
            xVal = Math.Round(sliderX.Value, 2);

            TextBlock originBlock = (TextBlock)this.FindName("startTBox");
            yVal = Math.Round(sliderY.Value, 2);

            originBlock.Text = "(" + xVal.ToString() + ", " + yVal.ToString() + ")";
        }

        // ValueChanged
        private void sldOffset_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider offSetSlider = (Slider)sender;
            // AddOffsetContainer names the slider "offsetN" and its text box "offsetTblkN". The
            // first six characters give "offset" and the seventh gives N, so "offset3" maps to
            // "offsetTblk3". Only one digit is read, which matches the single-character stop count
            // that colorStops_TextChanged accepts.
            string sliderName = offSetSlider.Name;

            // This retrieving the exact text box which will hold 'offSetBox.Value'
            string blockName = sliderName.Substring(0, 6) + "Tblk" + sliderName.Substring(6, 1);

            // To show the exact 'offSetBox.Value'
            TextBox offsetTextBox = (TextBox)this.FindName(blockName);
            // Rounded to three decimals, so 0.41666 shows as 0.417. Setting the text raises
            // offsetTblk_TextChanged, so the preview is redrawn on every slider move. This text is
            // also what the fill methods parse into the stop offset and copy into the markup.
            double correctedOffSetValue = Math.Round(offSetSlider.Value, 3);
            offsetTextBox.Text = correctedOffSetValue.ToString();
        }


        // SelectionChanged
        private void GradChoices_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = GradChoices.SelectedIndex;

            _currentGradientType = index;
            _isXamlCodeReady = false;

            // With this flag set, the first type selection after the switch rebuilds the property
            // panel from scratch and then clears the flag.
            _isGradientTypeChanged = true;
            // To put back gradient type selection to its default one which is a 'LinearGradient'
            // Could be other strategy..
            // But too troubleone to renew gradient type related UI 
            codeViewer.Text = "";
            // Clearing the items leaves no selection (index -1). Both the type handler and
            // EvaluateGradient pass over -1.
            GradTypeChoices.Items.Clear();

            if (index == 0)
            {
                // The flags are set before the combo is filled. ActivateLinearGradTypeCombo
                // selects item 0, which raises GradTypeChoices_SelectionChanged at once, and that
                // handler branches on these flags.
                _isLinear = true;
                _isRadial = false;
                // By this point the type handler has already built the panel once. The clear and
                // rebuild below replace that panel with a fresh default one.
                ActivateLinearGradTypeCombo();

                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // Initialize type properties in defaultMode 
                DisplayLinearProperties(0);

            }
            else if (index == 1)
            {
                _isLinear = false;
                _isRadial = true;
                // Same order as the linear branch: flags first, then the combo, whose selection of
                // item 0 runs DisplayCircleByCenter.
                ActivateRadialGradTypeCombo();

                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // Initialize type properties in defaultMode 
                DisplayRadialProperties(0);
            }
            else // Default at this point
            {
                // Reached only for an index other than 0 or 1, such as -1. The type combo is
                // collapsed to zero height and emptied.
                DisableGradTypeCombo();
                DisableRadialType();
            }
        }

        // SelectionChanged
        private void GradTypeChoices_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = GradTypeChoices.SelectedIndex;

            _isXamlCodeReady = false;
            codeViewer.Text = string.Empty;

            if (_isLinear)
            {
                // The indices follow the order in which ActivateLinearGradTypeCombo adds items: 0
                // Diagonal, 1 Horizontal, 2 Vertical. A change to that order must be matched here
                // and in EvaluateGradient.
                switch (index)
                {
                    case 0:
                        DisplayDiagonalProperties();
                        break;
                    case 1:
                        DisplayHorizontalProperties();
                        break;
                    case 2:
                        DisplayVerticalProperties();
                        break;
                    default:
                        break;
                }
            }
            else if (_isRadial)
            {
                switch (index)
                {
                    case 0:
                        // _isBySide must be set before the Display call. DisplayRadialProperties
                        // uses it to enable the origin slider, and EvaluateRadialPoints keeps the
                        // preset origin only when it is true. Only "Circle by Side" lets the user
                        // move the origin.
                        _isBySide = false;
                        DisplayCircleByCenter();

                        break;
                    case 1:
                        _isBySide = true;
                        DisplayCircleBySide();
                        break;
                    case 2:
                        _isBySide = false;
                        DisplayEllipseByHight();
                        break;
                    case 3:
                        _isBySide = false;
                        DisplayEllipseByWidth();
                        break;
                }
            }
        }

        // ValueChanged
        private void originSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double yVal = 0.0;
            double xVal = 0.0;

            Slider opSlider = sender as Slider;

            double temVal = opSlider.Value;

            // The slider runs from -0.1 to 1.1, so its ends fall outside the unit square. There
            // both coordinates are pinned together: (1, 1) above 1 and (0, 0) below 0, off the x +
            // y = 1 line used in between.
            if (temVal > 1.0)
            {
                xVal = 1.0;
                yVal = 1.0;
            }
            else if (temVal < 0.0)
            {
                xVal = 0.0;
                yVal = 0.0;
            }
            else
            {
                // Between the pinned ends the origin stays on the line x + y = 1. A slider value
                // of 0.12 snaps to x = 0.15, which gives an origin of (0.15, 0.85).
                EvaluateRadialSliderValue(temVal, out xVal);
                yVal = 1.0 - xVal;
            }

            // While _isBySide is set, FillGradientRectangle_Radial reads this field for the origin
            // instead of the preset.
            _currentOrigin.X = xVal;
            _currentOrigin.Y = yVal;

            TextBox radOrigin = (TextBox)this.FindName("radOrigin");
            // Writing this text raises originText_TextChanged, which redraws the gradient once a
            // colour count is set.
            radOrigin.Text = _currentOrigin.X + ", " + _currentOrigin.Y;
        }

        // TextChanged
        private void originText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // With zero colours no offset rows exist yet, so there is nothing to draw.
            if (_currentNumOfColors > 0)
            {
                EvaluateGradient();
            }
        }

        // TextChanged
        private void colorStops_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox colStop = (TextBox)sender;

            // The offset box is always the last child of the panel. A linear gradient has three
            // rows before it (start, end, count) and a radial one has four (center, origin,
            // radius, count). Removing index 3 or 4 drops the previous set before a new one is
            // built, so the panel never holds two.
            if (TypeProperties.Children.Count > 3 && _isLinear)
            {
                TypeProperties.Children.RemoveAt(3);
            }
            else if (TypeProperties.Children.Count > 4 && _isRadial)
            {
                TypeProperties.Children.RemoveAt(4);
            }

            // Only a one-character entry is acted on, so the count is 0 to 9, and a longer entry
            // builds no offsets. A non-digit such as "x" makes int.Parse throw. The exception is
            // caught and _currentNumOfColors is left unchanged.
            if (colStop.Text.Length == 1)
            {
                try
                {
                    int temp = int.Parse(colStop.Text.Trim());

                    // Set before the rows are built and evaluated, because EvaluateGradient and
                    // both fill methods loop over this count.
                    _currentNumOfColors = temp;

                    AddOffsetContainer(temp);

                    EvaluateGradient();
                }
                catch (Exception ex)
                {
                    errMessage = ex.Message;
                }
            }
        }

        // RectangleButton : to save all of the color cells into the xaml builder properties
        private void rctStop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // among 44 color slots :- choosing 10 colors
            Rectangle stop = (Rectangle)sender;

            SolidColorBrush stopFill = new SolidColorBrush();

            // To get ARGB from color viewer
            ColorExpression colP1 = new ColorExpression(colorLabel.Text.Trim());

            // The Tag must hold the new Color before EvaluateGradient runs, because the fill
            // methods read each stop's colour from the Tag. The colour is parsed from the mixer
            // label text, not from the slider fields.
            stopFill.Color = colP1.colorFromARGB;
            stop.Fill = stopFill;

            // To be used as cell color
            stop.Tag = colP1.colorFromARGB;

            // To display the gradient
            EvaluateGradient();

            // To save the color into a color container
            SaveTheColor(stopFill.Color);

            // To make an animationized effect..
            sampleRotateY.Begin();
        }

        // Clicked Event
        private void sampleRGBA_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // To make an animationized effect..
            sampleRotateX.Begin();

            // To save the color into a color container
            SaveTheColor(sampleRGBA.Tag);
        }

        // MouseLeftButtonDown
        private void colorHolder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            byte r, g, b, a;
            Rectangle childLayout = sender as Rectangle;
            // Cells are named "color1" to "color44". Dropping the five letters of "color" leaves
            // the 1-based index, so "color12" maps to flag slot 11.
            int num = Convert.ToInt32(childLayout.Name.Substring(5));

            // An empty cell has a null Tag and ignores the click.
            if (childLayout.Tag != null)
            {
                // The Tag holds "R|G|B|A" exactly as SaveTheColor writes it, so the fields are
                // read in that order, not in ARGB order.
                string s = (string)childLayout.Tag;
                string[] spt = s.Split('|');
                r = Convert.ToByte(spt[0]);
                g = Convert.ToByte(spt[1]);
                b = Convert.ToByte(spt[2]);
                a = Convert.ToByte(spt[3]);

                // Each assignment raises that slider's ValueChanged, which rebuilds the sample
                // from all four cached channels. After the fourth assignment the sample shows the
                // stored colour.
                sliderR.Value = r;
                sliderG.Value = g;
                sliderB.Value = b;
                sliderA.Value = a;

                // Picking a cell moves its colour into the mixer and empties the cell: the Tag
                // goes back to null, the fill to white, and the flag to 0, so SaveTheColor can
                // reuse the slot.
                childLayout.Tag = null;
                // tbClr is one brush shared by every emptied cell. It is always white, so sharing
                // it changes nothing visible.
                tbClr.Color = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
                childLayout.Fill = tbClr;

                _colorCollection[num - 1] = 0x00;
            }
        }

        // Clicked Event 
        private void RadialGradientRectangle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            callForRadial();
        }

        // Clicked Event 
        private void LinearGradientRectangle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            callForLinear();
        }

        // Clicked Event 
        private void codeRequest4Linear_Click(object sender, RoutedEventArgs e)
        {
            callForLinear();
        }

        // Clicked Event 
        private void codeRequest4Rad_Click(object sender, RoutedEventArgs e)
        {
            callForRadial();
        }


        #endregion

        #region Other Helper Methods

        /// <summary>
        /// Shows the markup for the linear preview, and linearShowUp spins the preview each time.
        /// Once LinearGradientRectangle.Tag holds markup, later clicks show that stored text rather
        /// than the builder, until the preview is redrawn.
        /// </summary>
        private void callForLinear()
        {
            // This logic is only for repeated clicking of the same gradient brush
            if (_isXamlCodeReady)
            {
                // The Tag stays null until the first showing, as set by
                // InitializeGradientRectangle.
                if (LinearGradientRectangle.Tag != null)
                {
                    linearShowUp.Begin();
                    codeViewer.Text = (string)LinearGradientRectangle.Tag;
                }
                else if (_isLinear)
                {
                    // _xamlCodeBuilder holds the markup of whichever gradient was evaluated last,
                    // so it is taken only while the linear gradient is the current choice.
                    linearShowUp.Begin();
                    _linearXamlCode = _xamlCodeBuilder.ToString();
                    codeViewer.Text = _linearXamlCode;
                    LinearGradientRectangle.Tag = _linearXamlCode;
                }
                else
                {
                    codeViewer.Text = "You haven't created gredient brush properties yet.  Try it again later!!!";
                }
            }
            else
            {
                codeViewer.Text = "You haven't created gredient brush properties yet.  Try it again later!!!";
            }
        }

        /// <summary>
        /// The radial counterpart of callForLinear, with RadialGradientRectangle.Tag as the stored
        /// markup.
        /// </summary>
        private void callForRadial()
        {
            // This logic is only for repeated clicking of the same gradient brush  
            if (_isXamlCodeReady)
            {
                if (RadialGradientRectangle.Tag != null)
                {
                    radialShowUp.Begin();
                    codeViewer.Text = (string)RadialGradientRectangle.Tag;
                }
                else if (_isRadial)
                {
                    // Taken from the builder only while the radial gradient is the current choice,
                    // because the builder holds the last evaluated gradient of either kind.
                    radialShowUp.Begin();
                    _radialXamlCode = _xamlCodeBuilder.ToString();
                    codeViewer.Text = _radialXamlCode;
                    RadialGradientRectangle.Tag = _radialXamlCode;
                }
                else
                {
                    codeViewer.Text = "You haven't created gredient brush properties yet.  Try it again later!!!";
                }
            }
            else
            {
                codeViewer.Text = "You haven't created gredient brush properties yet.  Try it again later!!!";
            }
        }

        /// <summary>
        /// Snaps a value in (0, 1] up to the next multiple of 0.05, so 0.12 becomes 0.15 and 0.05
        /// stays 0.05. Zero gives zero. Any value outside [0, 1] also gives zero, because no branch
        /// matches it.
        /// </summary>
        private void EvaluateRadialSliderValue(double x1, out double x2)
        {
            double holdValue = 0.0;

            if (x1 == 0.0) holdValue = 0.0;
            if (x1 > 0.0 && x1 <= 0.05) holdValue = 0.05;
            else if (x1 > 0.05 && x1 <= 0.1) holdValue = 0.1;
            else if (x1 > 0.1 && x1 <= 0.15) holdValue = 0.15;
            else if (x1 > 0.15 && x1 <= 0.2) holdValue = 0.2;
            else if (x1 > 0.2 && x1 <= 0.25) holdValue = 0.25;
            else if (x1 > 0.25 && x1 <= 0.3) holdValue = 0.3;
            else if (x1 > 0.3 && x1 <= 0.35) holdValue = 0.35;
            else if (x1 > 0.35 && x1 <= 0.4) holdValue = 0.4;
            else if (x1 > 0.4 && x1 <= 0.45) holdValue = 0.45;
            else if (x1 > 0.45 && x1 <= 0.5) holdValue = 0.5;
            else if (x1 > 0.5 && x1 <= 0.55) holdValue = 0.55;
            else if (x1 > 0.55 && x1 <= 0.6) holdValue = 0.6;
            else if (x1 > 0.6 && x1 <= 0.65) holdValue = 0.65;
            else if (x1 > 0.65 && x1 <= 0.7) holdValue = 0.7;
            else if (x1 > 0.7 && x1 <= 0.75) holdValue = 0.75;
            else if (x1 > 0.75 && x1 <= 0.8) holdValue = 0.8;
            else if (x1 > 0.8 && x1 <= 0.85) holdValue = 0.85;
            else if (x1 > 0.85 && x1 <= 0.9) holdValue = 0.9;
            else if (x1 > 0.9 && x1 <= 0.95) holdValue = 0.95;
            else if (x1 > 0.95 && x1 <= 1.0) holdValue = 1.0;

            x2 = holdValue;
        }

        /// <summary>
        /// Stores a colour in the first empty palette cell, scanning from "color1". Once all 44
        /// flags are 1, the colour is not stored anywhere. objItem must be a boxed Color, as both
        /// sampleRGBA.Tag and stopFill.Color are.
        /// </summary>
        private void SaveTheColor(object objItem)
        {
            bool found = false;
            // A new brush on each call lets each saved cell keep its own colour. One brush shared
            // across cells would show the same colour in all of them.
            SolidColorBrush tClr = new SolidColorBrush();

            for (int i = 0; i < 44 && !found; i++)
            {
                // First-cut detection rule of putting value into the '_colorCollection'
                if (_colorCollection[i] == 0x00)
                {
                    string rctName = "color" + (i + 1).ToString();
                    Rectangle r = (Rectangle)this.FindName(rctName);
                    tClr.Color = (Color)objItem;
                    r.Fill = tClr;
                    // Flag 1 marks the slot as taken. colorHolder_MouseLeftButtonDown sets it back
                    // to 0.
                    _colorCollection[i] = 0x01;

                    // Pushing data into color-container
                    string clrValue = tClr.Color.R.ToString() + "|" +
                                      tClr.Color.G.ToString() + "|" +
                                      tClr.Color.B.ToString() + "|" +
                                      tClr.Color.A.ToString();

                    // Stored as "R|G|B|A" text. colorHolder_MouseLeftButtonDown splits on '|' in
                    // this same order.
                    r.Tag = clrValue;
                    found = true;
                }
            }
        }

        /// <summary>
        /// The arguments follow the A, R, G, B order of Color.FromArgb.
        /// </summary>
        private string ColorHexStringBuilder(byte a, byte r, byte g, byte b)
        {
            string rVal = string.Empty; // Will hold the "Red" color value in hex format

            ColorExpression colP1 = new ColorExpression(a, r, g, b);

            // To build a ARGB expression in #aarrggbb format 
            rVal = colP1.colorInHex;

            return rVal;
        }

        /// <summary>
        /// Height 0 hides the combo. ActivateLinearGradTypeCombo and ActivateRadialGradTypeCombo
        /// restore the height to 25 and re-enable it.
        /// </summary>
        private void DisableGradTypeCombo()
        {
            // Clearing the UI portion below 'Gradient Type' Combo Box
            TypeProperties.Children.Clear();

            // Clearing the items in the combo box
            GradTypeChoices.Items.Clear();

            // To disable the gradient type combo box
            // Turn off its existence by setting the flag
            GradTypeChoices.Height = 0;

            // Combo box must be disabled.
            GradTypeChoices.IsEnabled = false;
        }

        private void DisableRadialType()
        {
            TypeProperties.Children.Clear();
        }

        // Combo Box item : will replace existing items in the 'GradTypeChoices'
        // In case of 'LinearGradientBrush'
        private void ActivateLinearGradTypeCombo()
        {
            GradTypeChoices.Height = 25.0;
            GradTypeChoices.IsEnabled = true;
            GradTypeChoices.Width = 150.0;

            ComboBoxItem GradType1 = new ComboBoxItem();
            GradType1.Name = "LinearType1";
            GradType1.Content = "Diagonal";
            GradType1.Height = 25.0;
            GradType1.Width = 150.0;

            ComboBoxItem GradType2 = new ComboBoxItem();
            GradType2.Name = "LinearType2";
            GradType2.Content = "Horizontal";
            GradType2.Height = 25.0;
            GradType2.Width = 150.0;

            ComboBoxItem GradType3 = new ComboBoxItem();
            GradType3.Name = "LinearType3";
            GradType3.Content = "Vertical";
            GradType3.Height = 25.0;
            GradType3.Width = 150.0;

            GradTypeChoices.Items.Add(GradType1);
            GradTypeChoices.Items.Add(GradType2);
            GradTypeChoices.Items.Add(GradType3);

            // For default setting, make it first item selected!!!
            GradTypeChoices.SelectedIndex = 0;
        }

        // Combo Box item : will replace existing items in the 'GradTypeChoices'
        // In case of 'RadialGradientBrush'
        private void ActivateRadialGradTypeCombo()
        {
            GradTypeChoices.Height = 25.0;
            GradTypeChoices.IsEnabled = true;
            GradTypeChoices.Width = 150.0;

            ComboBoxItem GradType1 = new ComboBoxItem();
            GradType1.Name = "RadialType1";
            GradType1.Content = "Circle by Center";
            GradType1.Height = 25.0;
            GradType1.Width = 150.0;

            ComboBoxItem GradType2 = new ComboBoxItem();
            GradType2.Name = "RadialType2";
            GradType2.Content = "Circle by Side";
            GradType2.Height = 25.0;
            GradType2.Width = 150.0;

            ComboBoxItem GradType3 = new ComboBoxItem();
            GradType3.Name = "RadialType3";
            GradType3.Content = "Ellipse by Hight";
            GradType3.Height = 25.0;
            GradType3.Width = 150.0;

            ComboBoxItem GradType4 = new ComboBoxItem();
            GradType4.Name = "RadialType4";
            GradType4.Content = "Ellipse by Width";
            GradType4.Height = 25.0;
            GradType4.Width = 150.0;

            GradTypeChoices.Items.Add(GradType1);
            GradTypeChoices.Items.Add(GradType2);
            GradTypeChoices.Items.Add(GradType3);
            GradTypeChoices.Items.Add(GradType4);

            // For default setting, make it first item selected!!!
            GradTypeChoices.SelectedIndex = 0;
        }

        // Dynamically creating controls for writing As and Rs, modified and re-ordered version.
        private void DisplayDiagonalProperties()
        {
            // When the gradient kind has just changed, the panel is rebuilt and the flag cleared.
            // Otherwise the panel is kept, so the colour count and offsets survive, and only the
            // points are rewritten.
            if (_isGradientTypeChanged)
            {
                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // To initialize vertical alignment in order to show correct positioning of 
                // "Start Point" & "End Point"
                // Initialize type properties in defaultMode 
                DisplayLinearProperties(0);

                _isGradientTypeChanged = false;
            }
            else
            {
                // To Retain the original locations in the property UI
                // To initialize "Start Point" & "End Point"
                EvaluateLinearPoints(0); // 0 stands for 'Diagonal'

                // To display existing gradient 
                if (_currentNumOfColors > 0) EvaluateGradient();
            }
        }

        // HORIZONTAL
        private void DisplayHorizontalProperties()
        {
            if (_isGradientTypeChanged)
            {
                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // To initialize vertical alignment in order to show correct positioning of 
                // "Start Point" & "End Point"
                // Initialize type properties in defaultMode 
                DisplayLinearProperties(1);

                _isGradientTypeChanged = false;
            }
            else
            {
                // To Retain the original locations in the property UI
                // To initialize "Start Point" & "End Point"
                EvaluateLinearPoints(1); // 1 stands for 'Horizontal'

                // To display existing gradient 
                if (_currentNumOfColors > 0) EvaluateGradient();
            }
        }

        // VERTICAL
        private void DisplayVerticalProperties()
        {
            if (_isGradientTypeChanged)
            {
                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // To initialize vertical alignment in order to show correct positioning of 
                // "Start Point" & "End Point"
                // Initialize type properties in defaultMode 
                DisplayLinearProperties(2);

                _isGradientTypeChanged = false;
            }
            else
            {
                // To Retain the original locations in the property UI
                // To initialize "Start Point" & "End Point"
                EvaluateLinearPoints(2); // 2 stands for 'Vertical'

                // To display existing gradient 
                if (_currentNumOfColors > 0) EvaluateGradient();
            }
        }

        // Radial Gradient Properties
        private void DisplayCircleBySide()
        {
            if (_isGradientTypeChanged)
            {
                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // To initialize vertical alignment in order to show correct positioning of 
                // "Start Point" & "End Point"
                // Initialize type properties in defaultMode 
                DisplayRadialProperties(1);

                _isGradientTypeChanged = false;
            }
            else
            {
                // 'activate' the control
                // Setting the slider can raise originSlider_ValueChanged. EvaluateRadialPoints
                // then runs and, with _isBySide true, replaces _currentOrigin with this type's
                // preset origin.
                Slider xS = (Slider)this.FindName("originSlider");
                xS.IsEnabled = true;
                xS.Value = _currentOrigin.X;

                // To Retain the original locations in the property UI 
                // To initialize "Start Point" & "End Point" 
                EvaluateRadialPoints(1); // 1 stands for 'DisplayCircleBySide' 

                // To display existing gradient 
                if (_currentNumOfColors > 0) EvaluateGradient();
            }
        }

        private void DisplayCircleByCenter()
        {
            if (_isGradientTypeChanged)
            {
                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // To initialize vertical alignment in order to show correct positioning of 
                // "Start Point" & "End Point"
                // Initialize type properties in defaultMode 
                DisplayRadialProperties(0);

                _isGradientTypeChanged = false;
            }
            else
            {
                // disable the control
                // The other radial types use the preset origin, so the slider is locked.
                Slider xS = (Slider)this.FindName("originSlider");
                xS.IsEnabled = false;

                // To Retain the original locations in the property UI 
                // To initialize "Start Point" & "End Point" 
                EvaluateRadialPoints(0); // 0 stands for 'DisplayCircleByCenter' 

                // To display existing gradient 
                if (_currentNumOfColors > 0) EvaluateGradient();
            }
        }

        private void DisplayEllipseByHight()
        {
            if (_isGradientTypeChanged)
            {
                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // To initialize vertical alignment in order to show correct positioning of 
                // "Start Point" & "End Point"
                // Initialize type properties in defaultMode 
                DisplayRadialProperties(2);

                _isGradientTypeChanged = false;
            }
            else
            {
                // disable the control 
                Slider xS = (Slider)this.FindName("originSlider");
                xS.IsEnabled = false;

                // To Retain the original locations in the property UI 
                // To initialize "Start Point" & "End Point" 
                EvaluateRadialPoints(2); // 2 stands for 'DisplayEllipseByHight' 

                // To display existing gradient 
                if (_currentNumOfColors > 0) EvaluateGradient();
            }
        }

        private void DisplayEllipseByWidth()
        {
            if (_isGradientTypeChanged)
            {
                // To refresh/initialize properties 
                TypeProperties.Children.Clear();

                // To initialize vertical alignment in order to show correct positioning of 
                // "Start Point" & "End Point"
                // Initialize type properties in defaultMode 
                DisplayRadialProperties(3);

                _isGradientTypeChanged = false;
            }
            else
            {
                // disable the control 
                Slider xS = (Slider)this.FindName("originSlider");
                xS.IsEnabled = false;

                // To Retain the original locations in the property UI 
                // To initialize "Start Point" & "End Point" 
                EvaluateRadialPoints(3); // Will be 3 if DisplayEllipseByWidth() 

                // To display existing gradient 
                if (_currentNumOfColors > 0) EvaluateGradient();
            }
        }

        /// <summary>
        /// Rewrites the start and end boxes for the chosen preset: 0 diagonal, 1 horizontal, 2
        /// vertical. The boxes must already exist, created by DisplayLinearProperties.
        /// </summary>
        private void EvaluateLinearPoints(int type)
        {
            LinearOriginPoints lGrad = new LinearOriginPoints(type);

            string strSp = lGrad.startPoint.X.ToString() + ", " + lGrad.startPoint.Y.ToString();
            string strEp = lGrad.endPoint.X.ToString() + ", " + lGrad.endPoint.Y.ToString();

            // To retain the 'Start Point' & 'End Point' showing
            // Even after changing 'color-stop' property!
            TextBox tempSp = (TextBox)this.FindName("startPoint");
            tempSp.Text = strSp;

            TextBox tempEp = (TextBox)this.FindName("endPoint");
            tempEp.Text = strEp;
        }

        /// <summary>
        /// Rewrites the origin, center and radius boxes for the chosen radial preset. The boxes
        /// must already exist, created by DisplayRadialProperties.
        /// </summary>
        private void EvaluateRadialPoints(int type)
        {
            RadialOriginPoints rGrad = new RadialOriginPoints(type);

            string strOr = rGrad.Origin.X.ToString() + ", " + rGrad.Origin.Y.ToString();
            string strCr = rGrad.Center.X.ToString() + ", " + rGrad.Center.Y.ToString();
            string strRr = rGrad.Radius.X.ToString() + ", " + rGrad.Radius.Y.ToString();

            // Center and radius always come from the preset for the type.
            _currentCenter = rGrad.Center; // read-only
            _currentRadius = rGrad.Radius; // read-only

            // Only in by-side mode does the user move the origin, so only there is the working
            // origin reset to the preset. The other types take the origin straight from
            // RadialOriginPoints.
            if (_isBySide)
            {
                // Value subject to an indepent change
                _currentOrigin = rGrad.Origin;
            }

            // To retain the 'Origin', 'Center' & 'Radius' showing
            // Even after changing 'color-stop' property!
            TextBox tempOr = (TextBox)this.FindName("radOrigin");
            tempOr.Text = strOr;

            TextBox tempCr = (TextBox)this.FindName("radCenter");
            tempCr.Text = strCr;

            TextBox tempRr = (TextBox)this.FindName("radRadius");
            tempRr.Text = strRr;
        }

        // This part of logic needs to move into 2 methods: 1 for linear gradient, the other for radial gradient
        private void EvaluateGradient()
        {
            // Redraws the preview for the current pair of combo selections. A selection of -1 in
            // either combo draws nothing.
            if (GradChoices.SelectedIndex == 0)
            {
                _isLinear = true;

                if (GradTypeChoices.SelectedIndex == 0)
                {
                    FillGradientRectangle_Linear(0);
                }
                else if (GradTypeChoices.SelectedIndex == 1)
                {
                    FillGradientRectangle_Linear(1);
                }
                else if (GradTypeChoices.SelectedIndex == 2)
                {
                    FillGradientRectangle_Linear(2); // 2 stands for 'Linear - Vertical'
                }
            }
            else if (GradChoices.SelectedIndex == 1)
            {
                _isRadial = true;

                if (GradTypeChoices.SelectedIndex == 0)
                {
                    FillGradientRectangle_Radial(0);
                }
                else if (GradTypeChoices.SelectedIndex == 1)
                {
                    FillGradientRectangle_Radial(1);
                }
                else if (GradTypeChoices.SelectedIndex == 2)
                {
                    FillGradientRectangle_Radial(2);
                }
                else if (GradTypeChoices.SelectedIndex == 3)
                {
                    FillGradientRectangle_Radial(3);
                }
            }
        }

        // FOR LINEAR GRADIENT 
        private void FillGradientRectangle_Linear(int type)
        {
            // Rebuilds both the brush and its markup from the offset rows on every call.
            LinearGradientBrush lGradBrush = new LinearGradientBrush();
            LinearOriginPoints lGrad = new LinearOriginPoints(type);

            lGradBrush.StartPoint = lGrad.startPoint;
            lGradBrush.EndPoint = lGrad.endPoint;

            if (!_isGradientToRetrieve)
            {
                // The builder is emptied first, so it only ever holds the markup of the latest
                // evaluation.
                _xamlCodeBuilder.Remove(0, _xamlCodeBuilder.Length);
                _xamlCodeBuilder.Append("<LinearGradientBrush ");
                _xamlCodeBuilder.Append("StartPoint=\"");
                _xamlCodeBuilder.Append(lGrad.startPoint.X.ToString() + ", " + lGrad.startPoint.Y.ToString() + "\" ");
                _xamlCodeBuilder.Append("EndPoint=\"" + lGrad.endPoint.X + ", " + lGrad.endPoint.Y + "\" >\n");
            }

            GradientStopCollection linearStops = new GradientStopCollection();

            // Rows are found by the names AddOffsetContainer gives them: "offsetTblk1",
            // "offsetRecColorValue1", and so on.
            for (int i = 0; i < _currentNumOfColors; i++)
            {
                // A row that fails (a missing control, an unparsable offset, or a Tag that is not
                // a Color) throws before Add and before its markup is written. It is left out of
                // both the brush and the markup, and the other stops still go in.
                try
                {
                    GradientStop stop = new GradientStop();

                    // Part1 : To get data recognized (copying data as a private variable)
                    // Coz it's immutable datatype for 'Offset' & 'Color'

                    string offSetBlockName = "offsetTblk" + (i + 1).ToString();
                    TextBox txtBox = (TextBox)this.FindName(offSetBlockName);

                    string recColorName = "offsetRecColorValue" + (i + 1).ToString();
                    Rectangle recColor = (Rectangle)this.FindName(recColorName);

                    // Part2 : To store data in appropiate place within a scope
                    stop.Offset = Convert.ToDouble(txtBox.Text.Trim());
                    // The Tag holds a Color: black from AddOffsetContainer, or the mixer colour
                    // after rctStop_MouseLeftButtonDown.
                    stop.Color = (Color)recColor.Tag;
                    linearStops.Add(stop);

                    // To create code text for simple reference
                    if (!_isGradientToRetrieve)
                    {
                        _xamlCodeBuilder.Append("\t<GradientStop Color=\"");
                        _xamlCodeBuilder.Append(ColorHexStringBuilder(stop.Color.A, stop.Color.R, stop.Color.G, stop.Color.B));
                        // The offset is written as the same box text just parsed, for example
                        // Offset="0.417".
                        _xamlCodeBuilder.Append("\" Offset=\"" + txtBox.Text.Trim() + "\" />\n");
                    }
                }
                catch (Exception ex)
                {
                    errMessage = ex.Message;
                }
            }

            // Insert the GradientStops in the LinearGradientBrush
            lGradBrush.GradientStops = linearStops;

            // This finally fills the gradient brush property in the rectangle
            // To implement <gradientbrush>
            LinearGradientRectangle.Fill = lGradBrush;
            // The markup stored for the earlier preview no longer matches it.
            LinearGradientRectangle.Tag = null;

            // Set even when no stop was read, so a code request after any evaluation finds markup.
            _isXamlCodeReady = true;

            if (!_isGradientToRetrieve)
            {
                // To get external coding written --- Final Cut for safety's sake!!!
                _xamlCodeBuilder.Append("</LinearGradientBrush>\n");
                _linearXamlCode = _xamlCodeBuilder.ToString();
            }
        }

        // To create UI for 'Use A Gradient' section
        private void DisplayLinearProperties(int type)
        {
            // The start and end boxes are read-only and are found later by the names "startPoint"
            // and "endPoint" in EvaluateLinearPoints.
            LinearOriginPoints lGrad = new LinearOriginPoints(type);

            string strSp = lGrad.startPoint.X.ToString() + ", " + lGrad.startPoint.Y.ToString();
            string strEp = lGrad.endPoint.X.ToString() + ", " + lGrad.endPoint.Y.ToString();

            SolidColorBrush recBrush = new SolidColorBrush();
            recBrush.Color = Colors.Orange;

            SolidColorBrush txtBrush = new SolidColorBrush();
            txtBrush.Color = Color.FromArgb(byte.MaxValue, 170, 238, 255);

            // To create start point UI first
            StackPanel startBox = new StackPanel()
            {
                Name = "startBox",
                Orientation = Orientation.Horizontal,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Height = 25
            };

            Rectangle startRec = new Rectangle()
            {
                Width = 5,
                Height = 5,
                Margin = new Thickness(5, 0, 5, 5),
                Fill = recBrush
            };

            TextBlock startStrokeRec = new TextBlock()
            {
                Text = "Start Point : ",
                Width = 80,
                Height = 20
            };

            TextBox startPoint = new TextBox()
            {
                Name = "startPoint",
                Background = txtBrush,
                IsReadOnly = true,
                Width = 50,
                Height = 25,
                Margin = new Thickness(5, 0, 5, 0),
                TextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,

                Text = strSp
            };

            startBox.Children.Add(startRec);
            startBox.Children.Add(startStrokeRec);
            startBox.Children.Add(startPoint);

            // To create End Point UI next
            StackPanel endBox = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Height = 25
            };

            Rectangle endRec = new Rectangle
            {
                Width = 5,
                Height = 5,
                Margin = new Thickness(5, 0, 5, 5),
                Fill = recBrush
            };

            TextBlock endStrokeRec = new TextBlock
            {
                Text = "End Point : ",
                Width = 80,
                Height = 20
            };

            TextBox endPoint = new TextBox
            {
                Name = "endPoint",
                Background = txtBrush,
                IsReadOnly = true,
                Width = 50,
                Height = 25,
                TextAlignment = TextAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0),
                Text = strEp
            };

            endBox.Children.Add(endRec);
            endBox.Children.Add(endStrokeRec);
            endBox.Children.Add(endPoint);


            // To retrieve 'Color Stops' in numbers
            StackPanel stpContainer = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Height = 25
            };

            Rectangle stopRec = new Rectangle
            {
                Width = 5,
                Height = 5,
                Margin = new Thickness(5, 0, 5, 5),
                Fill = recBrush
            };

            TextBlock stopStrokeRec = new TextBlock
            {
                Text = "# of Colors : ",
                Width = 80,
                Height = 20
            };

            // Its TextChanged handler builds the offset rows. The text is preset only when
            // _isGradientToRetrieve is true.
            TextBox stopBoxall = new TextBox
            {
                Name = "numOfColor",
                Background = txtBrush,
                Width = 50,
                Height = 25,
                TextAlignment = TextAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0),
                Text = string.Empty
            };

            // To autoFill number of color stops in the textbox
            stopBoxall.TextChanged += new TextChangedEventHandler(colorStops_TextChanged);

            // To autoFill 'numOfColStops' in the textbox if save initiated!
            if (_isGradientToRetrieve) stopBoxall.Text = _numOfColorStops.ToString();

            stpContainer.Children.Add(stopRec);
            stpContainer.Children.Add(stopStrokeRec);
            stpContainer.Children.Add(stopBoxall);

            // Pushing any UI-related information into the Parent Container
            // In case of Linear Gradient Brush
            TypeProperties.Children.Add(startBox);
            TypeProperties.Children.Add(endBox);
            // Three rows (start, end, count), so the offset box added later lands at index 3.
            TypeProperties.Children.Add(stpContainer);
        }

        // To create UI for 'Use A Gradient' section
        private void DisplayRadialProperties(int type)
        {
            RadialOriginPoints rGrad = new RadialOriginPoints();

            string strOp = rGrad.Origin.X.ToString() + ", " + rGrad.Origin.Y.ToString();
            string strCp = rGrad.Center.X.ToString() + ", " + rGrad.Center.Y.ToString();
            string strRp = rGrad.Radius.X.ToString() + ", " + rGrad.Radius.Y.ToString();

            _currentCenter = rGrad.Center; // read-only
            _currentOrigin = rGrad.Origin; // read-only

            // The working origin starts at (0, 0), and the origin slider starts at that X.
            _currentOrigin.X = 0.0;
            _currentOrigin.Y = 0.0;
            _currentRadius = rGrad.Radius; // read-only

            SolidColorBrush recBrush = new SolidColorBrush();
            recBrush.Color = Colors.Orange;

            SolidColorBrush txtBrush = new SolidColorBrush();
            txtBrush.Color = Color.FromArgb(byte.MaxValue, 170, 238, 255);

            // To create Origin UI first
            StackPanel originBox = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Height = 25
            };

            Rectangle originRec = new Rectangle()
            {
                Width = 5,
                Height = 5,
                Margin = new Thickness(5, 0, 5, 5),
                Fill = recBrush
            };

            TextBlock originStrokeRec = new TextBlock()
            {
                Text = "Origin : ",
                Width = 80,
                Height = 20
            };

            TextBox originPoint = new TextBox()
            {
                Name = "radOrigin",
                Width = 70,
                Height = 25,
                Text = strOp,
                Margin = new Thickness(5, 0, 5, 0),
                TextAlignment = TextAlignment.Center,
                Background = txtBrush,
                IsReadOnly = true
            };

            // To manipulate 'Origin' setting once user initiates that need
            originPoint.TextChanged += new TextChangedEventHandler(originText_TextChanged);


            // Range -0.1 to 1.1 in steps of 0.05, so one step past either end reaches the pinned
            // values in originSlider_ValueChanged. The value is set before the handler is
            // attached, so creating the slider raises no redraw.
            Slider xStartSlider = new Slider()
            {
                Height = 20,
                Width = 50,
                Name = "originSlider",
                Maximum = 1.1,
                Minimum = -0.1,
                Value = _currentOrigin.X,
                SmallChange = 0.05
            };

            xStartSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(originSlider_ValueChanged);
           
            originBox.Children.Add(originRec);
            originBox.Children.Add(originStrokeRec);
            originBox.Children.Add(originPoint);
           
            // Only "Circle by Side" lets the user move the origin.
            if (!_isBySide)  xStartSlider.IsEnabled = false;

            originBox.Children.Add(xStartSlider);
            
            // To create Center UI next
            StackPanel centerBox = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Height = 25
            };

            Rectangle centerRec = new Rectangle
            {
                Width = 5,
                Height = 5,
                Margin = new Thickness(5, 0, 5, 5),
                Fill = recBrush
            };

            TextBlock centerStrokeRec = new TextBlock
            {
                Text = "Center : ",
                Width = 80,
                Height = 20
            };

            TextBox centerPoint = new TextBox
            {
                Name = "radCenter",
                Background = txtBrush,
                Width = 70,
                Height = 25,
                Text = strCp,
                TextAlignment = TextAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0),
                IsReadOnly = true
            };

            centerBox.Children.Add(centerRec);
            centerBox.Children.Add(centerStrokeRec);
            centerBox.Children.Add(centerPoint);


            // To create Radius UI next
            StackPanel radiusBox = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Height = 25
            };

            Rectangle radiusRec = new Rectangle
            {
                Width = 5,
                Height = 5,
                Margin = new Thickness(5, 0, 5, 5),
                Fill = recBrush
            };

            TextBlock radiusStrokeRec = new TextBlock
            {
                Text = "Radius : ",
                Width = 80,
                Height = 20
            };

            TextBox radiusPoint = new TextBox
            {
                Name = "radRadius",
                Background = txtBrush,
                Width = 70,
                Height = 25,
                Text = strRp,
                TextAlignment = TextAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0),
                IsReadOnly = true
            };

            radiusBox.Children.Add(radiusRec);
            radiusBox.Children.Add(radiusStrokeRec);
            radiusBox.Children.Add(radiusPoint);

            // To retrieve 'Color Stops' in numbers
            StackPanel stpContainer = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Height = 25
            };

            Rectangle stopRec = new Rectangle
            {
                Width = 5,
                Height = 5,
                Margin = new Thickness(5, 0, 5, 5),
                Fill = recBrush
            };

            TextBlock stopStrokeRec = new TextBlock
            {
                Text = "# of Colors : ",
                Width = 80,
                Height = 20
            };

            TextBox stopBoxall = new TextBox
            {
                Name = "numOfColor",
                Background = txtBrush,
                Width = 70,
                Height = 25,
                TextAlignment = TextAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0),
                Text = string.Empty
            };

            // To autoFill number of color stops in the textbox
            stopBoxall.TextChanged += new TextChangedEventHandler(colorStops_TextChanged);


            // To autoFill 'numOfColStops' in the textbox if save initiated!
            if (_isGradientToRetrieve) stopBoxall.Text = _numOfColorStops.ToString();

            stpContainer.Children.Add(stopRec);
            stpContainer.Children.Add(stopStrokeRec);
            stpContainer.Children.Add(stopBoxall);

            // Lastely Pushing any UI-related information into the Parent Container 
            // In case of Radial Gradient Brush 
            TypeProperties.Children.Add(centerBox);
            TypeProperties.Children.Add(originBox);
            TypeProperties.Children.Add(radiusBox);
            // Four rows in this order (center, origin, radius, count), so the offset box added
            // later lands at index 4.
            TypeProperties.Children.Add(stpContainer);
        }

        // Will create Offset related UI
        private void AddOffsetContainer(int numOfOffsets)
        {
            // The rows are named "offsetTblkN", "offsetRecColorValueN" and "offsetN", with N from
            // 1. The fill methods and sldOffset_ValueChanged find the controls by these names.
            StackPanel supBox = new StackPanel()
            {
                Name = "offsetBox",
                Margin = new Thickness(0, 10, 0, 0),
                Orientation = Orientation.Vertical
            };

            StackPanel titleBox = new StackPanel()
            {
                Height = 40,
                Width = 230,
                Margin = new Thickness(0, 10, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            Button titleBtn = new Button()
            {
                Height = 25,
                Content = "Gradient Color Stops"
            };

            titleBox.Children.Add(titleBtn);
            supBox.Children.Add(titleBox);

            for (int i = 0; i < numOfOffsets; i++)
            {
                // Creating a container box of the sub-parents
                StackPanel parentBox = new StackPanel
                {
                    Name = "offsetS" + (i + 1).ToString(), // To identify sub-parent box
                    Orientation = Orientation.Horizontal,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Height = 22,
                    Margin = new Thickness(20, 0, 0, 0) // To set space at the beginning
                };

                // Creating Label!
                TextBlock labelX = new TextBlock
                {
                    Text = "OffSet " + (i + 1).ToString() + " :",
                    Height = 20,
                    Width = 60
                };

                // Creating a TextBox to store correct offset value
                TextBox offsetTextBlk = new TextBox();
                SolidColorBrush txtBrush = new SolidColorBrush();
                txtBrush.Color = Color.FromArgb(byte.MaxValue, 238, 255, 170);
                offsetTextBlk.Name = "offsetTblk" + (i + 1).ToString();
                offsetTextBlk.Height = 20;
                offsetTextBlk.Width = 40;
                offsetTextBlk.TextAlignment = TextAlignment.Right;
                offsetTextBlk.Background = txtBrush;
                offsetTextBlk.BorderThickness = new Thickness(1);

                SolidColorBrush txtBorderBrush = new SolidColorBrush();
                txtBorderBrush.Color = Color.FromArgb(byte.MaxValue, 218, 120, 38);
                offsetTextBlk.BorderBrush = txtBorderBrush;

                double startVal = 0.0;
                // Read-only, so only the slider changes the offset. Every stop starts at offset 0.
                offsetTextBlk.IsReadOnly = true;
                offsetTextBlk.Text = startVal.ToString();
                // Attached after the initial text is set, so building the rows does not itself
                // raise this handler.
                offsetTextBlk.TextChanged += new TextChangedEventHandler(offsetTblk_TextChanged);

                // Creating a Rectangle to show out color value of Offset value
                Rectangle offsetRec = new Rectangle();
                offsetRec.Name = "offsetRecColorValue" + (i + 1).ToString();
                offsetRec.Width = 20;
                offsetRec.Height = 20;

                // Trying to initalize color value of 'offsetRec' as a 'zero' color value..
                SolidColorBrush blackBrush = new SolidColorBrush();
                blackBrush.Color = Color.FromArgb(byte.MaxValue, byte.MinValue, byte.MinValue, byte.MinValue);

                offsetRec.Margin = new Thickness(10, 0, 0, 0);
                offsetRec.Fill = blackBrush;

                SolidColorBrush recBorderBrush = new SolidColorBrush();
                recBorderBrush.Color = Color.FromArgb(byte.MaxValue, 204, 0, 255);
                offsetRec.Stroke = recBorderBrush;
                offsetRec.StrokeThickness = 1.0;
                // Starts as a black Color, so the (Color) cast in the fill methods holds before
                // any colour is picked.
                offsetRec.Tag = blackBrush.Color;
                offsetRec.MouseLeftButtonDown += new MouseButtonEventHandler(rctStop_MouseLeftButtonDown);

                // Creating a slider for 'Offset'
                Slider offSetBox = new Slider
                {
                    Margin = new Thickness(5, 0, 0, 0), // - Shifting a sliderbox location!!!
                    Width = 50,
                    Height = 20,
                    Name = "offset" + (i + 1).ToString(),
                    Minimum = 0.0,
                    Maximum = 1.0,
                    Value = 0.0
                };

                // This will detect user's ValueChanged and adjust offset accordingly
                offSetBox.ValueChanged += new RoutedPropertyChangedEventHandler<double>(sldOffset_ValueChanged);

                parentBox.Children.Add(labelX);
                parentBox.Children.Add(offsetTextBlk);
                parentBox.Children.Add(offsetRec);
                parentBox.Children.Add(offSetBox);

                // Lastly, putting label, textblock, rectangles and slider as child of the 'Property'                
                supBox.Children.Add(parentBox);
            }

            // Added as the last child. colorStops_TextChanged removes it by index 3 (linear) or 4
            // (radial).
            TypeProperties.Children.Add(supBox);
        }

        // Adobe Flash kind of synchronous operation
        private void offsetTblk_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Redraws the preview on every offset change.
            EvaluateGradient();
        }

        // FOR RADIAL GRADIENT
        private void FillGradientRectangle_Radial(int type)
        {
            // Radial counterpart of FillGradientRectangle_Linear. Center and radius come from the
            // preset for the type.
            RadialGradientBrush rGradBrush = new RadialGradientBrush();
            RadialOriginPoints rGrad = new RadialOriginPoints(type);

            rGradBrush.GradientOrigin = rGrad.Origin;
            rGradBrush.Center = rGrad.Center;
            rGradBrush.RadiusX = rGrad.Radius.X;
            rGradBrush.RadiusY = rGrad.Radius.Y;

            if (!_isGradientToRetrieve)
            {
                _xamlCodeBuilder.Remove(0, _xamlCodeBuilder.Length);
                _xamlCodeBuilder.Append("<RadialGradientBrush ");
                _xamlCodeBuilder.Append("GradientOrigin=\"");
                // In by-side mode the origin comes from the slider-driven _currentOrigin, both in
                // the markup and in the brush below. Otherwise the preset origin is used.
                if (_isBySide)
                {
                    _xamlCodeBuilder.Append(_currentOrigin.X.ToString() + ", " + _currentOrigin.Y.ToString() + "\" ");
                }
                else
                {
                    _xamlCodeBuilder.Append(rGrad.Origin.X.ToString() + ", " + rGrad.Origin.Y.ToString() + "\" ");
                }
                _xamlCodeBuilder.Append("Center=\"" + rGrad.Center.X + ", " + rGrad.Center.Y + "\" ");
                _xamlCodeBuilder.Append("RadiusX=\"" + rGrad.Radius.X + "\" RadiusY=\"" + rGrad.Radius.Y + "\"> \n");
            }

            if (_isBySide)
            {
                // Overrides the preset origin set above, so the preview matches the markup.
                rGradBrush.GradientOrigin = _currentOrigin;
            }

            GradientStopCollection radialStops = new GradientStopCollection();

            for (int i = 0; i < _currentNumOfColors; i++)
            {
                try
                {
                    GradientStop stop = new GradientStop();

                    // Part1 : To get data recognized 
                    string offSetBlockName = "offsetTblk" + (i + 1).ToString();
                    TextBox txtBox = (TextBox)this.FindName(offSetBlockName);
                    // Parsed from the read-only box that sldOffset_ValueChanged fills, so the
                    // offset lies within the slider range 0 to 1.
                    stop.Offset = Convert.ToDouble(txtBox.Text.Trim());

                    string recColorName = "offsetRecColorValue" + (i + 1).ToString();
                    Rectangle recColor = (Rectangle)this.FindName(recColorName);

                    // Part2 : To store data in appropiate place within a scope
                    stop.Color = (Color)recColor.Tag;
                    radialStops.Add(stop);

                    // To create code text for simple reference
                    if (!_isGradientToRetrieve)
                    {
                        _xamlCodeBuilder.Append("\t<GradientStop Color=\"");
                        _xamlCodeBuilder.Append(ColorHexStringBuilder(stop.Color.A, stop.Color.R, stop.Color.G, stop.Color.B));
                        _xamlCodeBuilder.Append("\" Offset=\"" + txtBox.Text.Trim() + "\" />\n");
                    }
                }
                catch (Exception ex)
                {
                    errMessage = ex.Message;
                }
            }

            // Insert the GradientStops in the RadialGradientBrush
            rGradBrush.GradientStops = radialStops;

            // This finally fills the gradient brush property in the rectangle
            RadialGradientRectangle.Fill = rGradBrush;
            RadialGradientRectangle.Tag = null;

            _isXamlCodeReady = true;

            if (!_isGradientToRetrieve)
            {
                // To get external coding written --- Final Cut for safety's sake!!!
                _xamlCodeBuilder.Append("</RadialGradientBrush>\n");
                _radialXamlCode = _xamlCodeBuilder.ToString();
            }
        }
        #endregion
    }
}
