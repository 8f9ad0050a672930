using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SumAndProTest.Tests
{
    /// <summary>
    /// Drives the program's windows as a student would: forms shown, fields typed, buttons pressed.
    /// </summary>
    public class FormTests
    {
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs act once a form of type T is shown; a modal ShowDialog waits until act closes it.
        /// </summary>
        static void OnShown<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                Application.Idle -= idle;
                act(form);
            };
            Application.Idle += idle;
        }

        [Fact]
        public void StartOpensRegistration()
        {
            bool opened = false;
            OnShown<RegForm>(r => { opened = true; r.Close(); });
            typeof(RegForm).Assembly.EntryPoint.Invoke(null, null);
            Assert.True(opened);
        }

        [Theory]
        [InlineData("Иванов", "Пётр", "Фамилия: Иванов", "Имя: Пётр", "Иванов", "Пётр,")]
        [InlineData("Иванов", "", "", "Вы: Аноним", "", "Аноним,")]
        public void RegistrationReachesHeaderAndGreeting(string fam, string name, string header1, string header2, string greeting1, string greeting2)
        {
            RegForm reg = new RegForm();
            reg.Show();
            Field<TextBox>(reg, "textBoxFam").Text = fam;
            Field<TextBox>(reg, "textBoxName").Text = name;
            string[] seen = null;
            OnShown<TestProcessForm>(t =>
            {
                seen = new[] { "labelSaveFam", "labelSaveName", "label2", "label3" }.Select(l => Field<Label>(t, l).Text).ToArray();
                t.Close();
            });
            Click(reg, "btnStart");
            Assert.Equal(new[] { header1, header2, greeting1, greeting2 }, seen);
            Assert.True(reg.IsDisposed);
        }
    }
}
