/*
 * Runs a quiz on one tab control: a start tab, then one tab per question, each with an apply
 * button. Each apply handler refuses an empty answer, locks the question's inputs and its own
 * button, grades the answer, moves to the next tab and marks that question as current. Questions
 * take one of three radio buttons, at least two of four check boxes, or typed text compared as an
 * exact string. The handlers share score and set the question buttons' marker images. The load
 * handler shows names read from RegForm; the back button leads to a confirmation panel.
 */
using System;
using System.Windows.Forms;

namespace SumAndProTest
{
    public partial class TestProcessForm : Form
    {
        /// <summary>
        /// labelSaveFam and labelSaveName show the registration values while the quiz runs, and
        /// labelResultFam and labelResultName repeat them on the result tab; TestProcessForm_Load
        /// is the only shown code that writes all four.
        /// </summary>
        private Label labelSaveFam;
        private Label labelSaveName;
        /// <summary>
        /// The btnQuestionN buttons serve as per-question status markers: the shown handlers change
        /// only their BackgroundImage, to now when question N is opened while still open, and to
        /// correct or incorrect once it is graded.
        /// </summary>
        private Button btnQuestion1;
        private Button btnQuestion2;
        private Button btnQuestion3;
        private Button btnQuestion4;
        private Button btnQuestion5;
        private Button btnQuestion6;
        private Button btnQuestion7;
        private Button btnQuestion8;
        private Button btnQuestion9;
        private Button btnQuestion10;
        private Button btnQuestion11;
        private Button btnQuestion12;
        private Button btnQuestion13;
        private Button btnQuestion14;
        private Button button15;
        private Button btnQuestion15;
        private Button btnQuestion16;
        private Button btnQuestion17;
        private Button btnQuestion18;
        private Button btnQuestion19;
        private Panel panelIndicators;
        private Button btnQuestion20;
        /// <summary>
        /// btnApplyN.Enabled also records whether question N is still open: each apply handler
        /// disables its own button after grading, and the handler before it tests that flag before
        /// giving the question the now marker.
        /// </summary>
        private TabPage tabPage20;
        private Label labelInfo20;
        private Button btnApply20;
        private TabPage tabPage19;
        private Label labelInfo19;
        private Button btnApply19;
        private TabPage tabPage18;
        private Label labelInfo18;
        private Button btnApply18;
        private TabPage tabPage17;
        private Label labelInfo17;
        private Button btnApply17;
        private TabPage tabPage16;
        private Label labelInfo16;
        private Button btnApply16;
        private TabPage tabPage15;
        private Label labelInfo15;
        private Button btnApply15;
        private TabPage tabPage14;
        private Label labelInfo14;
        private Button btnApply14;
        private TabPage tabPage13;
        private Label labelInfo13;
        private Button btnApply13;
        private TabPage tabPage12;
        private Label labelInfo12;
        private Button btnApply12;
        private TabPage tabPage11;
        private Label labelInfo11;
        private Button btnApply11;
        private TabPage tabPage10;
        private Label labelInfo10;
        private Button btnApply10;
        private TabPage tabPage9;
        private Label labelInfo9;
        private Button btnApply9;
        private TabPage tabPage8;
        private Label labelInfo8;
        private Button btnApply8;
        private TabPage tabPage7;
        private Label labelInfo7;
        private Button btnApply7;
        private TabPage tabPage6;
        private Label labelInfo6;
        private Button btnApply6;
        private TabPage tabPage5;
        private Label labelInfo5;
        private Button btnApply5;
        private TabPage tabPage4;
        private Button btnApply4;
        private Label labelInfo4;
        private TabPage tabPage3;
        private Label labelInfo3;
        private Button btnApply3;
        private TabPage tabPage2;
        private Label labelInfo2;
        private Button btnApply2;
        private TabPage tabPage1;
        private Label labelInfo1;
        private Button btnApply1;
        /// <summary>
        /// tabPage0 is the start page, and btnApply0 on it opens question 1; panelAttention with
        /// btnOK and btnNO is the confirmation that btnBack shows.
        /// </summary>
        private TabPage tabPage0;
        private Panel panelAttention;
        private Label labelAttention;
        private Button btnNO;
        private Button btnOK;
        private Button btnBack;
        private Button btnApply0;
        private Label labelBeforeStart;
        private Label labelAboutIndicators1;
        private Label labelAboutIndicators2;
        /// <summary>
        /// Handlers move through tabQuestions by position with SelectTab, so each question's tab
        /// must sit at the index equal to its question number, with tabPage0 at index 0; reordering
        /// the pages would send the student to the wrong question after an answer.
        /// </summary>
        private TabControl tabQuestions;
        private TabPage tabPageResult;
        private Label label1;
        private Label labelQuestion1;
        private PictureBox picture2Quest3;
        private Label labelQuestion3;
        private PictureBox picture1Quest3;
        private Label label3_1;
        private Label label3_3;
        private Label label3_2;
        /// <summary>
        /// In each typed-answer question, the apply handler treats the text "Введите ответ" exactly
        /// like an empty box, so that text stands for "not answered".
        /// </summary>
        private TextBox textBoxQuest3;
        private Label labelQuest3Error;
        private Label labelQuestion6;
        private TextBox textBoxQuest6;
        private PictureBox picture2Quest6;
        private Label labelQuest6Error;
        private Label label6_3;
        private Label label6_2;
        private Label label6_1;
        private PictureBox picture1Quest6;
        private Label labelQuestion9;
        private TextBox textBoxQuest9;
        private PictureBox picture2Quest9;
        private Label labelQuest9Error;
        private Label label9_4;
        private Label label9_3;
        private Label label9_2;
        private Label label9_1;
        private PictureBox picture1Quest9;
        private Label label12_3;
        private Label label12_2;
        private Label label12_1;
        private Label labelQuestion12;
        private TextBox textBoxQuest12;
        private PictureBox picture2Quest12;
        private Label labelQuest12Error;
        private PictureBox picture1Quest12;
        private Label labelQuestion15;
        private TextBox textBoxQuest15;
        private PictureBox picture2Quest15;
        private Label labelQuest15Error;
        private Label label15_4;
        private Label label15_3;
        private Label label15_2;
        private Label label15_1;
        private PictureBox picture1Quest15;
        private PictureBox picture2Quest1;
        private PictureBox picture1Quest1;
        /// <summary>
        /// Each single-choice question has three radio buttons; its handler refuses to grade when
        /// none is checked and awards the point for exactly one of them.
        /// </summary>
        private RadioButton radio3Quest1;
        private RadioButton radio2Quest1;
        private RadioButton radio1Quest1;
        private Label labelQuest1Error;
        private Label labelQuestion5;
        private Label labelQuest5Error;
        private RadioButton radio3Quest5;
        private RadioButton radio2Quest5;
        private RadioButton radio1Quest5;
        private PictureBox picture2Quest5;
        private PictureBox picture1Quest5;
        private Label labelQuestion10;
        private Label labelQuest10Error;
        private RadioButton radio3Quest10;
        private RadioButton radio2Quest10;
        private RadioButton radio1Quest10;
        private PictureBox picture2Quest10;
        private PictureBox picture1Quest10;
        private Label labelQuestion16;
        private Label labelQuest16Error;
        private RadioButton radio3Quest16;
        private RadioButton radio2Quest16;
        private RadioButton radio1Quest16;
        private PictureBox picture2Quest16;
        private PictureBox picture1Quest16;
        private Label labelQuestion20;
        private Label labelQuest20Error;
        private RadioButton radio3Quest20;
        private RadioButton radio2Quest20;
        private RadioButton radio1Quest20;
        private PictureBox picture2Quest20;
        private PictureBox picture1Quest20;
        /// <summary>
        /// Each multiple-choice question has four check boxes; its handler refuses zero or one
        /// ticked box, so at least two must be ticked before it grades.
        /// </summary>
        private CheckBox check4Quest2;
        private CheckBox check3Quest2;
        private CheckBox check2Quest2;
        private CheckBox check1Quest2;
        private Label labelQuest2Error;
        private PictureBox picture1Quest2;
        private Label labelQuestion2;
        private PictureBox picture2Quest2;
        private CheckBox check4Quest7;
        private CheckBox check3Quest7;
        private CheckBox check2Quest7;
        private CheckBox check1Quest7;
        private Label labelQuest7Error;
        private PictureBox picture2Quest7;
        private Label labelQuestion7;
        private PictureBox picture1Quest7;
        private CheckBox check4Quest11;
        private CheckBox check3Quest11;
        private CheckBox check2Quest11;
        private CheckBox check1Quest11;
        private Label labelQuest11Error;
        private PictureBox picture2Quest11;
        private Label labelQuestion11;
        private PictureBox picture1Quest11;
        private CheckBox check4Quest14;
        private CheckBox check3Quest14;
        private CheckBox check2Quest14;
        private CheckBox check1Quest14;
        private Label labelQuest14Error;
        private PictureBox picture2Quest14;
        private Label labelQuestion14;
        private PictureBox picture1Quest14;
        private CheckBox check4Quest19;
        private CheckBox check3Quest19;
        private CheckBox check2Quest19;
        private CheckBox check1Quest19;
        private Label labelQuest19Error;
        private PictureBox picture2Quest19;
        private Label labelQuestion19;
        private PictureBox picture1Quest19;
        private Label labelResultName;
        private Label labelResultFam;
        private Label labelResult;
        private Button btnRestart;
        private Label labelQuestion4;
        private Label labelQuest4Error;
        private RadioButton radio3Quest4;
        private RadioButton radio2Quest4;
        private RadioButton radio1Quest4;
        private PictureBox picture2Quest4;
        private PictureBox picture1Quest4;
        private Label labelQuestion8;
        private Label labelQuest8Error;
        private RadioButton radio3Quest8;
        private RadioButton radio2Quest8;
        private RadioButton radio1Quest8;
        private PictureBox picture2Quest8;
        private PictureBox picture1Quest8;
        private Label labelQuestion13;
        private Label labelQuest13Error;
        private RadioButton radio3Quest13;
        private RadioButton radio2Quest13;
        private RadioButton radio1Quest13;
        private PictureBox picture2Quest13;
        private PictureBox picture1Quest13;
        private Label labelQuestion17;
        private Label labelQuest17Error;
        private RadioButton radio3Quest17;
        private RadioButton radio2Quest17;
        private RadioButton radio1Quest17;
        private PictureBox picture2Quest17;
        private PictureBox picture1Quest17;
        private Label labelQuestion18;
        private Label labelQuest18Error;
        private PictureBox picture2Quest18;
        private PictureBox picture1Quest18;
        private RadioButton radio3Quest18;
        private RadioButton radio2Quest18;
        private RadioButton radio1Quest18;

