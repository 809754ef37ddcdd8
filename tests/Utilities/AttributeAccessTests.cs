/*
 * Checks that each AttributeAccess getter returns the value of its attribute on a given type, and
 * throws FormatException when that attribute is missing. Marked carries all six attributes and
 * Plain carries none, so the two tests cover both outcomes for every getter.
 */
using System;
using CrossCOM.Utilities;
using Xunit;

namespace FocusLynx.Tests.Utilities
{
    public class AttributeAccessTests
    {
        /// <summary>
        /// The GUID text here has to match the one the first test parses into a Guid, while the 9.9
        /// version is never compared.
        /// </summary>
        [Description("desc"), DriverInfo("info"), DriverName("name"), FriendlyName("friendly"),
         DriverVersion("9.9"), DriverGuid("679A6748-5F62-45DC-9C64-E47A332ED988")]
        private class Marked { }

        private class Plain { }

        [Fact]
        public void EachGetterFindsItsAttribute()
        {
            Assert.Equal("desc", AttributeAccess.GetDescription(typeof(Marked)));
            Assert.Equal("info", AttributeAccess.GetDriverInfo(typeof(Marked)));
            Assert.Equal("name", AttributeAccess.GetDriverName(typeof(Marked)));
            Assert.Equal("friendly", AttributeAccess.GetFriendlyName(typeof(Marked)));
            Assert.Equal(new Guid("679A6748-5F62-45DC-9C64-E47A332ED988"), AttributeAccess.GetDriverGuid(typeof(Marked)));
            // The version comes from the utilities assembly, not from the argument.
            Assert.Equal(typeof(AttributeAccess).Assembly.GetName().Version.ToString(2),
                AttributeAccess.GetDriverVersion(typeof(Marked)));
        }

        [Fact]
        public void EachGetterThrowsFormatExceptionWithoutItsAttribute()
        {
            Assert.Throws<FormatException>(() => AttributeAccess.GetDescription(typeof(Plain)));
            Assert.Throws<FormatException>(() => AttributeAccess.GetDriverInfo(typeof(Plain)));
            Assert.Throws<FormatException>(() => AttributeAccess.GetDriverName(typeof(Plain)));
            Assert.Throws<FormatException>(() => AttributeAccess.GetFriendlyName(typeof(Plain)));
            // The version value comes from elsewhere, yet the getter still needs the attribute on
            // the type, so Plain must throw here too.
            Assert.Throws<FormatException>(() => AttributeAccess.GetDriverVersion(typeof(Plain)));
            Assert.Throws<FormatException>(() => AttributeAccess.GetDriverGuid(typeof(Plain)));
        }
    }
}
