/*
 * Drives the registration and test windows through their private controls, reached by reflection,
 * and checks what each window shows and scores. Modal dialogs block the test thread, so OnShown
 * queues a callback on Application.Idle that runs inside the dialog's message loop and must close
 * the dialog to let the blocked call return. Helpers answer a question by setting its controls and
 * pressing its apply button, and they read page index and marker images for the asserts. Dispose
 * closes every open form after each test.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SumAndProTest.Tests
{
    /// <summary>
    /// Drives the program's windows as a student would: forms shown, fields typed, buttons pressed.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Closes what a test left open, so a failed test can't hold the next one's dialog.
        /// </summary>
        public void Dispose()
        {
            // The snapshot by ToArray is needed because closing a form removes it from OpenForms,
            // and changing that collection while enumerating it would throw.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close();
        }

        /// <summary>
        /// Looks the field up on the runtime type, so only instance fields declared by the form
        /// class itself are found; a misspelt name gives a null FieldInfo and GetValue then throws.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Form form, string button)
        {
            // Button.PerformClick only raises Click when the button can be selected, so tests
            // first switch to a question's page before pressing its apply button.
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs act once a form of type T is shown; a modal ShowDialog waits until act closes it.
        /// </summary>
        static void OnShown<T>(Action<T> act) where T : Form
        {
            // Assigned null first so the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Unsubscribing before act keeps a nested message loop started inside act from
                // running the same callback again; hidden forms are skipped so a form that is only
                // hidden is not taken as the new one.
                Application.Idle -= idle;
                act(form);
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// The scoring answer of each question: r radio, c boxes, t typed text.
        /// </summary>
        static readonly string[] Right = { "r1", "c23", "t312", "r2", "r3", "t213", "c123", "r1", "t4132", "r3",
            "c13", "t123", "r3", "c134", "t1432", "r2", "r1", "r2", "c123", "r1" };

        static void Answer(TestProcessForm f, int n, string a)
        {
            // The first letter picks the control kind and the rest is the payload: "c23" ticks
            // check2QuestN and check3QuestN, "t312" types "312", "r1" checks radio1QuestN; ticks
            // add to those already set.
            if (a[0] == 't') Field<TextBox>(f, "textBoxQuest" + n).Text = a.Substring(1);
            else foreach (char c in a.Substring(1))
                if (a[0] == 'r') Field<RadioButton>(f, "radio" + c + "Quest" + n).Checked = true;
                else Field<CheckBox>(f, "check" + c + "Quest" + n).Checked = true;
            Click(f, "btnApply" + n);
        }

        static TestProcessForm StartedTest()
        {
            TestProcessForm f = new TestProcessForm();
            f.Show();
            // btnApply0 is the start button on page 0, so the returned form is already on question
            // 1.
            Click(f, "btnApply0");
            return f;
        }

        static Image Marker(TestProcessForm f, int n)
        {
            // Markers are compared by reference against the form's image fields now, correct,
            // incorrect and empty2, so the same Image instances must be reused.
            return Field<Button>(f, "btnQuestion" + n).BackgroundImage;
        }

        static int Page(TestProcessForm f)
        {
            // Page 0 is the start page, 1 to 20 are the questions, and 21 is the result page
            // reached after the last answer.
            return Field<TabControl>(f, "tabQuestions").SelectedIndex;
        }

        /// <summary>
        /// Raises a control's event the way a click or a focus change does.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            // The On methods are protected, so they are invoked through reflection; virtual
            // dispatch reaches the TextBox's own version, which raises its subscribed handlers.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        [Fact]
        public void StartOpensRegistration()
        {
            bool opened = false;
            OnShown<RegForm>(r => { opened = true; r.Close(); });
            // Runs Main, whose Application.Run blocks until the callback queued above closes the
            // registration window.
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
                seen = new[] { "labelSaveFam", "labelSaveName", "labelResultFam", "labelResultName" }.Select(l => Field<Label>(t, l).Text).ToArray();
                t.Close();
            });
            // The click hides the registration form and blocks in ShowDialog; the callback reads
            // the labels and closes the dialog, after which the handler closes and disposes the
            // registration form.
            Click(reg, "btnStart");
            Assert.Equal(new[] { header1, header2, greeting1, greeting2 }, seen);
            Assert.True(reg.IsDisposed);
        }

        [Fact]
        public void StartTestOpensQuestion1AsCurrent()
        {
            TestProcessForm f = StartedTest();
            Assert.Equal(1, Page(f));
            Assert.Same(Field<Image>(f, "now"), Marker(f, 1));
        }

        [Fact]
        public void SingleChoiceNeedsAChoiceThenGradesOnceAndMovesOn()
        {
            TestProcessForm f = StartedTest();
            Click(f, "btnApply1");
            Assert.True(Field<Label>(f, "labelQuest1Error").Visible);
            Assert.Equal(1, Page(f));
            Answer(f, 1, "r1");
            Assert.False(Field<Label>(f, "labelQuest1Error").Visible);
            Assert.False(Field<RadioButton>(f, "radio2Quest1").Enabled);
            Assert.False(Field<Button>(f, "btnApply1").Enabled);
            Assert.Same(Field<Image>(f, "correct"), Marker(f, 1));
            Assert.Equal(1, f.score);
            Assert.Equal(2, Page(f));
            Assert.Same(Field<Image>(f, "now"), Marker(f, 2));
            Click(f, "btnQuestion4");
            Answer(f, 4, "r1");
            Assert.Same(Field<Image>(f, "incorrect"), Marker(f, 4));
            Assert.Equal(1, f.score);
        }

        [Fact]
        public void SeveralChoiceNeedsTwoTicksThenGradesByItsRule()
        {
            TestProcessForm f = StartedTest();
            Click(f, "btnQuestion2");
            Click(f, "btnApply2");
            Assert.True(Field<Label>(f, "labelQuest2Error").Visible);
            // One tick alone still counts as unanswered and leaves the page unchanged.
            Answer(f, 2, "c3");
            Assert.True(Field<Label>(f, "labelQuest2Error").Visible);
            Assert.Equal(2, Page(f));
            // Box 3 is still ticked from the previous step, so all four boxes are set, which the
            // test expects to be graded wrong; the loop below checks the same for questions 7, 11,
            // 14 and 19.
            Answer(f, 2, "c124");
            Assert.False(Field<CheckBox>(f, "check4Quest2").Enabled);
            Assert.Same(Field<Image>(f, "incorrect"), Marker(f, 2));
            Assert.Equal(3, Page(f));
            foreach (int n in new[] { 7, 11, 14, 19 })
            {
                Click(f, "btnQuestion" + n);
                Answer(f, n, "c1234");
                Assert.Same(Field<Image>(f, "incorrect"), Marker(f, n));
            }
            Assert.Equal(0, f.score);
        }

        [Fact]
        public void TypedAnswerKeepsItsPlaceholderAndComparesExactly()
        {
            TestProcessForm f = StartedTest();
            Click(f, "btnQuestion3");
            TextBox box = Field<TextBox>(f, "textBoxQuest3");
            Click(f, "btnApply3");
            Assert.True(Field<Label>(f, "labelQuest3Error").Visible);
            Raise(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("", box.Text);
            Assert.Equal(Color.DarkSlateBlue, box.ForeColor);
            Click(f, "btnApply3");
            Assert.True(Field<Label>(f, "labelQuest3Error").Visible);
            Raise(box, "OnLeave", EventArgs.Empty);
            Assert.Equal("Введите ответ", box.Text);
            Assert.Equal(SystemColors.ControlDark, box.ForeColor);
            // The leading space makes the text " 312", which differs from "312", so an exact
            // comparison grades it incorrect.
            Answer(f, 3, "t 312");
            Assert.False(box.Enabled);
            Assert.Same(Field<Image>(f, "incorrect"), Marker(f, 3));
            Click(f, "btnQuestion15");
            Raise(Field<TextBox>(f, "textBoxQuest15"), "OnClick", EventArgs.Empty);
            Assert.Equal("", Field<TextBox>(f, "textBoxQuest15").Text);
            Answer(f, 15, "t1342");
            Assert.Same(Field<Image>(f, "correct"), Marker(f, 15));
            Assert.Equal(1, f.score);
        }

        [Fact]
        public void NavigationMarksCurrentOpenAndAnsweredQuestions()
        {
            TestProcessForm f = StartedTest();
            Click(f, "btnQuestion2");
            // Answering question 2 moves the page on to 3, leaving question 1 open and question 3
            // merely visited.
            Answer(f, 2, Right[1]);
            Click(f, "btnQuestion1");
            Assert.Equal(1, Page(f));
            Assert.Same(Field<Image>(f, "now"), Marker(f, 1));
            Assert.Same(Field<Image>(f, "empty2"), Marker(f, 3));
            // The page goes on to question 2 even though it is already answered, and its marker
            // stays correct.
            Answer(f, 1, Right[0]);
            Assert.Equal(2, Page(f));
            Assert.Same(Field<Image>(f, "correct"), Marker(f, 2));
            Click(f, "btnQuestion20");
            Assert.Equal(20, Page(f));
            Assert.Same(Field<Image>(f, "now"), Marker(f, 20));
            Assert.Same(Field<Image>(f, "correct"), Marker(f, 1));
        }

        [Fact]
        public void ResultCountsEveryScoringAnswer()
        {
            TestProcessForm f = StartedTest();
            for (int n = 1; n <= 20; n++) Answer(f, n, Right[n - 1]);
            // After the twentieth answer the form switches to the result page, index 21.
            Assert.Equal(21, Page(f));
            Assert.StartsWith("Вы ответили на 20/20 вопросов правильно!", Field<Label>(f, "labelResult").Text);
            Assert.All(Enumerable.Range(1, 20), n => Assert.Same(Field<Image>(f, "correct"), Marker(f, n)));
        }

        [Fact]
        public void LeaveAsksFirstThenReturnsToRegistration()
        {
            TestProcessForm f = StartedTest();
            Answer(f, 1, Right[0]);
            Assert.False(Field<Panel>(f, "panelAttention").Visible);
            Click(f, "btnBack");
            Assert.True(Field<Panel>(f, "panelAttention").Visible);
            Click(f, "btnNO");
            Assert.False(Field<Panel>(f, "panelAttention").Visible);
            Assert.Equal(1, f.score);
            Assert.False(Field<Button>(f, "btnApply1").Enabled);
            Assert.Equal(2, Page(f));
            Click(f, "btnBack");
            bool testHidden = false;
            // Checked while the registration window is up, proving the test window was hidden
            // before it was shown.
            OnShown<RegForm>(r => { testHidden = !f.Visible; r.Close(); });
            Click(f, "btnOK");
            Assert.True(testHidden);
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void StartAgainBeginsANewTestFromZero()
        {
            TestProcessForm f = StartedTest();
            for (int n = 1; n <= 20; n++) Answer(f, n, Right[n - 1]);
            TestProcessForm again = null;
            bool open = false;
            OnShown<RegForm>(r =>
            {
                // Registered from inside the registration window's loop so that it catches the new
                // test window opened by btnStart's ShowDialog.
                OnShown<TestProcessForm>(t =>
                {
                    again = t;
                    // A fresh window starts with zero score and every apply button enabled, unlike
                    // the finished one.
                    open = t.score == 0 && Enumerable.Range(1, 20).All(n => Field<Button>(t, "btnApply" + n).Enabled);
                    t.Close();
                });
                Click(r, "btnStart");
            });
            Click(f, "btnRestart");
            // The callback picks the new visible test form, so a different instance proves the old
            // one was not reused.
            Assert.NotSame(f, again);
            Assert.True(open);
            Assert.True(f.IsDisposed);
        }
    }
}
