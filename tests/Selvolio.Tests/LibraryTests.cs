/*
 * Tests the XML serializer's save-and-load round trip and the small extension methods on doubles
 * and objects.
 */
using System;
using System.IO;
using Selvolio.Serializations.Xml;
using Selvolio.Shared.DataProvider.ModelInternal;
using Selvolio.Shared.Extensions;
using Xunit;

namespace Selvolio.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SaveObjectThenLoadObjectGivesBackTheLastSavedValues()
        {
            var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "item.xml");

            Serializer.SaveObject(file, new RaWindowRestoreInfoM { Left = 1000.5, Top = 2000.25, WindowState = 2 });
            // A second save overwrites the first, so a shorter document still loads.
            Serializer.SaveObject(file, new RaWindowRestoreInfoM { Left = 1, Top = 2 });

            var loaded = Serializer.LoadObject<RaWindowRestoreInfoM>(file);
            Assert.Equal(1, loaded.Left);
            Assert.Equal(2, loaded.Top);
            // The second object never set WindowState, so the default 0 comes back instead of the
            // first save's 2.
            Assert.Equal(0, loaded.WindowState);
        }

        [Fact]
        public void LoadObjectOfAMissingFileGivesNull()
        {
            // Using a fresh GUID as the file name makes sure that no such file exists.
            Assert.Null(Serializer.LoadObject<RaWindowRestoreInfoM>(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
        }

        /// <summary>
        /// Halfway values go to the even neighbour rather than always up: 2.5 gives 2 and 3.5 gives
        /// 4.
        /// </summary>
        [Theory]
        [InlineData(2.5, 2)]
        [InlineData(3.5, 4)]
        public void ToInt32RoundsHalfToEven(double value, int expected)
        {
            Assert.Equal(expected, value.ToInt32());
        }

        [Fact]
        public void ToInt32OfNaNThrows()
        {
            Assert.Throws<OverflowException>(() => double.NaN.ToInt32());
        }

        [Fact]
        public void IsNullAndIsNotNull()
        {
            object nothing = null;
            Assert.True(nothing.IsNull());
            Assert.False(nothing.IsNotNull());
            // A boxed value type is never null.
            Assert.True(0.IsNotNull());
        }
    }
}
