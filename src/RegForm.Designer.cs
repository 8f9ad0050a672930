using System.Drawing;
using System.Windows.Forms;

namespace SumAndProTest
{
    partial class RegForm
    {
        private void InitializeComponent()
        {
            this.labelFam = new Label();
            this.labelName = new Label();
            this.textBoxFam = new TextBox();
            this.textBoxName = new TextBox();
            this.btnStart = new Button();
            this.SuspendLayout();
            this.labelFam.AutoSize = true;
            this.labelFam.Location = new Point(20, 20);
            this.labelFam.Text = "Фамилия:";
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(20, 55);
            this.labelName.Text = "Имя:";
            this.textBoxFam.Location = new Point(100, 17);
            this.textBoxFam.Size = new Size(200, 20);
            this.textBoxName.Location = new Point(100, 52);
            this.textBoxName.Size = new Size(200, 20);
            this.btnStart.Location = new Point(100, 90);
            this.btnStart.Size = new Size(200, 30);
            this.btnStart.Text = "Начать тест";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.ClientSize = new Size(330, 140);
            this.Controls.Add(this.labelFam);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxFam);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Регистрация";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
