/*
 * Wraps a report file path for a list. The constructor keeps the full path and takes the file name
 * from System.IO.FileInfo as the Title, which ToString returns for display.
 */
using Calrelio.Wpf;
using System.IO;

namespace Calrelio.Companion.Gui.Views.DataModels
{
    public class ReportItemViewModel : ObservableObject
    {
        #region Fields

        private string _path;
        private string _title;

        #endregion

        #region Constructors

        public ReportItemViewModel(string reportFilepath)
        {
            Path = reportFilepath;

            FileInfo info = new FileInfo(Path);
            Title = info.Name;
        }

        #endregion

        #region Properties

        public string Path
        {
            get
            {
                return _path;
            }

            set
            {
                SetField(ref _path, value, () => Path);
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                SetField(ref _title, value, () => Title);
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            return Title;
        }

        #endregion
    }
}
