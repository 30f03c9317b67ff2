/*
 * View model for an about dialog that shows the entry assembly's version and a list of loaded
 * assemblies with their versions. Both are filled in when the view loads. The entry assembly goes
 * first, then a chosen set of other loaded assemblies sorted alphabetically. Two commands, fetched
 * from _cmds by property, close the dialog or open a clicked link with the shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using Calrelio.Wpf.ViewModels;
using System.Windows;
using System.Windows.Input;


namespace Calrelio.Companion.Gui.Views.Models
{
    public class AboutViewModel : ViewModel<IAboutView>
    {
        public AboutViewModel() : base(true, true)
        {
            _assemInfo = new ObservableCollection<string>();
        }

        private ObservableCollection<string> _assemInfo;
        public ObservableCollection<String> AssemblyInfo
        {
            get { return _assemInfo; }
            set { SetField(ref _assemInfo, value, () => AssemblyInfo); }
        }

        private string _softwareVersion;
        public string SoftwareVersion
        {
            get { return _softwareVersion; }
            set { SetField(ref _softwareVersion, value, () => SoftwareVersion); }
        }


        public ICommand CloseAboutbox
        {
            get
            {
                return _cmds.GetCommand(() => CloseAboutbox, OnClose);
            }
        }

        public ICommand NavigateHyperlink
        {
            get
            {
                return _cmds.GetCommand(() => NavigateHyperlink, OnNavigateHyperlink);
            }
        }

        /// <summary>
        /// Casts the view to a WPF Window; setting DialogResult closes it when it was shown with
        /// ShowDialog.
        /// </summary>
        private void OnClose(object obj)
        {
            ((Window)View).DialogResult = false;
        }

        private void OnNavigateHyperlink(object obj)
        {
            // Any command parameter that is not a Uri is ignored.
            if (obj is Uri)
            {
                // UseShellExecute is needed so the URL opens in the default handler instead of
                // being run as an executable.
                Process.Start(new ProcessStartInfo((obj as Uri).AbsoluteUri) { UseShellExecute = true });
            }
        }

        protected override void ViewLoaded()
        {
            base.ViewLoaded();

            List<string> s = new List<string>();
            AssemblyName sofName = Assembly.GetEntryAssembly().GetName();
            SoftwareVersion = sofName.Version.ToString();
            _assemInfo.Add(String.Format("{0,-55}{1}", sofName.Name, sofName.Version.ToString()));
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                AssemblyName name = a.GetName();
                // The entry assembly is skipped because it is already the first entry.
                if (name.FullName != sofName.FullName)
                {
                    // StartsWith is case-sensitive, so both "SAP" and "sap" prefixes are listed.
                    if (name.FullName.StartsWith("Calrelio") || name.FullName.StartsWith("Crystal") || name.FullName.StartsWith("SAP")
                        || name.FullName.StartsWith("BusinessObjects") || name.FullName.StartsWith("sap") || name.FullName.StartsWith("EntityFramework")
                        || name.FullName.Contains("SqlServer") || name.FullName.Contains("SqlClient"))
                    {
                        s.Add(String.Format("{0,-55}{1}", name.Name, name.Version.ToString()));
                    }
                }
            }

            // Because each line begins with the name, sorting the whole string orders by assembly
            // name.
            foreach(var x in s.OrderBy(x => x))
            {
                _assemInfo.Add(x);
            }
        }
    }
}