        /// <summary>
        /// Marker images for the question buttons. "now" marks the question being shown, "correct"
        /// and "incorrect" mark graded questions, and empty2 marks an open question not being shown.
        /// </summary>
        System.Drawing.Image empty2 = SumAndProTest.Properties.Resources.empty2;
        System.Drawing.Image now = SumAndProTest.Properties.Resources.orange;
        System.Drawing.Image correct = SumAndProTest.Properties.Resources.green;
        System.Drawing.Image incorrect = SumAndProTest.Properties.Resources.red;
        /// <summary>
        /// Every apply handler reads and raises this field; it is an instance field, so each new
        /// TestProcessForm starts counting from 0.
        /// </summary>
        public int score = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both registration values must be non-empty for the named branch. With a surname entered
        /// and the name left empty, for example, the student is shown as Аноним on both the quiz
        /// and result labels.
        /// </summary>
        private void TestProcessForm_Load(object sender, EventArgs e)
        {
            // In C# a null string is not equal to "", so a null field would also take this branch,
            // and concatenation would show just the prefix.
            if (RegForm.fam != "" && RegForm.name != "")
            {
                labelSaveFam.Text = "Фамилия: " + RegForm.fam;
                labelSaveName.Text = "Имя: " + RegForm.name;
                labelResultFam.Text = RegForm.fam;
                // The trailing comma is part of the greeting; labelResultFam and labelResultName
                // carry the same values without the "Фамилия:"/"Имя:" prefixes.
                labelResultName.Text = RegForm.name + ",";
            }
            else
            {
                // The surname label is blanked in this branch, so during the quiz only
                // labelSaveName shows the anonymous marker.
                labelSaveFam.Text = "";
                labelSaveName.Text = "Вы: Аноним";
                labelResultFam.Text = "";
                labelResultName.Text = "Аноним,";
            }
        }

