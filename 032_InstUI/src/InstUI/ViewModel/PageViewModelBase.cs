/*
 * Base class for wizard page view models. It holds the Step the page belongs to, the page's
 * visibility and display brushes, and the step counts MainViewModel uses as index offsets when
 * moving forward or back. Virtual hooks let a page run code on entry and exit, recompute its
 * visibility, and allow or refuse Next, Back and Cancel; the defaults do nothing or return true.
 * The Visibility setter keeps the shared Step's VisibilityCount equal to the number of its pages
 * that are visible.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using SearchDeviceLib;
using UiInfoLib;

namespace InstUI.ViewModel
{
    public abstract class PageViewModelBase : NotificationObject
    {
        /* common
         * 
         *      step;
         *      _visibility;
         *      _nextStepCount;
         *      _previousStepCount;
         *      _icon;
         *      _back;
         *      _brush;
         *      _fontSize;
         *      _bCloseEnable;
         * 
         * virtual
         *      InitPage();
         *      ExitPage();
         *      CanNext();
         *      CanPrevious();
         *      CanCancel();
         *      VisibilityChange();
         *    
         */


        public Step step;
        /// <summary>
        /// Starts as Collapsed so that the constructor's switch to Visible counts as a transition
        /// and increments the step's count.
        /// </summary>
        protected Visibility _visibility = Visibility.Collapsed;
        /// <summary>
        /// The default of 1 moves to the adjacent page; a page can set a larger value to jump over
        /// several entries.
        /// </summary>
        private int _nextStepCount = 1;
        private int _previousStepCount = 1;
        
        protected Visibility _icon = Visibility.Hidden;
        private SolidColorBrush _back = new SolidColorBrush(Colors.Transparent);
        private SolidColorBrush _brush = new SolidColorBrush(Color.FromArgb(255, 85, 142, 220));

        private double _fontSize = 12.0;
       
        /// <summary>
        /// Exposed read-only through CloseEnable; derived pages change it through this protected
        /// field.
        /// </summary>
        protected bool _bCloseEnable = true;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="step"></param>
        public PageViewModelBase(Step step)
        {
            this.step = step;
            this.Visibility = Visibility.Visible;
        }

        public int NextStepCount
        {
            get
            {
                return _nextStepCount;
            }
            set
            {
                _nextStepCount = value;
            }
        }

        public int PreviousStepCount
        {
            get
            {
                return _previousStepCount;
            }
            set
            {
                _previousStepCount = value;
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
                // Example: a step shared by three visible pages has count 3. Collapsing one page
                // gives 2, and the step stays shown. Setting an already Collapsed page to Hidden
                // changes nothing, since neither state is Visible.
                bool wasVisible = _visibility == Visibility.Visible;
                _visibility = value;
                // The step's count changes only when the page moves between shown and not shown.
                if (wasVisible != (value == Visibility.Visible))
                {
                    if (value == Visibility.Visible)
                        step.VisibilityCount++;
                    else
                      step.VisibilityCount--;
                }

                RaisePropertyChanged("Visibility");
            }
        }

        public Visibility IconVisibility
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
                RaisePropertyChanged("IconVisibility");
            }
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

        public double FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                _fontSize = value;
                RaisePropertyChanged("FontSize");
            }
        }

        public void SetColor(Color newTextColor, Color newBackColor)
        {
            // The existing brushes are changed in place, so no TextColor or BackColor property
            // change is raised here.
            TextColor.Color = newTextColor;
            BackColor.Color = newBackColor;
        }

        /// <summary>
        /// InitPage
        /// </summary>
        /// <param name="settingPath"></param>
        public virtual void InitPage(Dictionary<string, string> settingPath)
        {
        }

        /// <summary>
        /// exitpage
        /// </summary>
        /// <param name="settingPath"></param>
        public virtual void ExitPage(Dictionary<string, string> settingPath)
        {
        }

        /// <summary>
        ///  silentpage
        /// </summary>
        /// <param name="settingPath"></param>
        public virtual void SilentPage(Dictionary<string, string> settingPath)
        {
        }

        /// <summary>
        /// MainViewModel calls this for every page after leaving the installation page; the default
        /// does nothing.
        /// </summary>
        public virtual void VisibilityChange(UiSelectedParameter selectedParam)
        {
        }

        /// <summary>
        /// The default ignores selectedParam and reports the current Visibility. MainViewModel
        /// skips a page during navigation when this returns false.
        /// </summary>
        public virtual bool VisibilityJudge(UiSelectedParameter selectedParam)
        {
                //Default visible true.
                Boolean Vis = true;
              
                if (this.Visibility == Visibility.Visible)
                {
                    Vis = true;
                }
                else
                {
                    Vis = false;
                }

            return Vis;
        }

        public bool CloseEnable
        {
            get
            {
                return _bCloseEnable;
            }
        }
        
        public virtual bool CanNext()
        {
            return true;
        }

        public virtual bool CanPrevious()
        {
            return true;
        }

        public virtual bool CanCancel()
        {
            return true;
        }
    }
}
