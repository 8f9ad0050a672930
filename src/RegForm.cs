using System;
using System.Windows.Forms;

namespace SumAndProTest
{
    public partial class RegForm : Form
    {
        private Label labelFam;
        private Label labelName;
        private TextBox textBoxFam;
        private TextBox textBoxName;
        private Button btnStart;

        /// <summary>
        /// Surname and first name of the student, read by TestProcessForm. Empty means anonymous.
        /// </summary>
        public static string fam = "";
        public static string name = "";

        public RegForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the names and opens the test the same way the test window returns here.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            fam = textBoxFam.Text;
            name = textBoxName.Text;
            this.Hide();
            TestProcessForm form = new TestProcessForm();
            form.ShowDialog();
            this.Close();
        }
    }
}
