using System;
using System.Windows.Forms;
using VelroRa.Core.Domain;


namespace VelroRa.View.UserControls
{
    /// <summary>
    /// 用户控件公共类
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
        /// 当前活动的框
        /// </summary>
        public Frame CurrentActiveFrame
        {
            get { return AppContext.CurrentActiveFrame; }
        }
        /// <summary>
        /// 当前活动的窗
        /// </summary>
        public Window CurrentActiveWindow
        {
            get { return AppContext.CurrentActiveWindow; }
        }
    }
}
