/*
 * The code-behind for a WPF control that lets the user draw, move and resize a selection rectangle
 * on a preview canvas with the left mouse button, and keeps brightness and contrast text boxes
 * within -50 to 50. On left-button down, the pointer is classed against the rectangle by
 * CheckMousePosition and one operation state is chosen. Mouse moves then go to DrawRectangle,
 * MoveRectangle or ReSizeRect by that state, or only update the cursor while idle. Button up
 * releases capture, returns to the idle state and calls vm.CanZoom. m_CurrRECT mirrors the
 * rectangle's canvas bounds, and the resize logic anchors on it; it is reloaded from the view
 * model at construction, on "RectSizeChange" notifications and when the document size selection
 * changes. Only the constructor that takes a view model sets vm, rect and m_CurrRECT, which the
 * mouse handlers rely on.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using TwDsUi.ViewModels;
using System.Globalization;

namespace TwDsUi.Views
{
    public partial class MainUserControl : UserControl
    {
        #region Field

        //微调框的调整幅度
        int PosMargin = 5;

        /// <summary>
        /// Corner opposite to DragStartPos while drawing; it is set on each drawing move and
        /// clamped to the canvas. DragStartPos is the press point recorded on left-button down.
        /// </summary>
        Point DragEndPos;
        Point DragStartPos;

        /// <summary>
        /// Same element as rectangle1, held under a shorter name; its Canvas.Left/Top, Width and
        /// Height are the visible selection.
        /// </summary>
        Rectangle rect;

        /// <summary>
        /// Set only by the view-model constructor; nearly every handler below dereferences it.
        /// </summary>
        public MainUserControlCommonVM vm;

        /// <summary>
        /// Where the pointer lies relative to the selection rectangle, as computed by
        /// CheckMousePosition; edges and corners also identify which handle a resize drags.
        /// </summary>
        public enum SPVWMOUSEPOSI
        {
            SPVMP_OUTSIDE_FRAME = 0,
            SPVMP_INSIDE_FRAME,
            SPVMP_ON_FRAME_LEFT,
            SPVMP_ON_FRAME_RIGHT,
            SPVMP_ON_FRAME_TOP,
            SPVMP_ON_FRAME_BOTTOM,
            SPVMP_ON_CORNER_LEFTUP,
            SPVMP_ON_CORNER_RIGHTUP,
            SPVMP_ON_CORNER_RIGHTLOW,
            SPVMP_ON_CORNER_LEFTLOW
        }

        /// <summary>
        /// Gesture in progress between button down and button up; SPVFRAME_NOP means no button
        /// gesture, so moves only update the cursor.
        /// </summary>
        public enum SPVWOPSTAT
        {
            SPVFRAME_NOP = 0,
            SPVFRAME_DRAW,
            SPVFRAME_SIZE,
            SPVFRAME_MOVE
        }

        /// <summary>
        /// Last pointer position in rectangle1's own coordinates, where (0,0) is the rectangle's
        /// top-left corner.
        /// </summary>
        Point MousePos;
        /// <summary>
        /// Grab point inside the rectangle at the start of a move, so the rectangle keeps the same
        /// spot under the pointer while dragged.
        /// </summary>
        Point _dragOffset;

        //选中区域放大缩小功能，选中Rect从PictureCanvas中分离出来
        private SPVWMOUSEPOSI m_eMousePosi; // mouse's position state  
        /// <summary>
        /// m_eMousePosi is fixed at button down, but ReSizeRect can rewrite it when a drag crosses
        /// the opposite edge.
        /// </summary>
        private SPVWOPSTAT m_eFrameOperation; // frame's operation state  
        //記錄當前矩形框大小位置
        Rect m_CurrRECT;
        /// <summary>
        /// Top-left of the rectangle as last drawn or moved, used to rebuild m_CurrRECT.
        /// </summary>
        Point m_CurrRectPos;

        /// <summary>
        /// Last value accepted by the TextChanged handler; restored to the text box on Enter or
        /// focus loss, so text that does not parse is discarded.
        /// </summary>
        int m_Brightness;
        int m_Contrast;

        #endregion

        /// <summary>
        /// Flow direction is chosen before InitializeComponent, so the loaded XAML is laid out
        /// right-to-left from the start under a right-to-left UI culture.
        /// </summary>
        public MainUserControl()
        {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.FlowDirection = FlowDirection.RightToLeft;
            }
            InitializeComponent();
            

        }

        public MainUserControl(MainUserControlCommonVM viewmodel){
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.FlowDirection = FlowDirection.RightToLeft;
            }
            InitializeComponent();
            DataContext = viewmodel;
            vm = DataContext as MainUserControlCommonVM;

            rect = this.rectangle1;

            // Seeds the resize anchor from the view model's rectangle, so a resize before any
            // drawing works from the bound geometry.
            m_CurrRECT = new Rect(vm.RectPosLeft, vm.RectPosTop, vm.RectangleWidth, vm.RectangleHeight);

            ((System.ComponentModel.INotifyPropertyChanged)DataContext).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(UserControl_PropertyChanged);

            
        }

        /// <summary>
        /// Only "RectSizeChange" matters: the view model has moved or sized the rectangle itself,
        /// so m_CurrRECT is reloaded to keep later resizes anchored on the real bounds.
        /// </summary>
        void UserControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch(e.PropertyName){
                case "RectSizeChange":
                    m_CurrRECT = new Rect(vm.RectPosLeft, vm.RectPosTop, vm.RectangleWidth, vm.RectangleHeight);
                    break;
                
                default:
                    break;
            }
         }

        #region Event

                


                /// <summary>
                /// A double click resets the selection through FillRect and returns early, without
                /// capturing the mouse or changing the operation state.
                /// </summary>
                void PictureCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) // mouse left button down event  
            {

                #region 白地

                if (e.ClickCount == 2)
                {
                    FillRect();
                    return;
                }

                #endregion


                UIElement element = sender as UIElement;
                // Classified once per press; for a resize this value names the dragged handle for
                // the rest of the gesture.
                m_eMousePosi = CheckMousePosition(e);

                DragStartPos = e.GetPosition(PictureCanvas);

                if (m_eMousePosi == SPVWMOUSEPOSI.SPVMP_INSIDE_FRAME || m_eMousePosi == SPVWMOUSEPOSI.SPVMP_OUTSIDE_FRAME) 
                {
                    // Shift inside the rectangle starts a move; a press inside without Shift, or
                    // outside, starts a new rectangle from the press point.
                    if (m_eMousePosi == SPVWMOUSEPOSI.SPVMP_INSIDE_FRAME && Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        m_eFrameOperation = SPVWOPSTAT.SPVFRAME_MOVE;
                        Mouse.OverrideCursor = Cursors.SizeAll;
                        _dragOffset = e.GetPosition(rectangle1);
                    }
                    else
                    {
                        m_eFrameOperation = SPVWOPSTAT.SPVFRAME_DRAW;
                    }
                }
                else
                {
                    // Any edge or corner position starts a resize of that handle.
                    m_eFrameOperation = SPVWOPSTAT.SPVFRAME_SIZE;
                    
                }


                


                // Capture keeps move and button-up events coming to this element even when the
                // pointer leaves the canvas during a drag.
                element.CaptureMouse();

                e.Handled = true;

            }

        /// <summary>
        /// Dispatches each move on the state chosen at button down; nothing here changes that
        /// state, which only button up resets.
        /// </summary>
        void PictureCanvas_MouseMove(object sender, MouseEventArgs e) // mouse move event  
        {
            switch (m_eFrameOperation)
            {
                case SPVWOPSTAT.SPVFRAME_DRAW:
                    DrawRectangle(e);
                    break;
                case SPVWOPSTAT.SPVFRAME_MOVE:
                    // During a move, releasing Shift pauses the motion and shows a cross cursor;
                    // the move state stays until button up, so pressing Shift again resumes it.
                    if (m_eMousePosi == SPVWMOUSEPOSI.SPVMP_INSIDE_FRAME && Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        Mouse.OverrideCursor = Cursors.SizeAll;
                        MoveRectangle(e);
                    }
                    else
                    {
                        Mouse.OverrideCursor = Cursors.Cross;
                    }

                    break;
                case SPVWOPSTAT.SPVFRAME_SIZE:
                    ReSizeRect(e);
                    break;
                // Idle hover: the cursor previews what a press at this spot would do.
                case SPVWOPSTAT.SPVFRAME_NOP:
                    {
                        SPVWMOUSEPOSI eMOUSEPOSI;
                        eMOUSEPOSI = CheckMousePosition(e);
                        ChangeMouseCursors(eMOUSEPOSI);
                    }
                    break;
                default:
                    break;
            }

            e.Handled = true;
        }
        void PictureCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) // mouse left button up event  
        {
            // The double-click path runs FillRect and CanZoom and returns before the capture
            // release and state reset below.
            if (e.ClickCount == 2)
            {
                FillRect();
                vm.CanZoom();
                return;
            }

            UIElement element = sender as UIElement;
            element.ReleaseMouseCapture();

            // Back to idle so later moves only update the cursor.
            m_eFrameOperation = SPVWOPSTAT.SPVFRAME_NOP;
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;

            // Runs after every finished gesture so the view model can re-evaluate zooming for the
            // new selection.
            vm.CanZoom();

        }

        #endregion

        #region Method

        void DrawRectangle(MouseEventArgs e)
        {

            // Width and Height are the canvas's set sizes, the bounds every pointer position is
            // clamped to.
            double canvasWidth = PictureCanvas.Width;
            double canvasHeight = PictureCanvas.Height;

            DragEndPos = e.GetPosition(PictureCanvas);

            if (DragEndPos.X < 0)
                DragEndPos.X = 0;
            else if (DragEndPos.X > canvasWidth)
                DragEndPos.X = canvasWidth;

            if (DragEndPos.Y < 0)
                DragEndPos.Y = 0;
            else if (DragEndPos.Y > canvasHeight)
                DragEndPos.Y = canvasHeight;


            //『DragStartPos.X == DragEndPos.X 』and『DragStartPos.Y == DragEndPos.Y』
            //この条件を満たした場合、以下の処理をスキップして、以前の選択範囲が維持するようにする

            if (System.Math.Abs(DragStartPos.X - DragEndPos.X) <= 1 || System.Math.Abs(DragStartPos.Y - DragEndPos.Y) <= 1)
                return;

            // Reached only when both spans exceed 1; a drag from (10,10) to (11,50) returns early
            // above and leaves the previous rectangle as it was.
            vm.AreaSelectFlg = true;

            // The four branches put the rectangle's top-left at the smaller X and smaller Y of the
            // two corners. Start (100,80) and end (40,120) takes the second branch: left 40, top
            // 80, and below width 60, height 40.
            if (DragEndPos.X >= DragStartPos.X && DragEndPos.Y >= DragStartPos.Y)
            {
                Canvas.SetLeft(rect, DragStartPos.X);
                Canvas.SetTop(rect, DragStartPos.Y);
                m_CurrRectPos = DragStartPos;
                
            }
            else if (DragEndPos.X < DragStartPos.X && DragEndPos.Y >= DragStartPos.Y)
            {
                Canvas.SetLeft(rect, DragEndPos.X);
                Canvas.SetTop(rect, DragStartPos.Y);
                m_CurrRectPos.X = DragEndPos.X;
                m_CurrRectPos.Y = DragStartPos.Y;
                
            }
            else if (DragEndPos.X >= DragStartPos.X && DragEndPos.Y < DragStartPos.Y)
            {
                Canvas.SetLeft(rect, DragStartPos.X);
                Canvas.SetTop(rect, DragEndPos.Y);
                m_CurrRectPos.X = DragStartPos.X;
                m_CurrRectPos.Y = DragEndPos.Y;
               
            }
            else if (DragEndPos.X < DragStartPos.X && DragEndPos.Y < DragStartPos.Y)
            {
                Canvas.SetLeft(rect, DragEndPos.X);
                Canvas.SetTop(rect, DragEndPos.Y);
                m_CurrRectPos = DragEndPos;
                
            }

            // After the early return both spans are greater than 1, so the fallback of 1 does not
            // come into play on this path.
            rect.Width = System.Math.Abs(DragEndPos.X - DragStartPos.X) > 0 ? System.Math.Abs(DragEndPos.X - DragStartPos.X) : 1;
            rect.Height = System.Math.Abs(DragEndPos.Y - DragStartPos.Y) > 0 ? System.Math.Abs(DragEndPos.Y - DragStartPos.Y) : 1;

            // Keeps the resize anchor equal to what was just drawn.
            m_CurrRECT = new Rect(m_CurrRectPos.X, m_CurrRectPos.Y, rect.Width, rect.Height);

        } // draw Rectangle in PictureCanvas  

        /// <summary>
        /// Reads the pointer from Mouse instead of e. New top-left is the pointer minus the grab
        /// offset, clamped to 0 through canvas size minus rectangle size. Canvas width 400,
        /// rectangle width 100, pointer X 390 and offset 20 give 370, clamped to 300.
        /// </summary>
        void MoveRectangle(MouseEventArgs e)
        {
            Point newPoint = Mouse.GetPosition(PictureCanvas);
            Point pos = new Point();
            pos.X = newPoint.X - _dragOffset.X;
            pos.Y = newPoint.Y - _dragOffset.Y;

            double maxX = PictureCanvas.Width - rect.Width;
            double maxY = PictureCanvas.Height - rect.Height;

            if (pos.X < 0)
                pos.X = 0;
            else if (pos.X > maxX)
                pos.X = maxX;

            if (pos.Y < 0)
                pos.Y = 0;
            else if (pos.Y > maxY)
                pos.Y = maxY;
            

            Canvas.SetLeft(rect, pos.X);
            Canvas.SetTop(rect, pos.Y);

            m_CurrRectPos = pos;
            m_CurrRECT = new Rect(m_CurrRectPos.X, m_CurrRectPos.Y, rect.Width, rect.Height);


        } // Move Existing Rectangle in PictureCanvas

        /// <summary>
        /// Each block anchors on the edge opposite the dragged one and takes it from m_CurrRECT.
        /// Crossing that edge flips the rectangle: the anchor becomes the new near edge and the
        /// handle is relabelled afterwards. The vertical block runs first and rebuilds m_CurrRECT,
        /// so for a corner the horizontal block works from the updated height.
        /// </summary>
        void ReSizeRect(MouseEventArgs e)
        {
            vm.AreaSelectFlg = true;
            Point newPoint = Mouse.GetPosition(PictureCanvas);
            double canvasWidth = PictureCanvas.Width;
            double canvasHeight = PictureCanvas.Height;

            if (newPoint.X < 0)
                newPoint.X = 0;
            else if (newPoint.X > canvasWidth)
                newPoint.X = canvasWidth;

            if (newPoint.Y < 0)
                newPoint.Y = 0;
            else if (newPoint.Y > canvasHeight)
                newPoint.Y = canvasHeight;

            Point pos = new Point();
            bool bSwitchH = false;
            bool bSwitchV = false;

            // 在上边调整太小或超界  
            if (m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_FRAME_TOP ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP) 
            {
                // Pointer above the bottom: the top follows it. Pointer below the bottom: the top
                // is set at the old bottom and the rectangle extends downward. Top 50, bottom 150,
                // pointer dragged to Y 180 gives top 150, height 30. Level with the bottom: height
                // 1, placed one unit above.
                if (newPoint.Y < m_CurrRECT.Bottom)
                    pos.Y = newPoint.Y;
                else if (newPoint.Y > m_CurrRECT.Bottom)
                {
                    pos.Y = m_CurrRECT.Bottom;
                    bSwitchV = true;
                }
                else
                    pos.Y = newPoint.Y - 1;
                
                Canvas.SetTop(rect, pos.Y);
                rect.Height = System.Math.Abs(newPoint.Y - m_CurrRECT.Bottom) > 0 ? System.Math.Abs(newPoint.Y - m_CurrRECT.Bottom) : 1;
                m_CurrRECT = new Rect(m_CurrRECT.X, pos.Y, rect.Width, rect.Height);

            }

            // 在下边调整太大或太小  
            if (m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_FRAME_BOTTOM ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW) 
            {
                // The mirror of the top case: the top stays fixed while the pointer is below it.
                // Once above, the pointer becomes the new top and the old top is the new bottom.
                if (newPoint.Y > m_CurrRECT.Top)
                    pos.Y = m_CurrRECT.Top;
                else if (newPoint.Y < m_CurrRECT.Top)
                {
                    pos.Y = newPoint.Y;
                    bSwitchV = true;
                }
                else
                    pos.Y = newPoint.Y;
                
                Canvas.SetTop(rect, pos.Y);
                rect.Height = System.Math.Abs(newPoint.Y - m_CurrRECT.Top) > 0 ? System.Math.Abs(newPoint.Y - m_CurrRECT.Top) : 1;
                m_CurrRECT = new Rect(m_CurrRECT.X, pos.Y, rect.Width, rect.Height);

            }

            // 在左边调整太小或超界  
            if (m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_FRAME_LEFT ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW) 
            {
                // Same rule across X, anchored on the right edge; level with it gives width 1 one
                // unit to the left.
                if (newPoint.X < m_CurrRECT.Right)
                    pos.X = newPoint.X;
                else if (newPoint.X > m_CurrRECT.Right)
                {
                    pos.X = m_CurrRECT.Right;
                    bSwitchH = true;
                }
                else
                    pos.X = newPoint.X - 1;
                
                Canvas.SetLeft(rect, pos.X);
                rect.Width = System.Math.Abs(newPoint.X - m_CurrRECT.Right) > 0 ? System.Math.Abs(newPoint.X - m_CurrRECT.Right) : 1;
                m_CurrRECT = new Rect(pos.X, m_CurrRECT.Y, rect.Width, rect.Height);

            }
            // 在右边调整太大或太小  
            if (m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_FRAME_RIGHT ||
                m_eMousePosi == SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW) 
            {
                // Anchored on the left edge; level with it gives width 1 placed one unit to the
                // right of the pointer.
                if (newPoint.X > m_CurrRECT.Left)
                    pos.X = m_CurrRECT.Left;
                else if (newPoint.X < m_CurrRECT.Left)
                {
                    pos.X = newPoint.X;
                    bSwitchH = true;
                }
                else
                    pos.X = newPoint.X + 1;
                
                Canvas.SetLeft(rect, pos.X);
                rect.Width = System.Math.Abs(newPoint.X - m_CurrRECT.Left) > 0 ? System.Math.Abs(newPoint.X - m_CurrRECT.Left) : 1;
                m_CurrRECT = new Rect(pos.X, m_CurrRECT.Y, rect.Width, rect.Height);

            }

            //反転操作
            if (bSwitchH || bSwitchV)
            {
                // After a flip the handle is relabelled as its mirror image, so the rest of the
                // drag anchors on the correct side. For a corner, both flags give the diagonal
                // opposite, only bSwitchH the horizontal mirror, and otherwise the vertical
                // mirror.
                switch (m_eMousePosi)
                {
                    case SPVWMOUSEPOSI.SPVMP_ON_FRAME_LEFT:
                        m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_FRAME_RIGHT;
                        break;
                    case SPVWMOUSEPOSI.SPVMP_ON_FRAME_RIGHT:
                        m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_FRAME_LEFT;
                        break;
                    case SPVWMOUSEPOSI.SPVMP_ON_FRAME_TOP:
                        m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_FRAME_BOTTOM;
                        break;
                    case SPVWMOUSEPOSI.SPVMP_ON_FRAME_BOTTOM:
                        m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_FRAME_TOP;
                        break;
                    case SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP:
                        if (bSwitchH && bSwitchV) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW;
                        else if (bSwitchH) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP;
                        else m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW;
                        break;
                    case SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP:
                        if (bSwitchH && bSwitchV) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW;
                        else if (bSwitchH) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP;
                        else m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW;
                        break;
                    case SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW:
                        if (bSwitchH && bSwitchV) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP;
                        else if (bSwitchH) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW;
                        else m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP;
                        break;
                    case SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW:
                        if (bSwitchH && bSwitchV) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP;
                        else if (bSwitchH) m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW;
                        else m_eMousePosi = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP;
                        break;
                    default:
                        break;
                }
                // The cursor is updated at once to match the relabelled handle.
                ChangeMouseCursors(m_eMousePosi);
            }

            //JIRA 950の修正対応　ここから
            if (m_CurrRECT.Height == PictureCanvas.Height && m_CurrRECT.Width == PictureCanvas.Width)
            {
                // A rectangle exactly as large as the canvas counts as no area selected, undoing
                // the flag set at the start of this method.
                vm.AreaSelectFlg = false;
            }

        } // Resize Rectangle in PictureCanvas  

        /// <summary>
        /// Coordinates are relative to the rectangle's top-left, with a band of ±PosMargin around
        /// each edge. Corners are tested before edges, so where bands overlap the corner wins. For
        /// a 100×60 rectangle: (98,3) is the right-up corner, (50,2) the top edge, (50,30) inside,
        /// and (200,30) outside.
        /// </summary>
        private SPVWMOUSEPOSI CheckMousePosition(MouseEventArgs e) // check Mouse Position about the Rectangle  
        {
            SPVWMOUSEPOSI eScrMousePos = SPVWMOUSEPOSI.SPVMP_OUTSIDE_FRAME;
            MousePos = e.GetPosition(rectangle1);

            #region 左上角处
            // All bounds are strict, so a point exactly PosMargin from an edge, such as X = 5,
            // fits no band and falls through to outside.
            if (MousePos.X > -PosMargin && MousePos.X < PosMargin &&
                MousePos.Y > -PosMargin && MousePos.Y < PosMargin) // left-up corner  
            {
                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP;
            }
                #endregion
            #region 右下角处
            else if (MousePos.X > rect.Width - PosMargin && MousePos.X < rect.Width + PosMargin &&
                MousePos.Y > rect.Height - PosMargin && MousePos.Y < rect.Height + PosMargin) // right-low corner  
            {
                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW;
            }
                #endregion
            #region 右上角处
            else if (MousePos.X > rect.Width - PosMargin && MousePos.X < rect.Width + PosMargin &&
                MousePos.Y > -PosMargin && MousePos.Y < PosMargin) // right-up corner  
            {
                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP;
            }
                #endregion
            #region エリア左下角処
            else if (MousePos.X > -PosMargin && MousePos.X < PosMargin &&
                MousePos.Y > rect.Height - PosMargin && MousePos.Y < rect.Height + PosMargin) // left-low corner  
            {
                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW;
            }
                #endregion
            #region 上側枠線上
            else if (MousePos.X > -PosMargin && MousePos.X < rect.Width + PosMargin &&
                MousePos.Y > -PosMargin && MousePos.Y < PosMargin) // top frame line  
            {
                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_FRAME_TOP;
            }
                #endregion
            #region 下側枠線上
            else if (MousePos.X > -PosMargin && MousePos.X < rect.Width + PosMargin &&
                MousePos.Y > rect.Height + -PosMargin && MousePos.Y < rect.Height + PosMargin) // bottom frame line  
            {

                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_FRAME_BOTTOM;
            }
                #endregion
            #region 左側枠線上
            else if (MousePos.X > -PosMargin && MousePos.X < PosMargin &&
                MousePos.Y > -PosMargin && MousePos.Y < rect.Height + PosMargin) // left frame line  
            {

                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_FRAME_LEFT;
            }
                #endregion
            #region 右側枠線上
            else if (MousePos.X > rect.Width - PosMargin && MousePos.X < rect.Width + PosMargin &&
                MousePos.Y > -PosMargin && MousePos.Y < rect.Height + PosMargin) // right frame line  
            {

                eScrMousePos = SPVWMOUSEPOSI.SPVMP_ON_FRAME_RIGHT;
            }
                #endregion
            #region 四角内
            else if (MousePos.X > PosMargin && MousePos.X < rect.Width - PosMargin &&
                MousePos.Y > PosMargin && MousePos.Y < rect.Height - PosMargin) // inside frame  
            {

                eScrMousePos = SPVWMOUSEPOSI.SPVMP_INSIDE_FRAME;
            }
                #endregion
            else
            {

                eScrMousePos = SPVWMOUSEPOSI.SPVMP_OUTSIDE_FRAME;
            }

            return eScrMousePos;

        } // check Mouse Position about the Rectangle  

        /// <summary>
        /// Diagonal cursors pair left-up with right-low and right-up with left-low; inside and
        /// outside both get a cross. Every defined position has a case, so the arrow default
        /// applies only to values outside the enum.
        /// </summary>
        void ChangeMouseCursors(SPVWMOUSEPOSI eMOUSEPOSI) // change mouse cursors  
        {
            switch (eMOUSEPOSI)
                    {
                case SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTLOW:
                    Mouse.OverrideCursor = Cursors.SizeNESW;
                    break;
                case SPVWMOUSEPOSI.SPVMP_ON_CORNER_LEFTUP:
                    Mouse.OverrideCursor = Cursors.SizeNWSE;
                    break;                        
                #region **************************************Upper Margin
                case SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTLOW:
                    Mouse.OverrideCursor = Cursors.SizeNWSE;
                    break;
                case SPVWMOUSEPOSI.SPVMP_ON_CORNER_RIGHTUP:
                    Mouse.OverrideCursor = Cursors.SizeNESW;
                    break;
                case SPVWMOUSEPOSI.SPVMP_ON_FRAME_BOTTOM:
                    Mouse.OverrideCursor = Cursors.SizeNS;
                    break;
                case SPVWMOUSEPOSI.SPVMP_ON_FRAME_LEFT:
                    Mouse.OverrideCursor = Cursors.SizeWE;
                    break;
                case SPVWMOUSEPOSI.SPVMP_ON_FRAME_RIGHT:
                    Mouse.OverrideCursor = Cursors.SizeWE;
                    break;
                case SPVWMOUSEPOSI.SPVMP_ON_FRAME_TOP:
                    Mouse.OverrideCursor = Cursors.SizeNS;
                    break;
                #endregion
                case SPVWMOUSEPOSI.SPVMP_OUTSIDE_FRAME:
                case SPVWMOUSEPOSI.SPVMP_INSIDE_FRAME:
                    Mouse.OverrideCursor = Cursors.Cross;
                    break;
                default:
                    Mouse.OverrideCursor = Cursors.Arrow;
                    break;

            }

        }

        #endregion

        /// <summary>
        /// Mouse.OverrideCursor applies to the whole application, so it is set back to the arrow
        /// once the pointer leaves the canvas.
        /// </summary>
        private void PictureCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        /// <summary>
        /// Acts only when PreviewImageScale is 1; at other scales a double click changes nothing.
        /// The view model resets the selection, and the anchor takes rect's width and height as
        /// they stand after that call, with origin 0,0.
        /// </summary>
        private void FillRect()
        {

            if (vm.PreviewImageScale == 1)
            {
                vm.AreaSelectFlg = false;
                vm.ResetRectangleAndSelectArea();
                m_CurrRECT = new Rect(0, 0, rect.Width, rect.Height);
            }


        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter commits the title to its bound source, except when vm.IsBasic is set, and then
            // moves focus to the next element. Marking the key handled stops it from being
            // processed any further.
            if (e.Key == Key.Return)
            {
                if (!vm.IsBasic)
                    txtTitle.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                (e.OriginalSource as UIElement).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }

        private void txtBrightness_TextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                // Parses, clamps to -50..50 and writes the result back; "75" becomes "50". Text
                // that does not parse, such as "" or "-", throws, is left in the box, and
                // m_Brightness keeps its previous value.
                txtBrightness.Text = Math.Max(-50, Math.Min(50, int.Parse(txtBrightness.Text))).ToString();
                m_Brightness = int.Parse(txtBrightness.Text);
                // Places the caret after the last character once the text has been rewritten, so
                // typing continues at the end.
                txtBrightness.Select(txtBrightness.Text.Length, 0);
            }
            catch
            {
                // ignore invalid characters >:(
            }

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This local vm hides the field of the same name; both refer to the DataContext.
            MainUserControlCommonVM vm= (MainUserControlCommonVM)this.DataContext;
            // IsNew is cleared on first load, so the title is focused and fully selected only once
            // per new item.
            if (vm.IsNew)
            {
                vm.IsNew = false;
                txtTitle.Focus();
                txtTitle.SelectAll();
            }
        }



        private void txtBrightness_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {
                // Enter replaces whatever is typed with the last accepted value, e.g. a lone "-"
                // goes back to the previous number.
                txtBrightness.Text = m_Brightness.ToString();

            }

        }

        private void txtContrast_TextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                // Same parse-and-clamp rule as brightness, stored in m_Contrast.
                txtContrast.Text = Math.Max(-50, Math.Min(50, int.Parse(txtContrast.Text))).ToString();
                m_Contrast = int.Parse(txtContrast.Text);
                txtContrast.Select(txtContrast.Text.Length, 0);
            }
            catch
            {
                // ignore invalid characters >:(
            }

        }

        private void txtBrightness_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the box also restores the last accepted value.
            txtBrightness.Text = m_Brightness.ToString();
        }

        private void txtContrast_LostFocus(object sender, RoutedEventArgs e)
        {
            txtContrast.Text = m_Contrast.ToString();
        }

        private void DocSizeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Reloads the resize anchor from the view model's rectangle values as they stand when
            // the selection changes.
            m_CurrRECT = new Rect(vm.RectPosLeft, vm.RectPosTop, vm.RectangleWidth, vm.RectangleHeight);

        }

        private void txtTitle_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

            // Commits the title before focus leaves the box, under the same IsBasic rule as the
            // Enter key.
            if (!vm.IsBasic)
                txtTitle.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        private void txtContrast_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtContrast.Text = m_Contrast.ToString();
            }
        }

        private void SizePanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Each click on the size panel switches the unit between metric and non-metric.
            if (vm.IsMetric == true)
            {
                vm.IsMetric = false;
            }
            else
            {
                vm.IsMetric = true;
            }
        }

        // The view model's commands for the document-size drop-down and the end of a drag on the
        // preview (custom size chosen again, selected area taken over).
        private void DocSizeCombo_DropDownOpened(object sender, EventArgs e)
        {
            vm.DropDownOpenedCmd.Execute();
        }

        private void DocSizeCombo_DropDownClosed(object sender, EventArgs e)
        {
            vm.DropDownClodedCmd.Execute();
        }

        private void PreViewCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            vm.MouseLeftButtonUpCmd.Execute();
        }
    }
}
