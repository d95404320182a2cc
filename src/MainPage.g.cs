// The rest of the partial class MainPage, written in the form that Silverlight's build generates
// from MainPage.xaml: a field for each x:Name, and InitializeComponent.
namespace MyColorSprite
{
    public partial class MainPage : System.Windows.Controls.UserControl
    {
        internal System.Windows.Media.Animation.Storyboard sampleRotateX;
        internal System.Windows.Media.Animation.Storyboard sampleRotateY;
        internal System.Windows.Media.Animation.Storyboard linearBox;
        internal System.Windows.Media.Animation.Storyboard linearBoxColor;
        internal System.Windows.Media.Animation.Storyboard linearShowUp;
        internal System.Windows.Media.Animation.Storyboard radialBox;
        internal System.Windows.Media.Animation.Storyboard radialBoxColor;
        internal System.Windows.Media.Animation.Storyboard radialShowUp;
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.StackPanel RGBA;
        internal System.Windows.Controls.Slider sliderA;
        internal System.Windows.Controls.Label AColor;
        internal System.Windows.Controls.Slider sliderR;
        internal System.Windows.Controls.Label RColor;
        internal System.Windows.Controls.Slider sliderG;
        internal System.Windows.Controls.Label GColor;
        internal System.Windows.Controls.Slider sliderB;
        internal System.Windows.Controls.Label BColor;
        internal System.Windows.Shapes.Rectangle sampleRGBA;
        internal System.Windows.Media.PlaneProjection SampleProject;
        internal System.Windows.Controls.TextBlock colorLabel;
        internal System.Windows.Controls.StackPanel colorCollection;
        internal System.Windows.Controls.ComboBox GradChoices;
        internal System.Windows.Controls.ComboBoxItem GradOption1;
        internal System.Windows.Controls.ComboBoxItem GradOption2;
        internal System.Windows.Controls.ComboBox GradTypeChoices;
        internal System.Windows.Controls.StackPanel TypeProperties;
        internal System.Windows.Controls.StackPanel tempBackground;
        internal System.Windows.Controls.StackPanel GradientContainer;
        internal System.Windows.Shapes.Rectangle LinearGradientRectangle;
        internal System.Windows.Media.PlaneProjection LinearProject;
        internal System.Windows.Shapes.Rectangle RadialGradientRectangle;
        internal System.Windows.Media.PlaneProjection RadialProject;
        internal System.Windows.Controls.Button codeRequest4Linear;
        internal System.Windows.Controls.Button codeRequest4Rad;
        internal System.Windows.Controls.TextBox codeViewer;
        internal System.Windows.Controls.StackPanel codeTest;
        internal System.Windows.Controls.TextBlock testMessage;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/MyColorSprite;component/MainPage.xaml", System.UriKind.Relative));
            this.sampleRotateX = ((System.Windows.Media.Animation.Storyboard)(this.FindName("sampleRotateX")));
            this.sampleRotateY = ((System.Windows.Media.Animation.Storyboard)(this.FindName("sampleRotateY")));
            this.linearBox = ((System.Windows.Media.Animation.Storyboard)(this.FindName("linearBox")));
            this.linearBoxColor = ((System.Windows.Media.Animation.Storyboard)(this.FindName("linearBoxColor")));
            this.linearShowUp = ((System.Windows.Media.Animation.Storyboard)(this.FindName("linearShowUp")));
            this.radialBox = ((System.Windows.Media.Animation.Storyboard)(this.FindName("radialBox")));
            this.radialBoxColor = ((System.Windows.Media.Animation.Storyboard)(this.FindName("radialBoxColor")));
            this.radialShowUp = ((System.Windows.Media.Animation.Storyboard)(this.FindName("radialShowUp")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.RGBA = ((System.Windows.Controls.StackPanel)(this.FindName("RGBA")));
            this.sliderA = ((System.Windows.Controls.Slider)(this.FindName("sliderA")));
            this.AColor = ((System.Windows.Controls.Label)(this.FindName("AColor")));
            this.sliderR = ((System.Windows.Controls.Slider)(this.FindName("sliderR")));
            this.RColor = ((System.Windows.Controls.Label)(this.FindName("RColor")));
            this.sliderG = ((System.Windows.Controls.Slider)(this.FindName("sliderG")));
            this.GColor = ((System.Windows.Controls.Label)(this.FindName("GColor")));
            this.sliderB = ((System.Windows.Controls.Slider)(this.FindName("sliderB")));
            this.BColor = ((System.Windows.Controls.Label)(this.FindName("BColor")));
            this.sampleRGBA = ((System.Windows.Shapes.Rectangle)(this.FindName("sampleRGBA")));
            this.SampleProject = ((System.Windows.Media.PlaneProjection)(this.FindName("SampleProject")));
            this.colorLabel = ((System.Windows.Controls.TextBlock)(this.FindName("colorLabel")));
            this.colorCollection = ((System.Windows.Controls.StackPanel)(this.FindName("colorCollection")));
            this.GradChoices = ((System.Windows.Controls.ComboBox)(this.FindName("GradChoices")));
            this.GradOption1 = ((System.Windows.Controls.ComboBoxItem)(this.FindName("GradOption1")));
            this.GradOption2 = ((System.Windows.Controls.ComboBoxItem)(this.FindName("GradOption2")));
            this.GradTypeChoices = ((System.Windows.Controls.ComboBox)(this.FindName("GradTypeChoices")));
            this.TypeProperties = ((System.Windows.Controls.StackPanel)(this.FindName("TypeProperties")));
            this.tempBackground = ((System.Windows.Controls.StackPanel)(this.FindName("tempBackground")));
            this.GradientContainer = ((System.Windows.Controls.StackPanel)(this.FindName("GradientContainer")));
            this.LinearGradientRectangle = ((System.Windows.Shapes.Rectangle)(this.FindName("LinearGradientRectangle")));
            this.LinearProject = ((System.Windows.Media.PlaneProjection)(this.FindName("LinearProject")));
            this.RadialGradientRectangle = ((System.Windows.Shapes.Rectangle)(this.FindName("RadialGradientRectangle")));
            this.RadialProject = ((System.Windows.Media.PlaneProjection)(this.FindName("RadialProject")));
            this.codeRequest4Linear = ((System.Windows.Controls.Button)(this.FindName("codeRequest4Linear")));
            this.codeRequest4Rad = ((System.Windows.Controls.Button)(this.FindName("codeRequest4Rad")));
            this.codeViewer = ((System.Windows.Controls.TextBox)(this.FindName("codeViewer")));
            this.codeTest = ((System.Windows.Controls.StackPanel)(this.FindName("codeTest")));
            this.testMessage = ((System.Windows.Controls.TextBlock)(this.FindName("testMessage")));
        }
    }
}
