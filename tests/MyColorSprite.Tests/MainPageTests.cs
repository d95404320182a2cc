/*
 * These tests drive the whole MyColorSprite page through the stub host: the constructor starts a
 * fresh App, each test feeds it the text actions a user would perform, and the assertions read
 * sliders, labels, text boxes, combo boxes, rectangle fills and palette tags by element name.
 * Actions go through Play, which fails on any refusal, while "show" answers are compared whole
 * against Host's printed format. Linear, Radial and Stop rebuild the exact markup the code viewer
 * is expected to hold, so every space, tab and newline in them matters.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SilverlightHost;
using Xunit;

// Application.Current and RiaContext.Current are static: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyColorSprite.Tests
{
    // Each test starts the app as the host does, plays a user's input through the host and reads
    // the page's own elements by name.
    public class MainPageTests
    {
        /// <summary>
        /// Compared verbatim with the code viewer's text, so its spelling and double space must
        /// match the app's message exactly.
        /// </summary>
        private const string NoGradient = "You haven't created gredient brush properties yet.  Try it again later!!!";

        /// <summary>
        /// xUnit builds a new instance of this class for every fact, so each test gets its own App
        /// and Host and starts from the page's initial state.
        /// </summary>
        private readonly App _app = new App();
        private readonly Host _host;

        public MainPageTests()
        {
            _host = new Host(_app);
        }

        private void Play(params string[] actions)
        {
            foreach (string action in actions)
            {
                // Host.Play returns null only after a slide, type, select or click that it carried
                // out, so any refusal string fails the test at that step; "show" always answers
                // with text and is therefore called on _host directly.
                Assert.Null(_host.Play(action));
            }
        }

        private T Find<T>(string name)
        {
            // FindName gives null for a name that is not on the page, and casting null to a
            // reference type passes, so absence checks use FindName itself rather than a typed
            // Find.
            return (T)_host.Page.FindName(name);
        }

        private string Text(string name)
        {
            return Find<TextBox>(name).Text;
        }

        private string Selected(string name)
        {
            // Assumes the selected item is a ComboBoxItem with string content; with nothing
            // selected this throws instead of returning null.
            return (string)((ComboBoxItem)Find<ComboBox>(name).SelectedItem).Content;
        }

        private T Fill<T>(string name)
        {
            // The detour through object is needed because C# allows no direct cast from Brush to
            // an unconstrained type parameter; a wrong T throws InvalidCastException, which is how
            // StartOpens... checks that both rectangles hold solid brushes.
            return (T)(object)Find<Rectangle>(name).Fill;
        }

        private string[] Rows()
        {
            // Every child of TypeProperties is taken as a Panel row and named by its first
            // TextBox, or null when a row has none; a child that is not a Panel makes the cast
            // throw.
            return Find<StackPanel>("TypeProperties").Children
                .Select(row => ((Panel)row).Children.OfType<TextBox>().Select(box => box.Name).FirstOrDefault())
                .ToArray();
        }

        private static string Linear(params string[] stops)
        {
            // The direction is fixed at 0, 0 to 1, 1, so this matches only the Diagonal direction;
            // note the space before ">".
            return "<LinearGradientBrush StartPoint=\"0, 0\" EndPoint=\"1, 1\" >\n" + string.Concat(stops) + "</LinearGradientBrush>\n";
        }

        private static string Radial(string origin, params string[] stops)
        {
            // Center and radii are fixed at 0.5, which matches Circle by Center and Circle by
            // Side; the Ellipse case in TheRadialCodeTakes... uses StartsWith instead. Note the
            // space after ">" before the newline.
            return "<RadialGradientBrush GradientOrigin=\"" + origin + "\" Center=\"0.5, 0.5\" RadiusX=\"0.5\" RadiusY=\"0.5\"> \n"
                + string.Concat(stops) + "</RadialGradientBrush>\n";
        }

        private static string Stop(string color, string offset)
        {
            // Example: Stop("#FFC80000", "0") gives a tab, then <GradientStop Color="#FFC80000"
            // Offset="0" /> and a newline.
            return "\t<GradientStop Color=\"" + color + "\" Offset=\"" + offset + "\" />\n";
        }

        [Fact]
        public void StartOpensAnOpaqueBlackMixerAndADiagonalLinearGradient()
        {
            Assert.Equal(255, Find<Slider>("sliderA").Value);
            Assert.Equal("255", Find<Label>("AColor").Content);
            Assert.Equal("#FF000000", Find<TextBlock>("colorLabel").Text);
            Assert.Equal("Linear Gradient", Selected("GradChoices"));
            Assert.Equal("Diagonal", Selected("GradTypeChoices"));
            Assert.Equal("0, 0", Text("startPoint"));
            Assert.Equal("1, 1", Text("endPoint"));
            // Both previews start as solid black, not as gradients, until a number of colours is
            // entered.
            Assert.Equal("#FF000000", Fill<SolidColorBrush>("LinearGradientRectangle").Color.ToString());
            Assert.Equal("#FF000000", Fill<SolidColorBrush>("RadialGradientRectangle").Color.ToString());
            Assert.Equal(string.Empty, Text("codeViewer"));
            // The app registers exactly one RiaContext among its lifetime objects, and it is the
            // one the static Current points at.
            Assert.Same(_app.ApplicationLifetimeObjects.OfType<RiaContext>().Single(), RiaContext.Current);
        }

        [Fact]
        public void TheFourSlidersMixTheColour()
        {
            Play("slide sliderA 128", "slide sliderR 200", "slide sliderG 16", "slide sliderB 10");

            Assert.Equal(new object[] { "128", "200", "16", "10" },
                new[] { "AColor", "RColor", "GColor", "BColor" }.Select(name => Find<Label>(name).Content));
            // Worked: A 128 = 0x80, R 200 = 0xC8, G 16 = 0x10, B 10 = 0x0A, giving #80C8100A.
            Assert.Equal("#80C8100A", Fill<SolidColorBrush>("sampleRGBA").Color.ToString());
            Assert.Equal("#80C8100A", Find<TextBlock>("colorLabel").Text);
        }

        [Fact]
        public void ClickingTheSampleSavesItsColourInTheFirstEmptyCell()
        {
            // With the other sliders at their start values, the first click stores R 200 as
            // #FFC80000, and the second, after G moves to 100 = 0x64, stores #FFC86400.
            Play("slide sliderR 200", "click sampleRGBA", "slide sliderG 100", "click sampleRGBA");

            // The Tag lists red, green, blue, alpha in that order, while the hex puts alpha first.
            Assert.Equal("color1: #FFC80000, Tag 200|0|0|255", _host.Play("show color1"));
            Assert.Equal("color2: #FFC86400, Tag 200|100|0|255", _host.Play("show color2"));
            // A white fill with no Tag is what an empty palette cell looks like.
            Assert.Equal("color3: #FFFFFFFF, Tag none", _host.Play("show color3"));
        }

        [Fact]
        public void ClickingAPaletteCellTakesItsColourBackAndEmptiesIt()
        {
            // color1 receives #80C8000A (A 128, R 200, G 0, B 10); the sliders are then moved away
            // so that the click on color1 visibly restores them.
            Play("slide sliderA 128", "slide sliderR 200", "slide sliderB 10", "click sampleRGBA",
                "slide sliderA 255", "slide sliderR 0", "slide sliderB 0", "click color1");

            Assert.Equal(200, Find<Slider>("sliderR").Value);
            Assert.Equal("128", Find<Label>("AColor").Content);
            Assert.Equal("#80C8000A", Find<TextBlock>("colorLabel").Text);
            Assert.Equal("color1: #FFFFFFFF, Tag none", _host.Play("show color1"));

            // An empty cell changes nothing, and the emptied cell is the first to fill again.
            Play("click color2", "click sampleRGBA");
            Assert.Equal("#80C8000A", Find<TextBlock>("colorLabel").Text);
            Assert.Equal("color1: #80C8000A, Tag 200|0|10|128", _host.Play("show color1"));
        }

        [Fact]
        public void TheGradientKindChoosesItsShapesAndPropertyRows()
        {
            // The choices offered depend on the gradient kind: index 0 (linear) lists three
            // directions.
            Assert.Equal("GradTypeChoices: selected 0 Diagonal, items Diagonal, Horizontal, Vertical", _host.Play("show GradTypeChoices"));
            Assert.Equal(new[] { "startPoint", "endPoint", "numOfColor" }, Rows());

            Play("select GradChoices 1");

            // Switching to radial replaces the list with four shapes and resets the selection to
            // index 0.
            Assert.Equal("GradTypeChoices: selected 0 Circle by Center, items Circle by Center, Circle by Side, Ellipse by Hight, Ellipse by Width",
                _host.Play("show GradTypeChoices"));
            Assert.Equal(new[] { "radCenter", "radOrigin", "radRadius", "numOfColor" }, Rows());
            Assert.Null(_host.Page.FindName("startPoint"));
        }

        [Fact]
        public void TheLinearDirectionMovesTheStartAndEndPoints()
        {
            // A number of colours is entered first so that the rectangle holds a
            // LinearGradientBrush, which the Fill cast on the next lines needs; index 1 is
            // Horizontal and index 2 Vertical.
            Play("type numOfColor 2", "select GradTypeChoices 1");
            Assert.Equal("0, 0.5", Text("startPoint"));
            Assert.Equal("1, 0.5", Text("endPoint"));
            Assert.Equal(new Point(1, 0.5), Fill<LinearGradientBrush>("LinearGradientRectangle").EndPoint);

            Play("select GradTypeChoices 2");
            Assert.Equal("0.5, 0", Text("startPoint"));
            Assert.Equal("0.5, 1", Text("endPoint"));
            LinearGradientBrush brush = Fill<LinearGradientBrush>("LinearGradientRectangle");
            Assert.Equal(new Point(0.5, 0), brush.StartPoint);
            // Changing the direction keeps the two stops already built.
            Assert.Equal(2, brush.GradientStops.Count);
        }

        [Fact]
        public void TheRadialShapeSetsOriginCenterAndRadius()
        {
            Play("select GradChoices 1", "type numOfColor 1");
            // Index 0 comes last so the table also checks that leaving Circle by Side puts the
            // origin back at the center; only Circle by Side enables originSlider and moves the
            // origin to 0, 0.
            var shapes = new[]
            {
                new { Index = 1, Origin = "0, 0", Radius = "0.5, 0.5", Enabled = true },
                new { Index = 2, Origin = "0.5, 0.5", Radius = "0.25, 0.5", Enabled = false },
                new { Index = 3, Origin = "0.5, 0.5", Radius = "0.5, 0.25", Enabled = false },
                new { Index = 0, Origin = "0.5, 0.5", Radius = "0.5, 0.5", Enabled = false },
            };
            foreach (var shape in shapes)
            {
                Play("select GradTypeChoices " + shape.Index);

                Assert.Equal(shape.Origin, Text("radOrigin"));
                Assert.Equal("0.5, 0.5", Text("radCenter"));
                Assert.Equal(shape.Radius, Text("radRadius"));
                Assert.Equal(shape.Enabled, Find<Slider>("originSlider").IsEnabled);
                RadialGradientBrush brush = Fill<RadialGradientBrush>("RadialGradientRectangle");
                // The radii are formatted with the current culture's default double formatting
                // before being compared with the table's "X, Y" text.
                Assert.Equal(shape.Radius, brush.RadiusX + ", " + brush.RadiusY);
            }
        }

        [Fact]
        public void TheOriginSliderSnapsAlongTheSideAndPinsPastItsEnds()
        {
            // Worked: a slide to 0.12 is expected to give origin 0.15, 0.85 in the text box, the
            // brush and the generated markup alike.
            Play("select GradChoices 1", "type numOfColor 1", "select GradTypeChoices 1", "slide originSlider 0.12", "click codeRequest4Rad");

            Assert.Equal("0.15, 0.85", Text("radOrigin"));
            Assert.Equal(new Point(0.15, 0.85), Fill<RadialGradientBrush>("RadialGradientRectangle").GradientOrigin);
            Assert.Equal(Radial("0.15, 0.85", Stop("#FF000000", "0")), Text("codeViewer"));

            // Host passes values past the slider's ends to the page unchanged; 1.1 is expected to
            // pin the origin at 1, 1, and -0.1 at 0, 0.
            Play("slide originSlider 1.1", "click codeRequest4Rad");
            Assert.Equal("1, 1", Text("radOrigin"));
            Assert.Equal(Radial("1, 1", Stop("#FF000000", "0")), Text("codeViewer"));

            Play("slide originSlider -0.1");
            Assert.Equal("0, 0", Text("radOrigin"));
            Assert.Equal(new Point(0, 0), Fill<RadialGradientBrush>("RadialGradientRectangle").GradientOrigin);
        }

        [Fact]
        public void TheNumberOfColoursBuildsThatManyOffsetRows()
        {
            Play("type numOfColor 3");
            Assert.NotNull(_host.Page.FindName("offset3"));
            Assert.Equal(3, Fill<LinearGradientBrush>("LinearGradientRectangle").GradientStops.Count);

            // A new count replaces the offset rows rather than adding to them, so offset3
            // disappears and the new second row starts at offset 0.
            Play("type numOfColor 2");
            Assert.Null(_host.Page.FindName("offset3"));
            Assert.Equal("0", Text("offsetTblk2"));
            Assert.Equal(4, Rows().Length);

            // Both a non-number and 12 are expected to leave no offset rows at all, returning to
            // the three fixed linear rows.
            foreach (string count in new[] { "x", "12" })
            {
                Play("type numOfColor " + count);
                Assert.Null(_host.Page.FindName("offset1"));
                Assert.Equal(3, Rows().Length);
            }
        }

        [Fact]
        public void AnOffsetSliderSetsItsStop()
        {
            Play("type numOfColor 2", "slide offset2 0.41666");

            // Worked: 0.41666 is rounded to three decimals, 0.417, both in the text box and in the
            // second stop's Offset.
            Assert.Equal("0.417", Text("offsetTblk2"));
            Assert.Equal(0.417, Fill<LinearGradientBrush>("LinearGradientRectangle").GradientStops[1].Offset);
        }

        [Fact]
        public void ClickingAStopSwatchGivesItTheMixedColourAndSavesIt()
        {
            // Only the clicked second stop takes the mixed colour G 200 = #FF00C800; the colour is
            // also saved to color1, the first empty palette cell.
            Play("slide sliderG 200", "type numOfColor 2", "click offsetRecColorValue2");

            GradientStopCollection stops = Fill<LinearGradientBrush>("LinearGradientRectangle").GradientStops;
            Assert.Equal("#FF000000", stops[0].Color.ToString());
            Assert.Equal("#FF00C800", stops[1].Color.ToString());
            Assert.Equal("color1: #FF00C800, Tag 0|200|0|255", _host.Play("show color1"));
        }

        [Fact]
        public void TheLinearCodeIsShownByTheButtonAndByThePreview()
        {
            Play("click codeRequest4Linear");
            // Before any colours exist, the code request shows the no-gradient message.
            Assert.Equal(NoGradient, Text("codeViewer"));

            // R 200 goes to the first stop and offset2 is moved to 1, so the markup holds
            // #FFC80000 at 0 and black at 1.
            Play("slide sliderR 200", "type numOfColor 2", "slide offset2 1", "click offsetRecColorValue1", "click codeRequest4Linear");
            Assert.Equal(Linear(Stop("#FFC80000", "0"), Stop("#FF000000", "1")), Text("codeViewer"));

            // The preview gives the markup of the gradient that it shows now.
            Play("slide offset2 0.5", "click LinearGradientRectangle");
            Assert.Equal(Linear(Stop("#FFC80000", "0"), Stop("#FF000000", "0.5")), Text("codeViewer"));
        }

        [Fact]
        public void TheRadialCodeIsShownByTheButtonAndByThePreview()
        {
            Play("select GradChoices 1", "click codeRequest4Rad");
            // Switching to radial with no colours entered gives the no-gradient message for the
            // radial request too.
            Assert.Equal(NoGradient, Text("codeViewer"));

            Play("type numOfColor 1", "click codeRequest4Rad");
            string code = Radial("0.5, 0.5", Stop("#FF000000", "0"));
            Assert.Equal(code, Text("codeViewer"));

            // Whatever the linear request shows here, clicking the radial preview puts the same
            // radial markup back.
            Play("click codeRequest4Linear", "click RadialGradientRectangle");
            Assert.Equal(code, Text("codeViewer"));
        }

        [Fact]
        public void ColorExpressionGivesTheSameColourFromTextBytesPairsAndColor()
        {
            Color color = Color.FromArgb(0x80, 0xC8, 0x10, 0x0A);
            ColorExpression[] expressions =
            {
                new ColorExpression("#80C8100A"),
                new ColorExpression(0x80, 0xC8, 0x10, 0x0A),
                new ColorExpression("80", "C8", "10", "0A"),
                new ColorExpression(color),
            };
            foreach (ColorExpression expression in expressions)
            {
                // Every constructor is expected to yield the uppercase hex with a leading # and
                // the same four bytes and two-digit channel strings.
                Assert.Equal("#80C8100A", expression.colorInHex);
                Assert.Equal(color, expression.colorFromARGB);
                Assert.Equal(new byte[] { 0x80, 0xC8, 0x10, 0x0A },
                    new[] { expression.colorAInByte, expression.colorRInByte, expression.colorGInByte, expression.colorBInByte });
                Assert.Equal("80C8100A", expression.colorAInHex + expression.colorRInHex + expression.colorGInHex + expression.colorBInHex);
            }
        }

        [Fact]
        public void HexDigitsOfEitherCaseGiveTheSameBytes()
        {
            // The whole-string constructor normalises lowercase digits to uppercase, while the
            // per-channel constructor parses the bytes but keeps the given case in colorInHex.
            Assert.Equal("#80C8100A", new ColorExpression("#80c8100a").colorInHex);
            ColorExpression pairs = new ColorExpression("80", "c8", "10", "0a");
            Assert.Equal(Color.FromArgb(0x80, 0xC8, 0x10, 0x0A), pairs.colorFromARGB);
            Assert.Equal("#80c8100a", pairs.colorInHex);
        }

        [Fact]
        public void AFullPaletteStoresNoMore()
        {
            // Red runs from 1 to 45 against 44 palette cells, so the last click finds no empty
            // cell.
            for (int red = 1; red <= 45; red++)
            {
                Play("slide sliderR " + red, "click sampleRGBA");
            }

            // color44 holds red 44 = 0x2C, the last colour that fits.
            Assert.Equal("color44: #FF2C0000, Tag 44|0|0|255", _host.Play("show color44"));
            // Tag is compared as a string, and an empty cell's null Tag simply fails the
            // comparison.
            Assert.DoesNotContain(Enumerable.Range(1, 44), cell => (string)Find<Rectangle>("color" + cell).Tag == "45|0|0|255");
        }

        [Fact]
        public void ACodeRequestAfterSwitchingKindShowsOnlyWhatThePreviewShows()
        {
            // The builder holds the radial markup now, which is never shown as the linear one.
            Play("select GradChoices 1", "type numOfColor 1", "click codeRequest4Linear");
            Assert.Equal(NoGradient, Text("codeViewer"));

            // After the linear markup is built and the kind switched back to radial, the radial
            // request still finds no radial markup.
            Play("select GradChoices 0", "type numOfColor 1", "click codeRequest4Linear", "select GradChoices 1", "click codeRequest4Rad");
            Assert.Equal(NoGradient, Text("codeViewer"));

            // The linear preview still shows the gradient whose markup it stored.
            Play("type numOfColor 2", "click codeRequest4Linear");
            // Only one stop is expected even though the count is now 2.
            Assert.Equal(Linear(Stop("#FF000000", "0")), Text("codeViewer"));
        }

        [Fact]
        public void TheRadialCodeTakesTheMovedOriginInCircleBySideAlone()
        {
            Play("select GradChoices 1", "type numOfColor 1", "select GradTypeChoices 1", "slide originSlider 0.12",
                "select GradTypeChoices 3", "click codeRequest4Rad");

            // Ellipse by Width (index 3) puts the origin back at the center in both the markup and
            // the brush, although originSlider was moved under Circle by Side.
            Assert.StartsWith("<RadialGradientBrush GradientOrigin=\"0.5, 0.5\" Center=\"0.5, 0.5\" RadiusX=\"0.5\" RadiusY=\"0.25\">", Text("codeViewer"));
            Assert.Equal(new Point(0.5, 0.5), Fill<RadialGradientBrush>("RadialGradientRectangle").GradientOrigin);
        }

        [Fact]
        public void RadialOffsetRowsAreReplacedToo()
        {
            Play("select GradChoices 1", "type numOfColor 3", "type numOfColor 1");

            // Going from three colours down to one leaves five rows, and the second offset row is
            // gone.
            Assert.Equal(5, Rows().Length);
            Assert.Null(_host.Page.FindName("offset2"));
        }
    }
}
