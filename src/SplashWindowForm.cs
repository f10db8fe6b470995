/*
 * Shows one borderless splash form and closes it the first time the message loop goes idle.
 * ShowSplash does nothing while a splash is already up.
 */
using System;
using System.Windows.Forms;

namespace ProjectFileConverter
{
    public partial class SplashWindowForm : Form
    {
        private static SplashWindowForm _form;
        public static SplashWindowForm Form => _form;

        public SplashWindowForm()
        {
            InitializeComponent();
        }

        public static void ShowSplash()
        {
            if (_form == null)
            {
                Application.Idle += new EventHandler(Application_Idle);
                _form = new SplashWindowForm();
                _form.Show();
            }
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            if (_form != null && !_form.IsDisposed)
            {
                _form.Close();
            }
            _form = null;
            // A new delegate for the same static method still unsubscribes, so the handler runs
            // once per splash.
            Application.Idle -= new EventHandler(Application_Idle);
        }
    }
}