        public TestProcessForm()
        {
            // The control fields above have no initializers and stay null until
            // InitializeComponent runs; every handler dereferences them, so this call must stay
            // first.
            InitializeComponent();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Only the panel changes here; score, locked answers and markers stay as they are
            // until btnOK or btnNO is pressed.
            panelAttention.Visible = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Hiding first keeps this form off screen while the modal RegForm is open; ShowDialog
            // blocks until that form closes.
            this.Hide();
            RegForm form = new RegForm();
            // A new RegForm is created on every confirmation. The score is not passed to
            // it and is lost when this form closes.
            form.ShowDialog();
            // Close runs only after the dialog returns, and it discards this instance's score and
            // answer state.
            this.Close();
        }

        /// <summary>
        /// Hiding the panel returns the student to the quiz unchanged. Answers already locked stay
        /// locked and score keeps its value.
        /// </summary>
        private void btnNO_Click(object sender, EventArgs e)
        {
            panelAttention.Visible = false;
        }

        private void btnApply0_Click(object sender, EventArgs e)
        {
            // Index 1 is question 1's tab. The Enabled test keeps a graded marker intact: if
            // btnApply1 is already disabled, btnQuestion1 keeps its correct or incorrect image
            // instead of being reset to now.
            tabQuestions.SelectTab(1);
            if (btnApply1.Enabled)
            {
                btnQuestion1.BackgroundImage = now;
            }
        }

