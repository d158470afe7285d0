/*
 * About dialog whose constructor lays out the designer controls first and then replaces the title,
 * all three label texts and the OK caption with Lang strings.
 */
using System.Windows.Forms;

namespace Exclusion_Monitor
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        private void ApplyLanguage()
        {
            this.Text = Lang.About_Exclusion_Monitor;
            label1.Text = Lang.Description;
            label2.Text = Lang.Coder;
            label3.Text = Lang.Copyright_Message;
            button1.Text = Lang.OK_Button;
        }
    }
}
