/*
 * Hosts a sequence of wizard pages in a fixed-size dialog with a header bar and a row of Cancel,
 * Back, Next and Finish buttons. StartAssistent shows the first page. Next asks the current page
 * for its successor, pushes the current page on a stack and shows the new one, while Back pops the
 * stack. Each page's CanFinishAssistent and IsNextStepEnabled flags drive the Finish and Next
 * buttons through the page's change events.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TellaLin.Locale;

namespace PrilaVia.Windows
{
    public class AssistentDialog : LocalizedForm
    {
        /// <summary>
        /// Holds the pages left by Next, most recent on top. Its count decides whether Back is
        /// enabled.
        /// </summary>
        private Stack controlStack = new Stack();
        private string businessTitle;
        private AssistentControl currentShownControl;
        private Panel panel1;
        private Panel panel2;
        private Button cmdFinish;
        private Button cmdNext;
        private Button cmdBack;
        private Button cmdCancel;
        private Label txtName;
        private Label txtStep;

        public AssistentDialog()
        {
            InitializeComponent();
        }
        public AssistentDialog(string pLocalizationSource)
            : base(pLocalizationSource)
        {
            this.InitializeComponent();
        }

        public void StartAssistent(AssistentControl controlObject, string title)
        {
            this.businessTitle = title;

            if (this.currentShownControl != null)
            {
                this.currentShownControl.OnCanFinishChanged -= new System.Action(OnCanFinishChanged);
                this.currentShownControl.IsNextStepEnabledChanged -= new System.Action(OnIsNextStepEnabledChanged);
                this.Controls.Remove(this.currentShownControl);
            }

            // A fresh stack discards pages from any earlier run, so Back starts disabled.
            this.controlStack = new Stack();

            this.SetCurrentControl(controlObject, true);
        }

        /// <summary>
        /// Runs after the base call, replacing the designer's title text with the title passed to
        /// StartAssistent.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            
            this.txtName.Text = this.businessTitle;
            this.Text = this.businessTitle;
        }

        /// <summary>
        /// onShowControlMethod is false only on Back, when the page has been shown before. Its
        /// change handlers are already attached, so subscribing again would run each handler twice,
        /// and ShowControl is not repeated.
        /// </summary>
        private void SetCurrentControl(AssistentControl controlObject, bool onShowControlMethod)
        {
            controlObject.Tag = this.Tag;
            controlObject.InitControl();
            // Fits the page between header and button bar. With panel1 spanning 0 to 66 and 504
            // wide, and panel2's top at 328, the page lands at (8, 70) with size 488 by 254.
            controlObject.Location = new Point(this.panel1.Left + 8, this.panel1.Bottom + 4);
            controlObject.Size = new Size(this.panel1.Width - 16, this.panel2.Top - this.panel1.Bottom - 8);
            this.Controls.Add(controlObject);
            this.currentShownControl = controlObject;

            this.cmdBack.Enabled = (this.controlStack.Count == 0) ? false : true;
            this.cmdFinish.Enabled = controlObject.CanFinishAssistent;
            this.cmdNext.Enabled = controlObject.IsNextStepEnabled;

            // Finish takes focus over Next when both are enabled.
            if (this.cmdFinish.Enabled)
            {
                this.cmdFinish.Focus();
            }
            else if (this.cmdNext.Enabled)
            {
                this.cmdNext.Focus();
            }
            

            this.txtStep.Text = this.currentShownControl.StepName;

            this.txtName.Text = this.Text;

            if (onShowControlMethod == false) return;

            this.Refresh();
            controlObject.OnCanFinishChanged += new System.Action(OnCanFinishChanged);
            controlObject.IsNextStepEnabledChanged += new System.Action(OnIsNextStepEnabledChanged);
            controlObject.ShowControl();
        }

        private void OnIsNextStepEnabledChanged()
        {
            // A page may set its flag from another thread; the handler then reruns itself on the
            // UI thread through Invoke and returns.
            if (cmdNext.InvokeRequired)
            {
                base.Invoke(new System.Action(OnIsNextStepEnabledChanged));
                return;
            }

            cmdNext.Enabled = this.currentShownControl.IsNextStepEnabled;

            // Next takes focus only when Finish is unavailable, so a finishable page keeps focus
            // on Finish.
            if (cmdNext.Enabled && !this.currentShownControl.CanFinishAssistent)
            {
                cmdNext.Focus();
            }
        }
        private void OnCanFinishChanged()
        {
            if (cmdFinish.InvokeRequired)
            {
                base.Invoke(new System.Action(OnCanFinishChanged));
                return;
            }

            cmdFinish.Enabled = this.currentShownControl.CanFinishAssistent;

            if (cmdFinish.Enabled)
            {
                cmdFinish.Focus();
            }
        }
        private void OnCancelClick(object sender, EventArgs e)
        {
            // Also reached with Esc, since cmdCancel is the CancelButton. Only the current page's
            // Cancel runs, not those of pages on the stack.
            if (this.currentShownControl != null)
            {
                this.currentShownControl.Cancel();
            }

            this.Close();
        }

        private void OnNextClick(object sender, System.EventArgs e)
        {
            AssistentControl control = this.currentShownControl.NextStep();

            if (control == null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            // Returning the same page keeps the dialog where it is without touching the stack.
            if (control != this.currentShownControl)
            {
                this.controlStack.Push(this.currentShownControl);
                // The page is only removed, not disposed, so Back can show it again.
                this.Controls.Remove(this.currentShownControl);

                this.SetCurrentControl(control, true);
            }
        }

        private void OnBackClick(object sender, System.EventArgs e)
        {
            // The current page is not pushed, so a later Next asks the restored page for a fresh
            // successor.
            if (this.currentShownControl != null)
            {
                this.currentShownControl.Cancel();
            }

            if (this.controlStack.Count > 0)
            {
                AssistentControl control = (AssistentControl)this.controlStack.Pop();
                this.Controls.Remove(this.currentShownControl);

                this.SetCurrentControl(control, false);
            }
        }

        private void OnFinishClick(object sender, System.EventArgs e)
        {
            this.currentShownControl.Finish();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void AssistentDialog_Load(object sender, System.EventArgs e)
        {
            this.txtName.Text = this.Text;
            // Skips the step label when no page has been started yet.
            if(this.currentShownControl != null)
                this.txtStep.Text = this.currentShownControl.StepName;
        }

        /// <summary>
        /// AcceptButton makes Enter trigger Next. Equal minimum and maximum sizes keep the page
        /// area computed in SetCurrentControl fixed.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtStep = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdFinish = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.txtStep);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 66);
            this.panel1.TabIndex = 0;
            // 
            // txtStep
            // 
            this.txtStep.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStep.ForeColor = System.Drawing.Color.White;
            this.txtStep.Location = new System.Drawing.Point(24, 40);
            this.txtStep.Name = "txtStep";
            this.txtStep.Size = new System.Drawing.Size(432, 24);
            this.txtStep.TabIndex = 1;
            this.txtStep.Text = "Step";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(8, 8);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(440, 23);
            this.txtName.TabIndex = 0;
            this.txtName.Text = "Überschrift";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.cmdCancel);
            this.panel2.Controls.Add(this.cmdBack);
            this.panel2.Controls.Add(this.cmdNext);
            this.panel2.Controls.Add(this.cmdFinish);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(502, 40);
            this.panel2.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(168, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(248, 8);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(75, 23);
            this.cmdBack.TabIndex = 2;
            this.cmdBack.Text = "< Zurück";
            this.cmdBack.Click += new System.EventHandler(this.OnBackClick);
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(320, 8);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 1;
            this.cmdNext.Text = "Weiter >";
            this.cmdNext.Click += new System.EventHandler(this.OnNextClick);
            // 
            // cmdFinish
            // 
            this.cmdFinish.Location = new System.Drawing.Point(400, 8);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(96, 23);
            this.cmdFinish.TabIndex = 0;
            this.cmdFinish.Text = "Fertigstellen";
            this.cmdFinish.Click += new System.EventHandler(this.OnFinishClick);
            // 
            // AssistentDialog
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(231)))));
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(502, 368);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(508, 396);
            this.MinimumSize = new System.Drawing.Size(508, 396);
            this.Name = "AssistentDialog";
            this.Text = "AssistentDialog";
            this.Load += new System.EventHandler(this.AssistentDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