        private void btnApply1_Click(object sender, EventArgs e)
        {
            // When nothing is chosen, only the error label appears; no input is locked and score
            // is unchanged, so the student can choose and press again.
            if (!radio1Quest1.Checked && !radio2Quest1.Checked && !radio3Quest1.Checked)
            {
                labelQuest1Error.Visible = true;
            }
            else
            {
                labelQuest1Error.Visible = false;
                // Locking the choices and the apply button together is what keeps each question
                // graded once. While btnApply1 is disabled, this handler cannot run again, so score
                // cannot be incremented twice for the same question.
                radio1Quest1.Enabled=radio2Quest1.Enabled = radio3Quest1.Enabled = false;
                btnApply1.Enabled = false;
                // Only radio1 earns the point; choosing radio2 or radio3 still locks the question
                // and marks it incorrect, and the answer cannot be retried.
                if (radio1Quest1.Checked)
                {
                    btnQuestion1.BackgroundImage = correct;
                    // score is the running total: it only ever rises by one per question graded
                    // correct, and nothing shown resets it. It starts at 0 and can reach at most
                    // the number of graded questions.
                    score++;
                }
                else btnQuestion1.BackgroundImage = incorrect;
                // Navigation sits inside the graded branch, so a refused answer keeps the student
                // on the same tab.
                tabQuestions.SelectTab(2);
                if (btnApply2.Enabled)
                {
                    btnQuestion2.BackgroundImage = now;
                }
            }
            
        }

