/*
 * Checks the MD5 of a string and of a file against the same lowercase hex digest, an
 * encrypt/decrypt round trip, and string helper rules.
 */
using System.IO;
using Xunit;

namespace Stone.Common.Tests
{
    public class StringsTests
    {
        [Fact]
        public void MD5OfStringAndFile()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MyStrings.GetMD5String("abc"));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MyStrings.GetMD5File(file));
            File.Delete(file);
        }

        [Fact]
        public void EncryptThenDecryptGivesTextBack()
        {
            string text = "库存 ABC 123";
            // The text mixes Chinese, Latin letters, digits and spaces, so the round trip covers
            // non-ASCII characters.
            string cipher = MyStrings.EncryptStr(text);
            Assert.NotEqual(text, cipher);
            Assert.Equal(text, MyStrings.DecryptStr(cipher));
        }

        [Fact]
        public void StringHelperRules()
        {
            Assert.Equal("00012", MyStrings.PadLeftString("12", '0', 5));
            // Input longer than the width is cut to its first five characters, not left as is.
            Assert.Equal("12345", MyStrings.PadLeftString("123456", '0', 5));
            Assert.Equal("12**", MyStrings.PadRightString("12", '*', 4));
            Assert.Equal("a''b", MyStrings.GetString("a'b"));
            // Two decimals: 2.345 rounds to 2.35 and 1.5 gains a trailing zero.
            Assert.Equal("2.35", MyStrings.FormatPrice(2.345m));
            Assert.Equal("1.50", MyStrings.FormatPrice(1.5m));
            Assert.Equal("123", MyStrings.GetNumber("A1-2b3"));
            Assert.Equal(new[] { "a", "b", "c" }, MyStrings.split("a1b22c", "[0-9]+"));
            // Hex parsing accepts the space and lowercase letters; formatting writes uppercase
            // with no separator.
            byte[] bytes = MyStrings.MyHexStringToByteArray("0f ff");
            Assert.Equal(new byte[] { 0x0F, 0xFF }, bytes);
            Assert.Equal("0FFF", MyStrings.MyByteArrayToHexString(bytes));
        }
    }
}
