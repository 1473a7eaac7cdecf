using System;
using System.Windows.Forms;
using VelroRa.Core.Domain;


namespace VelroRa.View.UserControls
{
    /// <summary>
    /// Common base of the user controls.
    /// </summary>
    public class UserControlBase : UserControl
    {

        public UserControlBase()
        {

        }

        private IApplicationContext _appContext;

        public IApplicationContext AppContext
        {
            get { return _appContext; }
            set { _appContext = value; }
        }

        /// <summary>
        /// The currently active frame.
        /// </summary>
        public Frame CurrentActiveFrame
        {
            get { return AppContext.CurrentActiveFrame; }
        }
        /// <summary>
        /// The currently active window.
        /// </summary>
        public Window CurrentActiveWindow
        {
            get { return AppContext.CurrentActiveWindow; }
        }
    }
}
