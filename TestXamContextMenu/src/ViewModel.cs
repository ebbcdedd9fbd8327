/*
 * Supplies three bindable commands whose actions only write a short tag to debug output, and the
 * main window sets an instance as its data context.
 */
using System.Diagnostics;
using Selvolio.Shared.ViewModel;
using Selvolio.Shared.ViewModel.Commands;


namespace TestXamContextMenu
{
    public class ViewModel:WindowVmBase
    {
        // Dummy commands
        public RelayCommand SwitchCommand
        {
            // Every property read builds a new command instance.
            get { return new RelayCommand(() => Debug.WriteLine("switch")); }
        }

        public RelayCommand ZoomInCommand
        {
            get { return new RelayCommand(() => Debug.WriteLine("In")); }
        }

        public RelayCommand ZoomOutCommand
        {
            get { return new RelayCommand(() => Debug.WriteLine("out")); }
        }
        
    }
}
