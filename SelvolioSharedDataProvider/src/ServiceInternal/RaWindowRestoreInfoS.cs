/*
 * Persists one window's position, size, state and display count as an XML file for each window
 * type under the user's application-data folder. The constructor fixes the file path. Load reads
 * the file into RaWindowRestoreInfoM, and Save replaces that model with fresh values, creates the
 * folder and writes the model.
 */
using Selvolio.Serializations.Xml;
using Selvolio.Shared.DataProvider.ModelInternal;
using Selvolio.Shared.DataProvider.Service;
using Selvolio.Shared.Extensions;

using System;
using System.IO;
using System.Reflection;

namespace Selvolio.Shared.DataProvider.ServiceInternal
{
    public class RaWindowRestoreInfoS : ServiceBase
    {
        private string _filenameRestoreInfo;
        private RaWindowRestoreInfoM _raWindowRestoreInfoM;

        public RaWindowRestoreInfoM RaWindowRestoreInfoM
        {
            get
            {
                return _raWindowRestoreInfoM;
            }
            set
            {
                _raWindowRestoreInfoM = value;
            }
        }

        public RaWindowRestoreInfoS(Type windowType)
        {
            // The file is named after the window type's full name, e.g. Foo.MainWindow.xml, inside
            // a folder named after the entry assembly, so each application and window type gets
            // its own file.
            _filenameRestoreInfo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                , "RA-MICRO", "View", Assembly.GetEntryAssembly().GetName().Name, windowType.FullName + ".xml");
        }

        public bool Load()
        {
            // Replaces any model held before, including one built by an earlier Save.
            RaWindowRestoreInfoM = Serializer.LoadObject<RaWindowRestoreInfoM>(_filenameRestoreInfo);

            return RaWindowRestoreInfoM.IsNotNull();
        }

        public bool Save(double left, double top, double width, double height, int windowState, int displayCount)
        {
            RaWindowRestoreInfoM = new RaWindowRestoreInfoM()
            {
                Left = left,
                Top = top,
                Width = width,
                Height = height,
                WindowState = windowState,
                DisplayCount = displayCount
            };

            // Creates every missing folder on the path and does nothing if they already exist, so
            // the first save succeeds.
            Directory.CreateDirectory(Path.GetDirectoryName(_filenameRestoreInfo));

            Serializer.SaveObject<RaWindowRestoreInfoM>(_filenameRestoreInfo, RaWindowRestoreInfoM);

            // True is returned whenever no exception was thrown by the steps above.
            return true;
        }
    }
}
