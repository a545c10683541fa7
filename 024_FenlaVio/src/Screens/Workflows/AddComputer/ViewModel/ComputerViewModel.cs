/*
 * A bindable row that describes one computer found or entered by the user, with its name, address,
 * domain or workgroup, group id and selection state. FullName is derived: changing either
 * ComputerName or Workgroup rebuilds it as "Workgroup\ComputerName".
 */
using DevExpress.Mvvm;

namespace FenlaVio.Screens.Workflows.AddComputer.ViewModel
{
    public class ComputerViewModel : ViewModelBase
    {
        #region Public Fields
        public string ComputerName
        {
            get
            {
                return GetProperty(() => ComputerName);
            }
            set
            {
                // The callback fires only when the name changes and keeps FullName current.
                SetProperty(() => ComputerName, value, UpdateFullName);
            }
        }

        public string IP
        {
            get
            {
                return GetProperty(() => IP);
            }
            set
            {
                SetProperty(() => IP, value);
            }
        }

        private void UpdateFullName()
        {
            // Example: Workgroup "OFFICE" and ComputerName "PC1" give "OFFICE\PC1". With Workgroup
            // unset, the result is "\PC1".
            FullName = $@"{Workgroup}\{ComputerName}";
        }

        public string Workgroup
        {
            get
            {
                return GetProperty(() => Workgroup);
            }
            set
            {
                SetProperty(() => Workgroup, value, UpdateFullName);
            }
        }

        public string FullName
        {
            get
            {
                return GetProperty(() => FullName);
            }
            set
            {
                SetProperty(() => FullName, value);
            }
        }

        public bool IsDomain
        {
            get
            {
                return GetProperty(() => IsDomain);
            }
            set
            {
                SetProperty(() => IsDomain, value);
            }
        }

        public long ComputerGroupId
        {
            get
            {
                return GetProperty(() => ComputerGroupId);
            }
            set
            {
                SetProperty(() => ComputerGroupId, value);
            }
        }

        public bool IsSelected
        {
            get
            {
                return GetProperty(() => IsSelected);
            }
            set
            {
                // The wizard view models listen for this property by name to recompute whether
                // their operation can run.
                SetProperty(() => IsSelected, value);
            }
        }
        #endregion
    }
}
