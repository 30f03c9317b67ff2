/*
 * A dialog view model for editing one identifier exposes the identifier, a flag for whether its id
 * may be changed, and Save and Cancel commands. Both commands close the dialog by setting the
 * window's DialogResult: true for Save and false for Cancel. When the view loads, a missing
 * identifier is replaced by a new one whose id stays editable. An identifier assigned before
 * loading has its id locked, so callers set Identifier first to edit instead of create. Save is
 * always enabled.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Calrelio.Wpf.ViewModels;
using Calrelio.Companion.Gui.Views.DataModels;

namespace Calrelio.Companion.Gui.Views.Models
{
    public class IdentifierEditViewModel : ViewModel<IIdentifierEditView>
    {
        #region Fields
        private IdentifierViewModel _idVM = null;
        private bool _isIdentifierIdReadonly;
        #endregion

        #region Ctors
        public IdentifierEditViewModel ()
            : base (true, true)
        {
            Identifier = null;
            IsIdentifierIdReadonly = false;
        }
        #endregion

        #region Interface
        public IdentifierViewModel Identifier
        {
            get
            {
                return _idVM;
            }
            set
            {
                SetField<IdentifierViewModel>(ref _idVM, value, () => Identifier);
            }
        }

        public bool IsIdentifierIdReadonly
        {
            get
            {
                return _isIdentifierIdReadonly;
            }
            set
            {
                SetField<bool>(ref _isIdentifierIdReadonly, value, () => IsIdentifierIdReadonly);
            }
        }
        #endregion

        #region Commands
        public ICommand Save
        {
            get
            {
                return _cmds.GetCommand(() => Save, OnSave, CanSave);
            }
        }

        public ICommand Cancel
        {
            get
            {
                return _cmds.GetCommand(() => Cancel, OnCancel);
            }
        }

        private Boolean CanSave (Object obj)
        {
            return true;
        }

        /// <summary>
        /// View is cast to Window, so the view must be a Window; setting DialogResult ends a modal
        /// ShowDialog call and returns true to the caller.
        /// </summary>
        private void OnSave(Object obj)
        {
            ((Window)View).DialogResult = true;
        }

        private void OnCancel(Object obj)
        {
            ((Window)View).DialogResult = false;
        }
        #endregion

        #region Overrides
        protected override void ViewLoaded()
        {
            base.ViewLoaded();
            // Any value set before loading is overwritten here: if Identifier was null, a new
            // IdentifierViewModel gets an editable id; if an existing one was passed in,
            // IsIdentifierIdReadonly becomes true.
            if (this.Identifier == null)
            {
                this.Identifier = new IdentifierViewModel();
                this.IsIdentifierIdReadonly = false;
            }
            else
            {
                this.IsIdentifierIdReadonly = true;
            }
        }
        #endregion
    }
}
