/*
 * Draws a frame's window grid in a MetaDraw control, shades one window, and raises WindowSelected
 * when the user double-clicks another window. DrawAndSelectWindow rebuilds the drawing only when
 * the frame or its window counts change. The mouse-up handler stores the pointer position, and the
 * double-click handler turns it into grid indices that are checked against the active frame from
 * AppContext.
 */
namespace VelroRa.View.UserControls
{
    using System;
    using System.Windows.Forms;

    using VelroRa.Core.Domain;

    using BTIS.MetaDraw;

    using UI.MetaDraw;

    public partial class WindowNavigation : UserControlBase, IWindowNavigation
    {
        /// <summary>
        /// The frame last drawn; a different incoming frame forces a rebuild.
        /// </summary>
        private Frame currentVisualFrame;
        private Frame CurrentVisualFrame
        {
            get
            {
                return currentVisualFrame;
            }
            set
            {
                currentVisualFrame = value;
            }
        }

        public event WindowAction WindowSelected
        {
            add
            {
                windowSelected = (WindowAction)System.Delegate.Combine(windowSelected, value);
            }
            remove
            {
                windowSelected = (WindowAction)System.Delegate.Remove(windowSelected, value);
            }
        }
        #region Declaration


        /// <summary>
        /// The last mouse-up position in client pixels, kept because the double-click handler's
        /// EventArgs carry no position.
        /// </summary>
        private int mlngLastNavX;
        private int mlngLastNavY;
        /// <summary>
        /// The window counts the drawing was built with; a change forces a rebuild even for the
        /// same frame.
        /// </summary>
        private int tempCurrentDrawnWindowsX = 0;
        private int tempCurrentDrawnWindowsY = 0;

        private WindowAction windowSelected;

        #endregion

        public WindowNavigation()
        {
            InitializeComponent();

            this.mdrNav.ScaleUnits = ScaleUnits.Pixels;
        }

        #region IWindowNavigation Members

        public void DrawAndSelectWindow(Frame frame, Window window)
        {
            // Frames in auto mode get no drawing or shading, so the previous drawing stays.
            if (frame.AutoMode)
                return;

            if (this.CurrentVisualFrame == null ||
                frame != this.CurrentVisualFrame ||
                frame.ActualWindowsCountY != this.tempCurrentDrawnWindowsY ||
                frame.ActualWindowsCountX != this.tempCurrentDrawnWindowsX)
            {
                this.CurrentVisualFrame = frame;
                tempCurrentDrawnWindowsX = frame.ActualWindowsCountX;
                tempCurrentDrawnWindowsY = frame.ActualWindowsCountY;
                MetaDrawHandler.CreateNavDrawing(frame, mdrNav);
            }
            if (window == null)
            {
                // With no window, the call passes -1, -1, which lie outside the 0-based grid.
                MetaDrawHandler.SetShadedNavWindow(-1, -1, mdrNav);
            }
            else
            {
                MetaDrawHandler.SetShadedNavWindow(window.IndexX, window.IndexY, mdrNav);
            }
        }

        #endregion



        #region Events

        public void mdrNav_DblClick(object eventSender, System.EventArgs eventArgs)
        {
            // Converts the pixel position to logical units and divides by one cell's width. For
            // example, logical x 250 with a width of 100 gives 2.5, which is column 2. Floor turns
            // -0.5 into -1 where a cast would give 0, so SelectWindow rejects it.
            float X = (mdrNav.ClientToLogicX(this.mlngLastNavX) * 1F / Core.Configuration.NAVWINDOW_SIZEX);
            int WindowIndexX = (int)Math.Floor(X);

            float Y = (mdrNav.ClientToLogicY(this.mlngLastNavY) * 1F / Core.Configuration.NAVWINDOW_SIZEY);
            int WindowIndexY = (int)Math.Floor(Y);

            this.SelectWindow(WindowIndexX, WindowIndexY);
        }

        private void SelectWindow(int windowX, int windowY)
        {
            // Indices outside the active frame's grid, from 0 to count minus 1, are ignored.
            if (windowX >= 0 && windowY >= 0 &&
                windowX <= AppContext.CurrentActiveFrame.ActualWindowsCountX - 1 &&
                windowY <= AppContext.CurrentActiveFrame.ActualWindowsCountY - 1)
            {
                // Double-clicking the window that is already active raises nothing.
                if (AppContext.CurrentActiveWindow != null)
                {
                    if (windowX == AppContext.CurrentActiveWindow.IndexX &&
                    windowY == AppContext.CurrentActiveWindow.IndexY)
                    {
                        return;
                    }
                }
                Window window = AppContext.CurrentActiveFrame.Windows[windowX, windowY];
                MetaDrawHandler.SetShadedNavWindow(window.IndexX, window.IndexY, mdrNav);
                if (windowSelected != null)
                    windowSelected(window);
            }
        }

        public void mdrNav_MouseUpEvent(object sender, MouseEventArgs eventArgs)
        {
            mlngLastNavX = eventArgs.X;
            mlngLastNavY = eventArgs.Y;
        }

        #endregion

    }
}
