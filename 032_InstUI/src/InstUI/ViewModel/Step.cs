/*
 * Holds the display state of one wizard step, identified by a resource ID: text and background
 * brushes, font weight, background opacity and visibility. Setting any of these properties raises
 * a property change. Pages sharing a step adjust VisibilityCount as they appear or disappear, and
 * the step collapses once the count reaches zero or below. MainViewModel highlights the current
 * step through SetColor and TextWeight.
 */
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Media;

namespace InstUI.ViewModel
{
    public class Step : NotificationObject
    {
        /// <summary>
        /// Set once in the constructor and only readable afterwards.
        /// </summary>
        private string _resID = null;

        public string ResID
        {
            get {
                return _resID;
            }
        }

        private  SolidColorBrush _back = new SolidColorBrush(Colors.Transparent);
        private  SolidColorBrush _brush = new SolidColorBrush(Colors.White);
        private  FontWeight _textWeight = FontWeights.Normal;

        private int _visibilityCount;
        private Visibility _visibility;
        private double _bakOpacity;

        public Step(string ResID)
        {
            this._resID = ResID;
        }

        public SolidColorBrush BackColor
        {
            get
            {
                return _back;
            }
            set
            {
                _back = value;
                RaisePropertyChanged("BackColor");
            }
        }

        public SolidColorBrush TextColor
        {
            get
            {
                return _brush;
            }
            set
            {
                _brush = value;
                RaisePropertyChanged("TextColor");
            }
        }

        public FontWeight TextWeight
        {
            get
            {
                return _textWeight;
            }
            set
            {
                _textWeight = value;
                RaisePropertyChanged("TextWeight");
            }
        }

        public void SetColor(Color newTextColor, double newOpacity)
        {
            TextColor.Color = newTextColor; //textColor
            // The text color changes on the existing brush, and the background is shown or hidden
            // through BackOpacity; MainViewModel passes 0.0 for an inactive step and 1.0 for the
            // current one.
            BackOpacity = newOpacity;
        }
        
        public int VisibilityCount
        {
            get
            {
                return _visibilityCount;
            }
            set
            {
                _visibilityCount = value;

                // A count of zero or below collapses the step, and any positive count shows it:
                // going from 1 to 0 switches it from Visible to Collapsed.
                if (VisibilityCount <= 0)
                {
                    Visibility = Visibility.Collapsed;
                }
                else if (VisibilityCount > 0)
                {
                    Visibility = Visibility.Visible;
                }
            }
        }

        public Visibility Visibility
        {
            get
            {
                return _visibility;
            }
            set
            {
                _visibility = value;
                RaisePropertyChanged("Visibility");
            }
        }

        public double BackOpacity
        {
            get
            {
                return _bakOpacity;
            }
            set
            {
                _bakOpacity = value;
                RaisePropertyChanged("BackOpacity");
            }
        }
    }
}
