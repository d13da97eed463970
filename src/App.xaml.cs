/*
 * Sets up the application: the constructor hooks the unhandled-exception handler, turns on the
 * frame-rate counter when a debugger is attached, loads the XAML and then builds the root
 * TransitionFrame. The frame only becomes RootVisual after its first navigation completes. At that
 * point the one-shot Navigated handler removes itself. The lifecycle handlers are empty, and
 * navigation failures and unhandled errors only break into an attached debugger.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace TraditionalChineseMedicine
{
    public partial class App : Application
    {
        #region 属性
        /// <summary>
        /// Created in InitializePhoneApplication, so it is null until the constructor has called
        /// that method.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public App()
        {
            // 全局处理器
            UnhandledException += Application_UnhandledException;

            // 跟诊断图形分析程序一起展示 Silverlight
            if (Debugger.IsAttached)
            {
                // 显示当前帧速率计数器
                Application.Current.Host.Settings.EnableFrameRateCounter = true;
            }

            // 标准的 Silverlight 初始化代码
            InitializeComponent();

            // Phone-specific 初始化代码
            InitializePhoneApplication();
        }

        // 程序启动时会执行的代码(比如来自浏览器或者启动程序)
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 程序激活时会执行的代码(回到前台)
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // 程序不激活时会执行的代码(切换到另外一个程序)
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 程序关闭时会执行的代码
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 导航失败时执行的代码
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // With no debugger attached, this handler does nothing with the failure.
            if (Debugger.IsAttached)
            {
                // 导航失败了，发生一个导航失败。
                Debugger.Break();
            }
        }

        // 未处理错误的代码
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                // 发生了错误，打断到调试窗口
                Debugger.Break();
            }
        }

        // Phone-specific 应用程序初始化父航
        private void InitializePhoneApplication()
        {
            // The flag makes repeated calls do nothing, so only one root frame and one set of
            // handlers is ever created.
            if (phoneApplicationInitialized)
                return;

            // 层框架创建根帧
            RootFrame = new TransitionFrame();
            // The frame is not made RootVisual here; CompleteInitializePhoneApplication does that
            // once the first page has navigated, so nothing is shown before that page is ready.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 处理导航故障
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 确保我们不会再调用这个方法
            phoneApplicationInitialized = true;
        }

        // 确保默认的 Silverlight 和引导起始点的初始化
        //
        // 也有可能选择在启动画面通过播放或者动画做一个任意的最初化应用程序的时候开始呈现 UI 部件，
        // 这样的话，UI 可以再导航导框架根可视区的时候马上显示。
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 设置根可视成功入口操作
            // 这会使我们可以做呈现直接输入操作或者其它一些时候做动画
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // 得到通知后释放间事件
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }


        #region 标准初始化代码(不要管它)
        /// <summary>
        /// Set to true at the end of InitializePhoneApplication and checked at its start.
        /// </summary>
        private bool phoneApplicationInitialized = false;
        #endregion
    }
}