        /// <summary>
        /// Graded as a pattern of four check boxes rather than a single choice; the refusal test
        /// decides only whether the pattern is complete enough to grade.
        /// </summary>
        private void btnApply2_Click(object sender, EventArgs e)
        {
            // The five terms match exactly the all-clear case and the four single-box cases. Boxes
            // 2 and 3 ticked match none of them and are graded, while only box 3 ticked matches
            // the fourth term and shows the error.
            if ((!check1Quest2.Checked && !check2Quest2.Checked && !check3Quest2.Checked && !check4Quest2.Checked) ||
               (check1Quest2.Checked && !check2Quest2.Checked && !check3Quest2.Checked && !check4Quest2.Checked) ||
               (!check1Quest2.Checked && check2Quest2.Checked && !check3Quest2.Checked && !check4Quest2.Checked) ||
               (!check1Quest2.Checked && !check2Quest2.Checked && check3Quest2.Checked && !check4Quest2.Checked) ||
            !check1Quest2.Checked && !check2Quest2.Checked && !check3Quest2.Checked && check4Quest2.Checked)
            {
                labelQuest2Error.Visible = true;
            }
            else
            {
                labelQuest2Error.Visible = false;
                // All four boxes are locked together before grading; the Checked values they hold
                // are what the following test reads.
                check1Quest2.Enabled = check2Quest2.Enabled = check3Quest2.Enabled = check4Quest2.Enabled = false;
                btnApply2.Enabled = false;
                // Counted correct when boxes 2 and 3 are both ticked and boxes 1 and 4 are clear.
                if (!check1Quest2.Checked && check2Quest2.Checked && check3Quest2.Checked && !check4Quest2.Checked)
                {
                    btnQuestion2.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion2.BackgroundImage = incorrect;
                // The move to tab 3 happens whether the pattern was right or wrong; only the
                // marker image differs.
                tabQuestions.SelectTab(3);
                if (btnApply3.Enabled)
                {
                    btnQuestion3.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Typed answers are checked as strings, so digits the student enters are never parsed as
        /// numbers.
        /// </summary>
        private void btnApply3_Click(object sender, EventArgs e)
        {
            // Any other text passes this test and is graded, including a box holding only spaces,
            // because " " equals neither value.
            if (textBoxQuest3.Text == "Введите ответ" || textBoxQuest3.Text == "")
            {
                labelQuest3Error.Visible = true;
            }
            else
            {
                labelQuest3Error.Visible = false;
                textBoxQuest3.Enabled = false;
                btnApply3.Enabled = false;
                // The comparison is exact and case-sensitive with no trimming, so "312" scores
                // while " 312" or "312 " is locked in as incorrect.
                if (textBoxQuest3.Text == "312")
                {
                    btnQuestion3.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion3.BackgroundImage = incorrect;
                tabQuestions.SelectTab(4);
                if (btnApply4.Enabled)
                {
                    btnQuestion4.BackgroundImage = now;
                }
            }
            
        }

        /// <summary>
        /// Follows the same refuse, lock, grade and advance order as question 1, with a different
        /// winning radio button.
        /// </summary>
        private void btnApply4_Click(object sender, EventArgs e)
        {
            if (!radio1Quest4.Checked && !radio2Quest4.Checked && !radio3Quest4.Checked)
            {
                labelQuest4Error.Visible = true;
            }
            else
            {
                labelQuest4Error.Visible = false;
                radio1Quest4.Enabled = radio2Quest4.Enabled = radio3Quest4.Enabled = false;
                btnApply4.Enabled = false;
                // For question 4 only radio2 earns the point; Enabled is already false here, so
                // this branch cannot run twice for one student.
                if (radio2Quest4.Checked)
                {
                    btnQuestion4.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion4.BackgroundImage = incorrect;
                tabQuestions.SelectTab(5);
                if (btnApply5.Enabled)
                {
                    btnQuestion5.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Single-choice grading for question 5; the point goes to the third option.
        /// </summary>
        private void btnApply5_Click(object sender, EventArgs e)
        {
            if (!radio1Quest5.Checked && !radio2Quest5.Checked && !radio3Quest5.Checked)
            {
                labelQuest5Error.Visible = true;
            }
            else
            {
                labelQuest5Error.Visible = false;
                radio1Quest5.Enabled = radio2Quest5.Enabled = radio3Quest5.Enabled = false;
                btnApply5.Enabled = false;
                // radio3 is the winning choice here; radio1 or radio2 gives the incorrect marker
                // and no point.
                if (radio3Quest5.Checked)
                {
                    btnQuestion5.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion5.BackgroundImage = incorrect;
                tabQuestions.SelectTab(6);
                if (btnApply6.Enabled)
                {
                    btnQuestion6.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Typed-answer grading for question 6, following the same placeholder and empty-text
        /// refusal as question 3.
        /// </summary>
        private void btnApply6_Click(object sender, EventArgs e)
        {
            if (textBoxQuest6.Text == "Введите ответ" || textBoxQuest6.Text == "")
            {
                labelQuest6Error.Visible = true;
            }
            else
            {
                labelQuest6Error.Visible = false;
                // Disabling the text box fixes its Text before the comparison below reads it, so
                // the graded text is what stays on screen.
                textBoxQuest6.Enabled = false;
                btnApply6.Enabled = false;
                // Only the exact string "213" scores; for example "213." or "2 1 3" is marked
                // incorrect.
                if (textBoxQuest6.Text == "213")
                {
                    btnQuestion6.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion6.BackgroundImage = incorrect;
                tabQuestions.SelectTab(7);
                if (btnApply7.Enabled)
                {
                    btnQuestion7.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Uses the same refusal rule as question 2: of the 16 possible patterns of four boxes, 1
        /// all-clear and 4 single-box patterns are refused, leaving 11 that are graded.
        /// </summary>
        private void btnApply7_Click(object sender, EventArgs e)
        {
            if ((!check1Quest7.Checked && !check2Quest7.Checked && !check3Quest7.Checked && !check4Quest7.Checked) ||
               (check1Quest7.Checked && !check2Quest7.Checked && !check3Quest7.Checked && !check4Quest7.Checked) ||
               (!check1Quest7.Checked && check2Quest7.Checked && !check3Quest7.Checked && !check4Quest7.Checked) ||
               (!check1Quest7.Checked && !check2Quest7.Checked && check3Quest7.Checked && !check4Quest7.Checked) ||
            !check1Quest7.Checked && !check2Quest7.Checked && !check3Quest7.Checked && check4Quest7.Checked)
            {
                labelQuest7Error.Visible = true;
            }
            else
            {
                labelQuest7Error.Visible = false;

                check1Quest7.Enabled = check2Quest7.Enabled = check3Quest7.Enabled = check4Quest7.Enabled = false;
                btnApply7.Enabled = false;
                // Counted correct when boxes 1, 2 and 3 are all ticked and box 4 is clear.
                if (check1Quest7.Checked  && check2Quest7.Checked && check3Quest7.Checked && !check4Quest7.Checked)
                {
                    btnQuestion7.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion7.BackgroundImage = incorrect;
                // Tab 8 opens even when question 8 is already graded; the Enabled test then leaves
                // its marker alone.
                tabQuestions.SelectTab(8);
                if (btnApply8.Enabled)
                {
                    btnQuestion8.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Single-choice grading for question 8, where the first option is the one that scores.
        /// </summary>
        private void btnApply8_Click(object sender, EventArgs e)
        {
            if (!radio1Quest8.Checked && !radio2Quest8.Checked && !radio3Quest8.Checked)
            {
                labelQuest8Error.Visible = true;
            }
            else
            {
                labelQuest8Error.Visible = false;
                radio1Quest8.Enabled = radio2Quest8.Enabled = radio3Quest8.Enabled = false;
                btnApply8.Enabled = false;
                // radio1 earns the point; the other two lock the question as incorrect.
                if (radio1Quest8.Checked)
                {
                    btnQuestion8.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion8.BackgroundImage = incorrect;
                tabQuestions.SelectTab(9);
                if (btnApply9.Enabled)
                {
                    btnQuestion9.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Typed-answer grading for question 9; the expected text here has four characters rather
        /// than three.
        /// </summary>
        private void btnApply9_Click(object sender, EventArgs e)
        {
            if (textBoxQuest9.Text == "Введите ответ" || textBoxQuest9.Text == "")
            {
                labelQuest9Error.Visible = true;
            }
            else
            {
                labelQuest9Error.Visible = false;

                textBoxQuest9.Enabled = false;
                btnApply9.Enabled = false;
                // Only "4132" exactly scores; "4 1 3 2" with spaces or any other order is marked
                // incorrect.
                if (textBoxQuest9.Text == "4132")
                {
                    btnQuestion9.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion9.BackgroundImage = incorrect;
                tabQuestions.SelectTab(10);
                if (btnApply10.Enabled)
                {
                    btnQuestion10.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Single-choice grading for question 10; the third radio button holds the point.
        /// </summary>
        private void btnApply10_Click(object sender, EventArgs e)
        {
            if (!radio1Quest10.Checked && !radio2Quest10.Checked && !radio3Quest10.Checked)
            {
                labelQuest10Error.Visible = true;
            }
            else
            {
                labelQuest10Error.Visible = false;
                radio1Quest10.Enabled = radio2Quest10.Enabled = radio3Quest10.Enabled = false;
                btnApply10.Enabled = false;
                // radio3 earns the point for question 10; a refused empty choice leaves all three
                // buttons usable.
                if (radio3Quest10.Checked)
                {
                    btnQuestion10.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion10.BackgroundImage = incorrect;
                tabQuestions.SelectTab(11);
                if (btnApply11.Enabled)
                {
                    btnQuestion11.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Check-box grading for question 11 under the same at-least-two refusal rule.
        /// </summary>
        private void btnApply11_Click(object sender, EventArgs e)
        {
            // Boxes 1 and 3 ticked pass this test and score; boxes 1, 3 and 4 also pass but are
            // marked incorrect by the test below.
            if ((!check1Quest11.Checked && !check2Quest11.Checked && !check3Quest11.Checked && !check4Quest11.Checked) ||
               (check1Quest11.Checked && !check2Quest11.Checked && !check3Quest11.Checked && !check4Quest11.Checked) ||
               (!check1Quest11.Checked && check2Quest11.Checked && !check3Quest11.Checked && !check4Quest11.Checked) ||
               (!check1Quest11.Checked && !check2Quest11.Checked && check3Quest11.Checked && !check4Quest11.Checked) ||
            !check1Quest11.Checked && !check2Quest11.Checked && !check3Quest11.Checked && check4Quest11.Checked)
            {
                labelQuest11Error.Visible = true;
            }
            else
            {
                labelQuest11Error.Visible = false;
                check1Quest11.Enabled = check2Quest11.Enabled = check3Quest11.Enabled = check4Quest11.Enabled = false;
                btnApply11.Enabled = false;
                // Counted correct when boxes 1 and 3 are both ticked and boxes 2 and 4 are clear.
                if (check1Quest11.Checked && !check2Quest11.Checked && check3Quest11.Checked && !check4Quest11.Checked)
                {
                    btnQuestion11.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion11.BackgroundImage = incorrect;
                // Both outcomes advance to tab 12 and give question 12 the now marker if it is
                // still open.
                tabQuestions.SelectTab(12);
                if (btnApply12.Enabled)
                {
                    btnQuestion12.BackgroundImage = now;
                }
            }
        }

       

        /// <summary>
        /// Typed-answer grading for question 12; it refuses the placeholder and empty text before
        /// locking anything.
        /// </summary>
        private void btnApply12_Click(object sender, EventArgs e)
        {
            if (textBoxQuest12.Text == "Введите ответ" || textBoxQuest12.Text == "")
            {
                labelQuest12Error.Visible = true;
            }
            else
            {
                labelQuest12Error.Visible = false;
                textBoxQuest12.Enabled = false;
                btnApply12.Enabled = false;
                // Only "123" scores; a longer answer such as "1234" fails the exact comparison.
                if (textBoxQuest12.Text == "123")
                {
                    btnQuestion12.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion12.BackgroundImage = incorrect;
                tabQuestions.SelectTab(13);
                if (btnApply13.Enabled)
                {
                    btnQuestion13.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Single-choice grading for question 13, where the point goes to radio3.
        /// </summary>
        private void btnApply13_Click(object sender, EventArgs e)
        {
            if (!radio1Quest13.Checked && !radio2Quest13.Checked && !radio3Quest13.Checked)
            {
                labelQuest13Error.Visible = true;
            }
            else
            {
                labelQuest13Error.Visible = false;
                radio1Quest13.Enabled = radio2Quest13.Enabled = radio3Quest13.Enabled = false;
                btnApply13.Enabled = false;
                // radio3 earns the point; radio1 or radio2 locks the question as incorrect.
                if (radio3Quest13.Checked)
                {
                    btnQuestion13.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion13.BackgroundImage = incorrect;
                tabQuestions.SelectTab(14);
                if (btnApply14.Enabled)
                {
                    btnQuestion14.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Check-box grading for question 14; the winning pattern has three boxes ticked.
        /// </summary>
        private void btnApply14_Click(object sender, EventArgs e)
        {
            if ((!check1Quest14.Checked && !check2Quest14.Checked && !check3Quest14.Checked && !check4Quest14.Checked) ||
               (check1Quest14.Checked && !check2Quest14.Checked && !check3Quest14.Checked && !check4Quest14.Checked) ||
               (!check1Quest14.Checked && check2Quest14.Checked && !check3Quest14.Checked && !check4Quest14.Checked) ||
               (!check1Quest14.Checked && !check2Quest14.Checked && check3Quest14.Checked && !check4Quest14.Checked) ||
            !check1Quest14.Checked && !check2Quest14.Checked && !check3Quest14.Checked && check4Quest14.Checked)
            {
                labelQuest14Error.Visible = true;
            }
            else
            {
                labelQuest14Error.Visible = false;
                check1Quest14.Enabled = check2Quest14.Enabled = check3Quest14.Enabled = check4Quest14.Enabled = false;
                btnApply14.Enabled = false;
                // Counted correct when boxes 1, 3 and 4 are all ticked and box 2 is clear.
                if (check1Quest14.Checked && !check2Quest14.Checked && check3Quest14.Checked && check4Quest14.Checked)
                {
                    btnQuestion14.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion14.BackgroundImage = incorrect;
                tabQuestions.SelectTab(15);
                if (btnApply15.Enabled)
                {
                    btnQuestion15.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Typed-answer grading for question 15, the one text question here that accepts either of
        /// two answers.
        /// </summary>
        private void btnApply15_Click(object sender, EventArgs e)
        {
            if (textBoxQuest15.Text == "Введите ответ" || textBoxQuest15.Text == "")
            {
                labelQuest15Error.Visible = true;
            }
            else
            {
                labelQuest15Error.Visible = false;
                textBoxQuest15.Enabled = false;
                btnApply15.Enabled = false;
                // Either "1432" or "1342" earns the same single point; any other text, such as
                // "1423", is marked incorrect.
                if (textBoxQuest15.Text == "1432" || textBoxQuest15.Text == "1342")
                {
                    btnQuestion15.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion15.BackgroundImage = incorrect;
                tabQuestions.SelectTab(16);
                if (btnApply16.Enabled)
                {
                    btnQuestion16.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Single-choice grading for question 16; the second option holds the point.
        /// </summary>
        private void btnApply16_Click(object sender, EventArgs e)
        {
            if (!radio1Quest16.Checked && !radio2Quest16.Checked && !radio3Quest16.Checked)
            {
                labelQuest16Error.Visible = true;
            }
            else
            {
                labelQuest16Error.Visible = false;
                radio1Quest16.Enabled = radio2Quest16.Enabled = radio3Quest16.Enabled = false;
                btnApply16.Enabled = false;
                // radio2 earns the point; once locked, changing the view does not reopen these
                // buttons in the shown code.
                if (radio2Quest16.Checked)
                {
                    btnQuestion16.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion16.BackgroundImage = incorrect;
                tabQuestions.SelectTab(17);
                if (btnApply17.Enabled)
                {
                    btnQuestion17.BackgroundImage = now;
                }
            }
        }

        /// <summary>
        /// Single-choice grading for question 17, with the first option as the winning one.
        /// </summary>
        private void btnApply17_Click(object sender, EventArgs e)
        {
            if (!radio1Quest17.Checked && !radio2Quest17.Checked && !radio3Quest17.Checked)
            {
                labelQuest17Error.Visible = true;
            }
            else
            {
                labelQuest17Error.Visible = false;
                radio1Quest17.Enabled = radio2Quest17.Enabled = radio3Quest17.Enabled = false;
                btnApply17.Enabled = false;
                // radio1 earns the point for question 17.
                if (radio1Quest17.Checked)
                {
                    btnQuestion17.BackgroundImage = correct;
                    score++;
                }
                else btnQuestion17.BackgroundImage = incorrect;
                // Tab index 18 is question 18's page; if btnApply18 is still enabled,
                // btnQuestion18 receives the now marker.
                tabQuestions.SelectTab(18);
                if (btnApply18.Enabled)
                {
                    btnQuestion18.BackgroundImage = now;
                }
            }
        }
    }
}
