/*
 * Tests the data-provider layer: validation and change notification of a model derived from
 * ModelBase, and saving and reloading a window placement through RaWindowRestoreInfoS. PersonModel
 * has two annotated properties plus a rule of its own, so the tests can see in which order and
 * format the messages come back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using Selvolio.Shared.DataProvider.Model;
using Selvolio.Shared.DataProvider.ServiceInternal;
using Xunit;

namespace Selvolio.Tests
{
    public class PersonModel : ModelBase
    {
        private string _name;

        [Required(ErrorMessage = "Name is required")]
        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged(nameof(Name)); }
        }

        [Range(0, 150, ErrorMessage = "Age is out of range")]
        public int Age { get; set; }

        /// <summary>
        /// The model's own rule applies only to Name and passes just for the exact value Ada. An
        /// empty string means no error, so Age never fails here.
        /// </summary>
        public override string ValidateProperty(string propertyName)
        {
            return propertyName == nameof(Name) && Name != "Ada" ? "Name is not Ada" : string.Empty;
        }
    }

    public class DataProviderTests
    {
        [Fact]
        public void ModelValidationReportsAnnotationsFirstThenTheModelsOwnRule()
        {
            // Name stays null and 200 is above the range 0 to 150, so both annotations fail. The
            // test expects the model's own rule to be left out while the annotations fail, even
            // though null is not Ada.
            var model = new PersonModel { Age = 200 };
            Assert.Equal("Name is required", model[nameof(PersonModel.Name)]);
            Assert.Equal("Name is required" + Environment.NewLine + "Age is out of range" + Environment.NewLine, model.Error);
            Assert.False(model.IsValid);

            // With both annotations now satisfied, the name Bob leaves only the model's own rule
            // failing.
            model.Age = 30;
            model.Name = "Bob";
            Assert.Equal("Name is not Ada" + Environment.NewLine, model.Error);
            Assert.False(model.IsValid);

            model.Name = "Ada";
            Assert.Equal(string.Empty, model.Error);
            Assert.True(model.IsValid);
        }

        [Fact]
        public void ChangingAPropertyRaisesIsValidAndError()
        {
            var model = new PersonModel();
            var raised = new List<string>();
            model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            model.Name = "Ada";

            // The model's own handler was subscribed first, so its notifications come first.
            Assert.Equal(new[] { "IsValid", "Error", "Name" }, raised);
        }

        [Fact]
        public void WindowPlacementIsSavedToItsFileAndLoadedByANewService()
        {
            // The application-data folder must exist, or .NET gives an empty path for it.
            var config = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);

            Assert.True(new RaWindowRestoreInfoS(typeof(DataProviderTests)).Save(10, 20, 300, 400, 2, 3));
            // The file is named after the type's full name. It is searched for recursively,
            // because the test fixes only the root folder.
            Assert.Single(Directory.GetFiles(config, typeof(DataProviderTests).FullName + ".xml", SearchOption.AllDirectories));

            var service = new RaWindowRestoreInfoS(typeof(DataProviderTests));
            Assert.True(service.Load());
            var placement = service.RaWindowRestoreInfoM;
            Assert.Equal(new double[] { 10, 20, 300, 400 }, new[] { placement.Left, placement.Top, placement.Width, placement.Height });
            Assert.Equal(2, placement.WindowState);
            Assert.Equal(3, placement.DisplayCount);

            // PersonModel was never saved into this fresh folder, so loading fails and the model
            // stays null.
            var neverSaved = new RaWindowRestoreInfoS(typeof(PersonModel));
            Assert.False(neverSaved.Load());
            Assert.Null(neverSaved.RaWindowRestoreInfoM);
        }
    }
}
