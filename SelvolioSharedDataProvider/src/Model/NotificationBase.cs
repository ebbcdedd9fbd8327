/*
 * Implements INotifyPropertyChanged with one protected helper that derived classes call to
 * announce a changed property by name.
 */
using System.ComponentModel;

namespace Selvolio.Shared.DataProvider.Model
{
    public abstract class NotificationBase : INotifyPropertyChanged
    {
        //
        // PropertyChanged event
        //
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers nothing is raised.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
