/*
 * Grades questions 18 to 20 of a tabbed test, switches between question tabs, keeps each question
 * button's image in step with the selected tab, manages placeholder text in the free-answer boxes,
 * and restarts the test. Each Apply handler checks that an answer is given, then locks that
 * question's inputs and Apply button, marks the button correct or incorrect, adds to the shared
 * score, and selects the next tab. The enabled state of btnApplyN is the only record that question
 * N is still open: the tab-change handler and the Apply handlers only repaint a button while its
 * Apply button is enabled, so a graded mark is never overwritten. Question 20's handler also
 * writes the final result text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SumAndProTest
{
    public partial class TestProcessForm : Form
    {
        /// <summary>
        /// Question 18 is single-choice over three radio buttons. The second option is the one
        /// graded correct.
        /// </summary>
        private void btnApply18_Click(object sender, EventArgs e)
        {
            // With no option chosen, only the error label is shown. Nothing is locked and score is
            // left alone, so the user can still answer.
            if (!radio1Quest18.Checked && !radio2Quest18.Checked 
                && !radio3Quest18.Checked)
            {
                labelQuest18Error.Visible = true;
            }
            else
            {
                labelQuest18Error.Visible = false;
                // Disabling the options and the Apply button makes grading one-shot. Without this,
                // pressing Apply again would add to score a second time.
                radio1Quest18.Enabled = radio2Quest18.Enabled = 
                    radio3Quest18.Enabled  = false;
                btnApply18.Enabled = false;
                if (radio2Quest18.Checked)
                {
                    btnQuestion18.BackgroundImage = correct;
                    // score counts correct answers across all questions. Each question can add to it
                    // at most once, because its Apply button is disabled above.
                    score++;
                }
                else
                {
                    btnQuestion18.BackgroundImage = incorrect;
                }
                // Index 19 is the tab that btnQuestion19 opens. Selecting it raises
                // SelectedIndexChanged, which repaints the open questions. Because btnApply18 was
                // disabled and its image set just above, question 18 is skipped by that pass and
                // keeps its correct or incorrect image. If this call ran before the disabling, the
                // handler would overwrite the mark with empty2.
                tabQuestions.SelectTab(19);
                // The user may already have answered question 19 by moving back through the tabs.
                // Only a question that is still open gets the "now" image, so an existing grade is
                // left in place.
                if (btnApply19.Enabled)
                {
                    btnQuestion19.BackgroundImage = now;
                }
            }
        }
        /// <summary>
        /// Question 19 is multiple-choice over four check boxes, and at least two must be ticked
        /// before it is graded.
        /// </summary>
        private void btnApply19_Click(object sender, EventArgs e)
        {
            // Rejects zero boxes and each of the four one-box cases. Any two or more ticked boxes
            // pass. For example, ticking boxes 1 and 4 gets past this check, is locked, and is
            // then graded incorrect below.
            if ((!check1Quest19.Checked && !check2Quest19.Checked
                && !check3Quest19.Checked && !check4Quest19.Checked)
                || (check1Quest19.Checked && !check2Quest19.Checked
                && !check3Quest19.Checked && !check4Quest19.Checked)
                || (!check1Quest19.Checked && check2Quest19.Checked
                && !check3Quest19.Checked && !check4Quest19.Checked)
                || (!check1Quest19.Checked && !check2Quest19.Checked
                && check3Quest19.Checked && !check4Quest19.Checked)
                || (!check1Quest19.Checked && !check2Quest19.Checked
                && !check3Quest19.Checked && check4Quest19.Checked))
            {
                labelQuest19Error.Visible = true;
            }
            else
            {
                labelQuest19Error.Visible = false;
                // The check boxes are locked only after validation passes. A rejected attempt
                // leaves them editable, just like the radio questions.
                check1Quest19.Enabled = check2Quest19.Enabled =
                check3Quest19.Enabled = check4Quest19.Enabled = false;
                btnApply19.Enabled = false;
                // Graded correct when boxes 1, 2 and 3 are all ticked and box 4 is clear.
                if (check1Quest19.Checked && check2Quest19.Checked
                    && check3Quest19.Checked && !check4Quest19.Checked)
                {
                    btnQuestion19.BackgroundImage = correct;
                    score++;
                }
                else
                {
                    btnQuestion19.BackgroundImage = incorrect;
                }
                tabQuestions.SelectTab(20);
                if (btnApply20.Enabled)
                {
                    btnQuestion20.BackgroundImage = now;
                }
            }
        }
        /// <summary>
        /// Question 20 is single-choice over three radio buttons. The first option is the one
        /// graded correct.
        /// </summary>
        private void btnApply20_Click(object sender, EventArgs e)
        {
            if (!radio1Quest20.Checked && !radio2Quest20.Checked
                && !radio3Quest20.Checked)
            {
                labelQuest20Error.Visible = true;
            }
            else
            {
                labelQuest20Error.Visible = false;
                radio1Quest20.Enabled = radio2Quest20.Enabled =
                    radio3Quest20.Enabled = false;
                btnApply20.Enabled = false;
                if (radio1Quest20.Checked)
                {
                    btnQuestion20.BackgroundImage = correct;
                    score++;
                }
                else
                {
                    btnQuestion20.BackgroundImage = incorrect;
                }
                // Index 21 lies past the last question. No question button in this file selects
                // it, so it is only reached from here. When this selection fires
                // SelectedIndexChanged, every question that is still open falls into its else
                // branch and is painted empty2.
                tabQuestions.SelectTab(21);
                // The total is fixed at 20 in the text. If score is 14, for example, the label reads
                // "Вы ответили на 14/20 ...". Adding or removing questions means changing this
                // number too.
                labelResult.Text = "Вы ответили на " + Convert.ToString(score) + 
                    "/20 вопросов правильно!\nМожете посмотреть на свои ошибки " 
                    + "или начать заново.";
            }
        }
        /// <summary>
        /// Each question button selects the tab whose index equals its number. The matching
        /// tabPageN is also what SelectedIndexChanged tests, so button N and tabPageN must stay at
        /// the same index. Repainting is left to the tab-change handler.
        /// </summary>
        private void btnQuestion1_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(1);
        }
        private void btnQuestion2_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(2);
        }
        private void btnQuestion3_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(3);
        }
        private void btnQuestion4_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(4);
        }
        private void btnQuestion5_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(5);
        }
        private void btnQuestion6_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(6);
        }
        private void btnQuestion7_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(7);
        }
        private void btnQuestion8_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(8);
        }
        private void btnQuestion9_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(9);
        }
        private void btnQuestion10_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(10);
        }
        private void btnQuestion11_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(11);
        }
        private void btnQuestion12_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(12);
        }
        private void btnQuestion13_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(13);
        }
        private void btnQuestion14_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(14);
        }
        private void btnQuestion15_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(15);
        }
        private void btnQuestion16_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(16);
        }
        private void btnQuestion17_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(17);
        }
        private void btnQuestion18_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(18);
        }
        private void btnQuestion19_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(19);
        }
        private void btnQuestion20_Click(object sender, EventArgs e)
        {
            tabQuestions.SelectTab(20);
        }
        /// <summary>
        /// Runs on every tab change, including the ones made by the Apply handlers. It repeats one
        /// block per question: an open question (Apply still enabled) gets "now" if its page is
        /// selected and "empty2" otherwise, and a graded question is not touched. Example: with
        /// question 3 graded and tabPage5 selected, btnQuestion3 keeps its mark, btnQuestion5 shows
        /// "now" and the other open buttons show "empty2".
        /// </summary>
        private void tabQuestions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The test is by page object, not by index, so it still holds if tab indices shift. It
            // only needs the buttons' SelectTab indices to point at the same pages.
            if (tabQuestions.SelectedTab == tabPage1)
            {
                if (btnApply1.Enabled)
                {
                    btnQuestion1.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply1.Enabled)
                {
                    btnQuestion1.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage2)
            {
                if (btnApply2.Enabled)
                {
                    btnQuestion2.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply2.Enabled)
                {
                    btnQuestion2.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage3)
            {
                if (btnApply3.Enabled)
                {
                    btnQuestion3.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply3.Enabled)
                {
                    btnQuestion3.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage4)
            {
                if (btnApply4.Enabled)
                {
                    btnQuestion4.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply4.Enabled)
                {
                    btnQuestion4.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage5)
            {
                if (btnApply5.Enabled)
                {
                    btnQuestion5.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply5.Enabled)
                {
                    btnQuestion5.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage6)
            {
                if (btnApply6.Enabled)
                {
                    btnQuestion6.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply6.Enabled)
                {
                    btnQuestion6.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage7)
            {
                if (btnApply7.Enabled)
                {
                    btnQuestion7.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply7.Enabled)
                {
                    btnQuestion7.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage8)
            {
                if (btnApply8.Enabled)
                {
                    btnQuestion8.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply8.Enabled)
                {
                    btnQuestion8.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage9)
            {
                if (btnApply9.Enabled)
                {
                    btnQuestion9.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply9.Enabled)
                {
                    btnQuestion9.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage10)
            {
                if (btnApply10.Enabled)
                {
                    btnQuestion10.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply10.Enabled)
                {
                    btnQuestion10.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage11)
            {
                if (btnApply11.Enabled)
                {
                    btnQuestion11.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply11.Enabled)
                {
                    btnQuestion11.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage12)
            {
                if (btnApply12.Enabled)
                {
                    btnQuestion12.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply12.Enabled)
                {
                    btnQuestion12.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage13)
            {
                if (btnApply13.Enabled)
                {
                    btnQuestion13.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply13.Enabled)
                {
                    btnQuestion13.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage14)
            {
                if (btnApply14.Enabled)
                {
                    btnQuestion14.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply14.Enabled)
                {
                    btnQuestion14.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage15)
            {
                if (btnApply15.Enabled)
                {
                    btnQuestion15.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply15.Enabled)
                {
                    btnQuestion15.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage16)
            {
                if (btnApply16.Enabled)
                {
                    btnQuestion16.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply16.Enabled)
                {
                    btnQuestion16.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage17)
            {
                if (btnApply17.Enabled)
                {
                    btnQuestion17.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply17.Enabled)
                {
                    btnQuestion17.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage18)
            {
                if (btnApply18.Enabled)
                {
                    btnQuestion18.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply18.Enabled)
                {
                    btnQuestion18.BackgroundImage = empty2;
                }
            }
            if (tabQuestions.SelectedTab == tabPage19)
            {
                if (btnApply19.Enabled)
                {
                    btnQuestion19.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply19.Enabled)
                {
                    btnQuestion19.BackgroundImage = empty2;
                }
            }
            // This is the last block, so tabs after tabPage20, such as the result tab at index 21,
            // match no block and leave every open question on empty2.
            if (tabQuestions.SelectedTab == tabPage20)
            {
                if (btnApply20.Enabled)
                {
                    btnQuestion20.BackgroundImage = now;
                }
            }
            else
            {
                if (btnApply20.Enabled)
                {
                    btnQuestion20.BackgroundImage = empty2;
                }
            }
        }
        /// <summary>
        /// The placeholder is cleared only when the text still equals it exactly, so clicking into
        /// a box that already holds an answer keeps the answer. The colour switch separates typed
        /// text from the grey placeholder.
        /// </summary>
        private void textBoxQuest3_MouseClick(object sender, MouseEventArgs e)
        {
            if (textBoxQuest3.Text == "Введите ответ")
            {
                textBoxQuest3.Text = "";
                textBoxQuest3.ForeColor = Color.DarkSlateBlue;
            }
        }
        /// <summary>
        /// When the box loses focus while empty, the placeholder and its grey colour come back.
        /// Text that is only whitespace is not empty here, so it stays.
        /// </summary>
        private void textBoxQuest3_Leave(object sender, EventArgs e)
        {
            if (textBoxQuest3.Text == "")
            {
                textBoxQuest3.Text = "Введите ответ";
                textBoxQuest3.ForeColor = SystemColors.ControlDark;
            }
        }
        /// <summary>
        /// Works the same as the question 3 box but for question 6, and it is also wired to
        /// MouseClick.
        /// </summary>
        private void textBoxQuest6_MouseClick(object sender, MouseEventArgs e)
        {
            if (textBoxQuest6.Text == "Введите ответ")
            {
                textBoxQuest6.Text = "";
                textBoxQuest6.ForeColor = Color.DarkSlateBlue;
            }
        }
        private void textBoxQuest6_Leave(object sender, EventArgs e)
        {
            if (textBoxQuest6.Text == "")
            {
                textBoxQuest6.Text = "Введите ответ";
                textBoxQuest6.ForeColor = SystemColors.ControlDark;
            }
        }
        /// <summary>
        /// Questions 9, 12 and 15 hook the Click event, where questions 3 and 6 use MouseClick. The
        /// placeholder logic is the same.
        /// </summary>
        private void textBoxQuest9_Click(object sender, EventArgs e)
        {
            if (textBoxQuest9.Text == "Введите ответ")
            {
                textBoxQuest9.Text = "";
                textBoxQuest9.ForeColor = Color.DarkSlateBlue;
            }
        }
        private void textBoxQuest9_Leave(object sender, EventArgs e)
        {
            if (textBoxQuest9.Text == "")
            {
                textBoxQuest9.Text = "Введите ответ";
                textBoxQuest9.ForeColor = SystemColors.ControlDark;
            }
        }
        /// <summary>
        /// The literal must stay identical to the one the matching Leave handler writes. Otherwise
        /// the placeholder would no longer be recognised and cleared.
        /// </summary>
        private void textBoxQuest12_Click(object sender, EventArgs e)
        {
            if (textBoxQuest12.Text == "Введите ответ")
            {
                textBoxQuest12.Text = "";
                textBoxQuest12.ForeColor = Color.DarkSlateBlue;
            }
        }
        private void textBoxQuest12_Leave(object sender, EventArgs e)
        {
            if (textBoxQuest12.Text == "")
            {
                textBoxQuest12.Text = "Введите ответ";
                textBoxQuest12.ForeColor = SystemColors.ControlDark;
            }
        }
        /// <summary>
        /// Works the same as the other answer boxes. Changing the placeholder text means changing
        /// all five pairs of handlers to match.
        /// </summary>
        private void textBoxQuest15_Click(object sender, EventArgs e)
        {
            if (textBoxQuest15.Text == "Введите ответ")
            {
                textBoxQuest15.Text = "";
                textBoxQuest15.ForeColor = Color.DarkSlateBlue;
            }
        }
        private void textBoxQuest15_Leave(object sender, EventArgs e)
        {
            if (textBoxQuest15.Text == "")
            {
                textBoxQuest15.Text = "Введите ответ";
                textBoxQuest15.ForeColor = SystemColors.ControlDark;
            }
        }
        /// <summary>
        /// The test form is hidden first so only the modal RegForm is visible. ShowDialog blocks
        /// until RegForm closes, so the Close below runs only after that.
        /// </summary>
        private void btnRestart_Click(object sender, EventArgs e)
        {
            this.Hide();
            RegForm form = new RegForm();
            form.ShowDialog();
            // Closing here releases this test window. A new attempt uses whatever window RegForm
            // opens, so score and the locked answers are not carried over.
            this.Close();
        }
        /// <summary>
        /// Releases the designer's component container only on an explicit dispose. The null check
        /// covers a form whose designer created no components. The base class is disposed in both
        /// paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
