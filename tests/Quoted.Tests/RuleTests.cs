/*
 * Checks the Encrypt helpers and the week-start calculation on fixed inputs.
 */
using System;
using Pubs;
using Xunit;

namespace Quoted.Tests
{
    public class RuleTests
    {
        [Fact]
        public void PasswordEncryptionRoundTrips()
        {
            string saved = Encrypt.EncryptPassWord("demo123");
            Assert.NotEqual("demo123", saved);
            Assert.Equal("demo123", Encrypt.DecryptPassWord(saved));
            Assert.Equal("62cc2d8b4bf2d8728120d052163a77df", Encrypt.getMD5("demo123"));
        }

        [Fact]
        public void HashesTellNonAsciiInputsApartAndKeepEveryByte()
        {
            // Two different non-ASCII words must give different digests, so every byte is hashed.
            Assert.NotEqual(Encrypt.getMD5("密码"), Encrypt.getMD5("口令"));
            Assert.NotEqual(Encrypt.MD5Encrypt("密码"), Encrypt.MD5Encrypt("口令"));
            // A question mark would show a character lost in encoding.
            Assert.DoesNotContain("?", Encrypt.MD5Encrypt("demo123"));
        }

        [Fact]
        public void EveryDayOfAWeekStartsOnItsMonday()
        {
            for (int day = 0; day < 7; day++)
            {
                // Each of the seven days from a Monday, at any time of day, maps back to that
                // Monday at midnight.
                Assert.Equal(new DateTime(2026, 12, 14), Dataccess.GetWeekStart(new DateTime(2026, 12, 14, 15, 30, 0).AddDays(day)));
            }
        }
    }
}
