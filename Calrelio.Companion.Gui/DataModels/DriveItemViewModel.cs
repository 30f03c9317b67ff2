/*
 * Wraps one drive root for a selectable list. The constructor stores the name and reads the volume
 * label through System.IO.DriveInfo, and ToString joins the two as the list text.
 */
using Calrelio.Wpf;
using System.IO;

namespace Calrelio.Companion.Gui.Views.DataModels
{
    public class DriveItemViewModel : ObservableObject
    {
        #region Fields

        private string _driveName;
        private string _volumeName;

        #endregion

        #region Constructors

        public DriveItemViewModel(string driveName)
        {
            DriveName = driveName;
            
            // DriveInfo rejects a name that is not a drive letter or root, and reading VolumeLabel
            // throws when the drive is not ready, so construction fails in either case.
            DriveInfo info = new DriveInfo(DriveName);
            VolumeName = info.VolumeLabel;
        }

        #endregion

        #region Properties

        public string DriveName
        {
            get
            {
                return _driveName;
            }

            set
            {
                SetField(ref _driveName, value, () => DriveName);
            }
        }

        public string VolumeName
        {
            get
            {
                return _volumeName;
            }

            set
            {
                SetField(ref _volumeName, value, () => VolumeName);
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // For "E:\" labelled "DATA" this yields "E:\ ( DATA )".
            return string.Format("{0} ( {1} )", DriveName, VolumeName);
        }

        #endregion
    }
}
