/*
 * Provides the base for one wizard page: a localized user control whose owner drives it through
 * InitControl, ShowControl, NextStep, Finish and Cancel. Each of those calls forwards to whatever
 * handlers the page has attached to the matching event. The page publishes two flags,
 * CanFinishAssistent and IsNextStepEnabled, and raises a change event on every set so the hosting
 * dialog can update its buttons. InitControl must run before the step name is read, because it
 * reloads StepName from the page's resources under the key Title. Event registration uses a
 * lock-free compare-and-swap loop on each backing delegate field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using TellaLin.Locale;

namespace PrilaVia.Windows
{
    /// <summary>
    /// Derived pages attach handlers to the Do events rather than overriding methods. A call with
    /// no attached handler does nothing, except NextStep, which then returns null.
    /// </summary>
    public class AssistentControl : LocalizedControl
    {
        public AssistentControl()
        {
            InitializeComponent();
        }
        public AssistentControl(string localizationSource)
            : base(localizationSource)
        {
        }

        /// <summary>
        /// Overridden only to expose the property in the designer under the Assistent category; get
        /// and set pass straight to the base.
        /// </summary>
        [Browsable(true), Category("Assistent")]
        public override string LocalizationSource
        {
            get
            {
                return base.LocalizationSource;
            }
            set
            {
                base.LocalizationSource = value;
            }
        }

        #region Eigenschaften

        /// <summary>
        /// Only the member name matters: InitControl turns Title into the string key "Title" for
        /// the resource lookup.
        /// </summary>
        private enum Resources
        {
            Title,
        }

        /// <summary>
        /// Starts false, so a fresh page leaves the dialog's Finish button disabled until the page
        /// sets CanFinishAssistent.
        /// </summary>
        private bool canFinishAssistent;

        /// <summary>
        /// Shown by the dialog as the step heading. InitControl overwrites any value set earlier
        /// with the resource string.
        /// </summary>
        private string stepName;

        #endregion

        #region Properties

        [Category("Assistent"), Browsable(true)]
        public string StepName
        {
            get
            {
                return this.stepName;
            }
            set
            {
                this.stepName = value;
            }
        }

        [Category("Assistent"), Browsable(true)]
        public bool CanFinishAssistent
        {
            get
            {
                return this.canFinishAssistent;
            }
            set
            {
                this.canFinishAssistent = value;
                // Fires on every assignment, even when the value is unchanged. Without a
                // subscriber, the null check skips the call.
                if (this.onCanFinishChanged != null) this.onCanFinishChanged();
            }
        }

        /// <summary>
        /// Starts true, so Next is enabled on a new page unless the page clears it.
        /// </summary>
        private bool isNextStepEnabled = true;
        [Category("Assistent"), Browsable(true)]
        public bool IsNextStepEnabled
        {
            get
            {
                return this.isNextStepEnabled;
            }
            set
            {
                this.isNextStepEnabled = value;
                // Fires on every assignment, like CanFinishAssistent, so the dialog re-reads the
                // flag each time.
                if (this.onIsNextStepEnabledChanged != null) this.onIsNextStepEnabledChanged();
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// With several handlers attached, invoking the combined delegate returns only the last
        /// handler's page.
        /// </summary>
        private NextStepDelegate onNextStep;
        [Browsable(true), Category("Assistent")]
        public event NextStepDelegate DoNextStep
        {
            add
            {
                NextStepDelegate originalValue, newValue;
                // Reads the current list, builds a combined copy, and stores it only if the field
                // still holds what was read. If another thread changed the field meanwhile,
                // CompareExchange returns that newer value and the loop retries, so no concurrent
                // add is lost. Every accessor below uses the same pattern.
                do
                {
                    originalValue = this.onNextStep;
                    newValue = (NextStepDelegate)Delegate.Combine(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onNextStep, newValue, originalValue) != originalValue);
            }
            remove
            {
                NextStepDelegate originalValue, newValue;
                do
                {
                    originalValue = this.onNextStep;
                    // Delegate.Remove drops the last matching occurrence. Removing a handler that
                    // was never added leaves the list unchanged, and removing the only handler
                    // leaves null.
                    newValue = (NextStepDelegate)Delegate.Remove(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onNextStep, newValue, originalValue) != originalValue);
            }
        }
        private System.Action onCancel;
        [Browsable(true), Category("Assistent")]
        public event System.Action DoCancel
        {
            add
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onCancel;
                    newValue = (System.Action)Delegate.Combine(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onCancel, newValue, originalValue) != originalValue);
            }
            remove
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onCancel;
                    newValue = (System.Action)Delegate.Remove(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onCancel, newValue, originalValue) != originalValue);
            }
        }

        private System.Action onShowControl;
        [Category("Assistent"), Browsable(true)]
        public event System.Action DoShowControl
        {
            add
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onShowControl;
                    newValue = (System.Action)Delegate.Combine(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onShowControl, newValue, originalValue) != originalValue);
            }
            remove
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onShowControl;
                    newValue = (System.Action)Delegate.Remove(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onShowControl, newValue, originalValue) != originalValue);
            }
        }
        private System.Action onInitializeControl;
        [Browsable(true), Category("Assistent")]
        public event System.Action DoInitControl
        {
            add
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onInitializeControl;
                    newValue = (System.Action)Delegate.Combine(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onInitializeControl, newValue, originalValue) != originalValue);
            }
            remove
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onInitializeControl;
                    newValue = (System.Action)Delegate.Remove(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onInitializeControl, newValue, originalValue) != originalValue);
            }
        }
        private System.Action onFinish;
        [Browsable(true), Category("Assistent")]
        public event System.Action DoFinish
        {
            add
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onFinish;
                    newValue = (System.Action)Delegate.Combine(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onFinish, newValue, originalValue) != originalValue);
            }
            remove
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onFinish;
                    newValue = (System.Action)Delegate.Remove(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onFinish, newValue, originalValue) != originalValue);
            }
        }

        /// <summary>
        /// Raised by the CanFinishAssistent setter. The dialog subscribes when it first shows the
        /// page.
        /// </summary>
        private System.Action onCanFinishChanged;
        [Category("Assistent"), Browsable(true)]
        public event System.Action OnCanFinishChanged
        {
            add
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onCanFinishChanged;
                    newValue = (System.Action)Delegate.Combine(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onCanFinishChanged, newValue, originalValue) != originalValue);
            }
            remove
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onCanFinishChanged;
                    newValue = (System.Action)Delegate.Remove(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onCanFinishChanged, newValue, originalValue) != originalValue);
            }
        }
        /// <summary>
        /// Raised by the IsNextStepEnabled setter. The dialog subscribes alongside
        /// OnCanFinishChanged.
        /// </summary>
        private System.Action onIsNextStepEnabledChanged;
        [Browsable(true), Category("Assistent")]
        public event System.Action IsNextStepEnabledChanged
        {
            add
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onIsNextStepEnabledChanged;
                    newValue = (System.Action)Delegate.Combine(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onIsNextStepEnabledChanged, newValue, originalValue) != originalValue);
            }
            remove
            {
                System.Action originalValue, newValue;
                do
                {
                    originalValue = this.onIsNextStepEnabledChanged;
                    newValue = (System.Action)Delegate.Remove(originalValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.onIsNextStepEnabledChanged, newValue, originalValue) != originalValue);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Reloads the step name, then lets the page prepare itself. The dialog calls this each
        /// time the page becomes current, including on Back, so DoInitControl handlers run once per
        /// visit.
        /// </summary>
        public void InitControl()
        {
            // The Title entry of this control's resources replaces whatever StepName held.
            this.stepName = this.Reader.GetRegisteredString(this, Resources.Title.ToString());

            if (this.onInitializeControl != null) this.onInitializeControl();
        }

        /// <summary>
        /// Returns the page the handler supplies. Null, including when no handler is attached,
        /// makes the dialog close with OK. Returning this same page keeps it on screen.
        /// </summary>
        public AssistentControl NextStep()
        {
            if (this.onNextStep == null) return null;
            return this.onNextStep();
        }

        /// <summary>
        /// Called by the dialog only on a page's first display, after its change events have been
        /// subscribed.
        /// </summary>
        public void ShowControl()
        {
            if (this.onShowControl != null) this.onShowControl();
        }

        /// <summary>
        /// Called by the dialog's Finish button just before it closes with OK.
        /// </summary>
        public void Finish()
        {
            if (this.onFinish != null) this.onFinish();
        }

        public void Cancel()
        {
            // Reached from both the dialog's Cancel and Back buttons, so handlers cannot tell
            // leaving from aborting.
            if (this.onCancel != null) this.onCancel();
        }

        #endregion

        /// <summary>
        /// The 488 by 248 size is only a starting size, since the dialog sets each page's location
        /// and size to fit between its header and button bars.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AssistentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(231)))));
            this.Name = "AssistentControl";
            this.Size = new System.Drawing.Size(488, 248);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Diese Methode wird aufgerufen falls es einen weiteren Schritt im Assistenten gibt
    /// </summary>
    public delegate AssistentControl NextStepDelegate();
}
