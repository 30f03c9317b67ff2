/*
 * The main window's view model creates the companion view model during construction and shows the
 * companion's view as MainContent. When the companion raises WantsClose, the main view closes. On
 * closing, the application configuration is saved, the companion is told to close the application,
 * and its handler is detached. If construction fails, the message is appended with a timestamp to
 * Error_Log.txt in the working directory, and MainContent stays unset.
 */
using System;
using System.Windows;
using System.ComponentModel;
using Calrelio.Wpf.ViewModels;
using Calrelio.Companion.Controllers;

namespace Calrelio.Companion.Gui.Views.Models
{
    public class MainViewModel : ViewModel<IMainView>
    {
        #region fields

        CompanionViewModel _companionVM;
        ICompanionView _companionView;

        #endregion

        #region ctors

        public MainViewModel()
            : base (true, false)
        {
            try
            {
                _companionVM = new CompanionViewModel ();
                _companionVM.WantsClose += new EventHandler (_companionVM_WantsClose);
                this.MainContent = _companionVM.CreateView();
            }
            catch (Exception e)
            {
                // Opening the file with true appends, so earlier error entries are kept.
                using (System.IO.StreamWriter w = new System.IO.StreamWriter("Error_Log.txt", true))
                {
                    w.WriteLine(string.Format("{0}: {1}\r\n", DateTime.Now, e.Message));
                }
            }
            
        }

        #endregion

        public ICompanionView MainContent
        {
            get
            {
                return _companionView;
            }
            set
            {
                SetField<ICompanionView>(ref _companionView, value, () => MainContent);
            }
        }

        void _companionVM_WantsClose(object sender, EventArgs e)
        {
            CloseView ();
        }


        /// <summary>
        /// Handles the closing of the view.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void ViewClosing(CancelEventArgs e)
        {
            // The configuration is saved first, even when the companion failed to construct.
            ApplicationController.SaveApplicationConfiguration ();
            // The companion is null when its construction failed.
            if (_companionVM != null)
            {
                _companionVM.CloseApplication();
                // A new delegate removes the earlier handler because delegates compare equal by
                // target and method.
                _companionVM.WantsClose -= new EventHandler(_companionVM_WantsClose);
            }
            base.ViewClosing(e);
        }
    }
}
