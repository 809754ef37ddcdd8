/*
 * Checks FileSerializer round trips through a file and through a Base64 string, and its handling
 * of null, empty and malformed input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CrossCOM.Utilities;
using Xunit;

namespace FocusLynx.Tests.Utilities
{
    public class FileSerializerTests
    {
        public class Sample
        {
            public string Name { get; set; }
            public int Value { get; set; }
        }

        [Fact]
        public void ObjectRoundTripsThroughANewFolderAndFile()
        {
            // A fresh random folder ensures that neither it nor sub exists yet, so the write must
            // create both.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "sub", "data.xml");
            // The unsorted 3, 1, 2 lets the list comparison prove that element order survives the
            // round trip.
            FileSerializer.SerializeObject(new List<int> { 3, 1, 2 }, file);
            Assert.Equal(new List<int> { 3, 1, 2 }, FileSerializer.DeSerializeObjectFromFile<List<int>>(file));
        }

        [Fact]
        public void ObjectRoundTripsThroughABase64String()
        {
            string text = new Sample { Name = "<a|b>", Value = 7 }.SerializeObject();
            // Name holds angle brackets, so the absence of any '<' shows the text is encoded
            // rather than raw XML.
            Assert.DoesNotContain("<", text);
            var back = FileSerializer.DeSerializeObject<Sample>(text);
            Assert.Equal("<a|b>", back.Name);
            Assert.Equal(7, back.Value);
        }

        [Fact]
        public void NullAndEmptyInputsGiveDefaultsOrLeaveTheFile()
        {
            Assert.Null(FileSerializer.DeSerializeObject<Sample>(null));
            Assert.Null(FileSerializer.DeSerializeObject<Sample>(""));
            Assert.Null(FileSerializer.DeSerializeObjectFromFile<Sample>(""));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // A null object writes no file, so the next read hits a missing path and may throw any
            // exception type.
            FileSerializer.SerializeObject<Sample>(null, file);
            Assert.False(File.Exists(file));
            Assert.ThrowsAny<Exception>(() => FileSerializer.DeSerializeObjectFromFile<Sample>(file));
            Assert.Throws<FormatException>(() => FileSerializer.DeSerializeObject<Sample>("not base64!"));
        }
    }
}
